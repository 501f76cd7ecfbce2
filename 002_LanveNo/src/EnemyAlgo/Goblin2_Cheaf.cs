/*
 * Spawns a chief minion on a free cell just outside one of the four edges and handles its damage.
 * Init zeros the FBW state in the free buffer and sets stats from difficulty and player count. It
 * then tries up to 50 random edge cells, claiming one through FieldManager under CW_ID. If none is
 * accepted, the work is released and false is returned. Calc_Damage applies pending damage, and on
 * death it clears that FieldManager claim and spawns a death effect.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// エネミー個別アルゴリズム クラス
    /// </summary>
    public partial class Goblin2_Cheaf : MonsterBase
    {
        private struct FBW
        {
            /// <summary>
            /// 最終目的地
            /// </summary>
            public Vector2 FinalTargetPos;
            /// <summary>
            /// 現在参照目的地
            /// </summary>
            public Vector2 CurrentTargetPos;
            /// <summary>
            /// ウエイトタイマー
            /// </summary>
            public int WaitTimer;
        }

        /// <summary>
        /// ランダム数の生成
        /// </summary>
        static Random rnd = new Random();

        /// <summary>
        /// 初期化関数
        /// </summary>
        /// <param name="cw">参照charwork</param>
        public static unsafe bool Init(CharWork cw)
        {
            fixed (UInt32* pI = cw.arrayFreeBuffer)
            {
                FBW* pF = (FBW*)pI;
                pF->FinalTargetPos = new Vector2(0.0f, 0.0f);
                pF->CurrentTargetPos = new Vector2(0.0f, 0.0f);
                pF->WaitTimer = 0;
            }

            cw.Init(Main.CHAR_KIND.ENE_GOBLIN_CF);  // CharWorkの初期化（必須）
            // キャラクターの行動設定（何を参照するか指定できる）
            // ActList：キャラクター一覧表示用
            // cAct：キャラク１体ずつの持っているもの
            cw.Act_cAct = Act_Goblin.ActList[(int)CWManager.AnmKind.Stand];
            // Grouped as LASTBOSS_CHILD, unlike the queen, which uses MONSTER.
            cw.CW_Group = CharWork.CW_GROUP.LASTBOSS_CHILD;
            cw.Prm_MaxHP = (int)((float)Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].MaxHP[Main.GAME_Difficulty]
                * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].BaseAtk[Main.GAME_Difficulty]
                * Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GOBLIN2_CHIEF].BaseDef[Main.GAME_Difficulty];
            cw.SetUpdateFunction(Update);

            // temp adds up rnd.Next(12) draws of 0..11, and temp % 4 picks the edge: 0 top (Y
            // -64), 1 bottom (Y 416), 2 left (X -64), 3 right (X 576). For example, draws of 5
            // then 6 give temp 11, which picks side 3. Edge cells step by 32, over X 0..480 or Y
            // 0..320.
            int temp = 0;
            for (int tri = 0; tri < 50; tri++)
            {
                temp += rnd.Next(12);
                if(temp % 4 == 0)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = -64.0f;
                }
                else if(temp % 4 == 1)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = 176.0f + 240.0f;
                }
                else if(temp % 4 == 2)
                {
                    cw.chrPos.X = -64.0f;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }
                else
                {
                    cw.chrPos.X = 256.0f * 2 + 64.0f;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }
                // A false result means the cell was refused and another cell is drawn. A true
                // result leaves the work placed at this cell.
                if(FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y,cw.CW_ID))
                {
                    return true;
                }
                else
                {
                    continue;
                }
            }
            // After 50 refused tries, the work is handed back and false tells the caller that
            // nothing spawned.
            CWManager.ReleaseWork(cw);
            return false;
        }

        /// <summary>
        /// 更新関数
        /// </summary>
        /// <param name="cw">参照charwork</param>
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (UInt32* pI = cw.arrayFreeBuffer)
            {
                FBW* pF = (FBW*)pI;

                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_Update(cw, ref pF->FinalTargetPos, ref pF->CurrentTargetPos, ref pF->WaitTimer,
                              CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
                cw.Prm_GetDmg_Point = 0;
            }
        }

        /// <summary>
        /// パラメータの設定
        /// </summary>
        /// <param name="cw">参照charwork</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        /// <summary>
        /// Static and marked new, so it hides the base method for calls made through this type. A
        /// hit stop of 8 follows any positive damage, fatal or not, and the damage animation plays
        /// only when Prm_isDamageRegist is false.
        /// </summary>
        protected static new void Calc_Damage(CharWork cw)
        {
            // ダメージを受けていれば…
            if (cw.Prm_GetDmg_Point > 0)
            {
                // ＨＰの減算
                cw.Prm_HP -= cw.Prm_GetDmg_Point;
                // ＨＰ０以下になれば死亡
                if (cw.Prm_HP <= 0)
                {
                    // Drops the cell claim made in Init before the death animation starts.
                    FieldManager.RemoveAll(cw.CW_ID);
                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
                    cw.chrDrawLayer = 6; // 死亡時はチップの前に表示

                    /* 死亡エフェクト */
                    CharWork tcw = CWManager.GetWork();
                    // If GetWork gives null, the death effect is skipped.
                    if (tcw != null)
                    {
                        EFF_Hit.Init(tcw);
                        EFF_Hit.SetParm(tcw, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                }
                else
                {
                    if (!cw.Prm_isDamageRegist)
                    {
                        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir);
                    }
                }
                CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
            }
        }

    }
}
