/*
 * Spawns a blood succubus at a random point near one of the screen's corners and leaves its
 * per-frame behaviour to the shared Succubus floating routine. Init fills the stats from the enemy
 * table, doubling walk speed in accelerated survival mode, and starts the appear animation above
 * the top edge at the chosen X.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo;
using LanveNo.System;
using LanveNo.Action;


namespace LanveNo.EnemyAlgo
{
    public partial class Succubus_Blood : MonsterBase
    {
        #region 静的メンバ
        static Random rnd = new Random();
        #endregion
        #region buffer構造体
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 cPos;
            public Vector2 cDir;
            public float Length;
            public int WaitTimer;
            public Vector2 FirstPoint;
            public float Yure;
        }
        #endregion

        #region 初期化関数
        public static unsafe bool Init(CharWork cw)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->FinalTargetPos = new Vector2(0, 0);
                    pFBW->cPos = new Vector2(0, 0);
                    pFBW->WaitTimer = 0;
                    pFBW->Yure = 0.0f;
                    // Random.Next excludes its upper bound, so X is 32–223 and Y is 32–143 before
                    // the shifts below.
                    pFBW->FirstPoint = new Vector2((float)(rnd.Next(32, 224)), (float)(rnd.Next(32, 144)));
                    // Values past 128 jump right by 256, which puts X in 32–128 or 385–479 and
                    // skips the middle band; for example, 150 becomes 406.
                    if (pFBW->FirstPoint.X > 128)
                    {
                        pFBW->FirstPoint.X += 256;
                    }
                    // Y works the same way and lands in 32–88 or 265–319; for example, 100 becomes
                    // 276.
                    if (pFBW->FirstPoint.Y > 88)
                    {
                        pFBW->FirstPoint.Y += 176;

                    }
                    cw.Init(Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD);//キャラクター初期化
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);//出現アニメに設定
                    cw.SetUpdateFunction(Update);//アルゴリズムを指定
                    cw.CW_Group = CharWork.CW_GROUP.MONSTER;//モンスター属性
                    cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                    cw.Prm_HP = cw.Prm_MaxHP;
                    if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].WalkSpeed[Main.GAME_Difficulty] * 2;
                    }
                    else
                    {
                        cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].WalkSpeed[Main.GAME_Difficulty];
                    }
                    cw.Prm_BaseAtk = (float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].BaseAtk[Main.GAME_Difficulty] )* Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                    cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_BLOOD].BaseDef[Main.GAME_Difficulty];
                    cw.chrPos.X = pFBW->FirstPoint.X;
                    // Only X comes from FirstPoint; the succubus starts 32 pixels above the
                    // screen.
                    cw.chrPos.Y = -32;
                }
            }
            // Always succeeds. Unlike the guard goblin, this enemy claims no field cell.
            return true;
        }
        #endregion

        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        #region 更新関数
        //動作はサキュバス共通、弾は３方向
        private static void Update(Main main, CharWork cw)
        {
            Succubus.UpdateFloating(cw, 3.0f, true, false);
        }
        #endregion
    }
}
