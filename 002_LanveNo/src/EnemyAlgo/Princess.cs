/*
 * Runs the princess, who takes enemy damage and whose HP reaching 0 ends the game. Init places her
 * at Main.PRINCESS_POS with full HP, gives her a damage area through the shared PriAct and takes
 * up to ten heart works. Update applies pending damage, chooses her animation and orbits the
 * visible hearts around her. SetLoveCircle restarts the heart ring with a new count, BeHappy plays
 * the happy animation unless she is hurt, and Heal raises HP up to the maximum. All state is
 * static, so there is one princess at a time.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.GameSystem;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    //姫
    public static class Princess
    {

        public enum AnimList
        {
            Stand,
            Damage,
            Damage_LP,
            Happy,
            Walk_UP,
            Bye,
            MAX
        };


        static int seed;
        #region パラメータ

        /// <summary>
        /// Update clamps HP at 0 and Heal clamps it at this maximum.
        /// </summary>
        const int MAX_HP = 300;		//姫の最大HP
        const int MAX_HEART_COUNT = 10;	//ハートの最大数
        /// <summary>
        /// Number of visible hearts: SetLoveCircle caps it at 10, and zero or a negative count
        /// hides them all.
        /// </summary>
        static int HeartCount;				//姫の周りに表示するハートの数
        static float HeartLength;			//姫の周りに表示するハートの基準距離
        static float HeartLength_value;	//ハートの位置の変化量
        static float Rotate;				//回転角度
        static float Rot_Speed;			//回転速度
        #endregion


        /// <summary>
        /// Slots stay null when GetWork fails, and Update skips them.
        /// </summary>
        static CharWork[] CW_Hearts = new CharWork[MAX_HEART_COUNT];

        /// <summary>
        /// Each frame the spread speed is multiplied by 0.95. Starting at 1.5, it adds 1.5/0.05 =
        /// 30 in total, so the radius approaches 5 + 30 = 35.
        /// </summary>
        const float HEART_SPREAD_DECAY = 0.95f;	//ハートが広がる勢いの減り方
        /// <summary>
        /// With Rot_Speed 1, one full turn takes about 63 frames (2π/0.1).
        /// </summary>
        const float HEART_ROT_STEP = 0.1f;		//1フレームの回転量（ラジアン）

        //初期化（姫はフィールドの真ん中に立つ）
        public static void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_PRINCESS);
            cw.CW_Group = CharWork.CW_GROUP.PRINCESS;
            cw.chrPos = Main.PRINCESS_POS;
            cw.chrPushable = false;
            cw.Prm_MaxHP = MAX_HP;
            cw.Prm_HP = MAX_HP;

            //敵の攻撃を受ける
            PriAct.AtkCol_HasAtkCol = false;
            PriAct.DmgCol_HasDmgCol = true;
            PriAct.DmgCol_Prop = Act.COL_GROUP.PLAYER;
            PriAct.DmgCol_Size = 24;
            PriAct.DmgCol_Pos_DOWN = new Vector2(0f, -8f);
            PriAct.DmgCol_Pos_UP = new Vector2(0f, -8f);
            PriAct.DmgCol_Pos_RIGHT = new Vector2(0f, -8f);

            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Stand, PriAct);
            FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID);
            cw.SetUpdateFunction(Update);

            //周りのハート
            SetLoveCircle(0);
            Rotate = 0;
            for (int i = 0; i < MAX_HEART_COUNT; i++)
            {
                CW_Hearts[i] = CWManager.GetWork();
                if (CW_Hearts[i] != null)
                {
                    CW_Hearts[i].Init(Main.CHAR_KIND.EF_LOVE);
                    CW_Hearts[i].CW_Group = CharWork.CW_GROUP.EFFECT;
                    CW_Hearts[i].chrDrawLayer = 6;
                    CW_Hearts[i].isVisible = false;
                }
            }
        }

        static void Update(Main main, CharWork cw)
        {
            CWManager.Anm_UpdateAnimation(cw, 1);

            //ダメージ
            if (cw.Prm_GetDmg_Point > 0)
            {
                if (!Main.isPrincessGod)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;
                }
                cw.Prm_GetDmg_Point = 0;
                if (cw.Prm_HP < 0)
                {
                    cw.Prm_HP = 0;
                }
                Interface.SetPrincessParm_HP(cw.Prm_HP, MAX_HP);
                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Damage, PriAct, true, false, false);

                // Game over is checked only on a frame that brought damage, so HP reaching 0
                // through another path does not trigger it here.
                if (cw.Prm_HP <= 0)
                {
                    GameManager.SetGameState(GameManager.GAME_State.MG_GAMEOVER);
                }
            }

            // Damage and Happy return to Stand after one loop; the two idle animations swap based
            // on HP.
            switch (cw.spAnmNum)
            {
                case (int)AnimList.Damage:
                case (int)AnimList.Happy:
                    if (cw.spLoopCounter > 0)
                    {
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Stand, PriAct);
                    }
                    break;
                case (int)AnimList.Stand:
                case (int)AnimList.Damage_LP:
                    //HPが半分を切ったら痛そうに立つ
                    int idle = (cw.Prm_HP < MAX_HP / 2) ? (int)AnimList.Damage_LP : (int)AnimList.Stand;
                    if (cw.spAnmNum != idle)
                    {
                        CWManager.Anm_SetAnim_EFF(cw, idle, PriAct);
                    }
                    break;
            }

            //ハートを姫の周りで回す（コンボのたびに広がり直す）
            HeartLength += HeartLength_value;
            HeartLength_value *= HEART_SPREAD_DECAY;
            Rotate += Rot_Speed * HEART_ROT_STEP;
            for (int i = 0; i < MAX_HEART_COUNT; i++)
            {
                CharWork heart = CW_Hearts[i];
                if (heart == null)
                {
                    continue;
                }
                // Any visible heart has i < HeartCount, so HeartCount is at least 1 and the
                // division below never divides by zero. For example, 4 hearts sit 90° apart around
                // a point 16 units above her position.
                heart.isVisible = (i < HeartCount);
                if (heart.isVisible)
                {
                    float rad = Rotate + MathHelper.TwoPi * i / HeartCount;
                    heart.chrPos.X = cw.chrPos.X + (float)global::System.Math.Cos(rad) * HeartLength;
                    heart.chrPos.Y = cw.chrPos.Y - 16 + (float)global::System.Math.Sin(rad) * HeartLength;
                    CWManager.Anm_UpdateAnimation(heart, 1);
                }
            }
        }

        //行動（喜ぶ）
        public static bool BeHappy(CharWork cw)
        {
            // Returns false only while the damage animation plays, and does not restart Happy if
            // it is already playing.
            if (cw.spAnmNum != (int)AnimList.Damage)
            {
                if (cw.spAnmNum != (int)AnimList.Happy)
                {
                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Happy, PriAct, true, true, false);
                }
                return true;
            }
            return false;
        }


        //値を指定数値でリセットする
        public static void SetLoveCircle(int NewHeartCount)
        {
            if (NewHeartCount > MAX_HEART_COUNT)
            {
                HeartCount = MAX_HEART_COUNT;
            }
            else
            {
                HeartCount = NewHeartCount;
            }

            // Resets the radius to 5 and the spread speed to 1.5, so the ring grows out again on
            // each call.
            HeartLength = 5;
            HeartLength_value = 1.5f;
            Rot_Speed = 1;

        }


        //-------
        //回復
        public static void Heal(CharWork cw, int HealPoint)
        {
            // This method adds no lower clamp, so the HP shown depends on HealPoint.
            cw.Prm_HP += HealPoint;

            if (cw.Prm_HP > MAX_HP)
            {
                cw.Prm_HP = MAX_HP;
            }

            Interface.SetPrincessParm_HP(cw.Prm_HP ,MAX_HP);

            return;
        }


        /// <summary>
        /// A static field initializer, so it exists before any static method of the class runs,
        /// even though it is declared last.
        /// </summary>
        static Act PriAct = new Act();
    }
}
