/*
 * Spawns and runs a dark minotaur enemy. Init overlays a private FBW struct on the character
 * work's free buffer and zeroes it. It then sets stats from the enemy tables by difficulty and
 * player count and registers Update. Finally it tries up to 50 random spots just outside the field
 * edges. It returns true on the first accepted spot, or frees the work and returns false. Each
 * call to Update reads the same buffer, so walk targets, wait timer and love flag carry over
 * between frames.
 */
using Microsoft.Xna.Framework;

#region UsingDirectives

using LanveNo.System;
using LanveNo.Action;

using EnemyType = LanveNo.Main.CHAR_KIND;

#endregion

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// ミノタウロス(ダーク色)
    /// </summary>
    public partial class Minotaur_Dark : MonsterBase
    {
        /// <summary>
        /// Stored inside cw.arrayFreeBuffer through a pointer cast, so it must fit within that
        /// buffer and only holds unmanaged values.
        /// </summary>
        private struct FBW
        {
            /// <summary>
            /// 最終目標移動位置
            /// </summary>
            public Vector2 FinalTargetPos;
            /// <summary>
            /// 現在の中間目標移動位置
            /// </summary>
            public Vector2 CurrentTargetPos;
            /// <summary>
            /// 待機タイマー
            /// </summary>
            public int WaitTimer;
            /// <summary>
            /// Passed by ref to Walker_PublishLove so its state persists between frames; Init
            /// clears it.
            /// </summary>
            public bool wasLovePublish;
        }

        /// <summary>
        /// One generator shared by every minotaur, used for spawn placement and per-frame attack
        /// choice.
        /// </summary>
        private static global::System.Random rnd = new global::System.Random();

        #region "Irregular functions"
        /// <summary>
        /// キャラク初期化
        /// </summary>
        /// <returns>実行時はtrue 生成されないときはfalse</returns>
        public unsafe static bool Init(CharWork cw)
        {

            // フリーバッファへのポインタ獲得
            fixed (uint* pFreeBuff = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pFreeBuff;
                pFBW->FinalTargetPos = new Vector2(0f, 0f);
                pFBW->CurrentTargetPos = new Vector2(0f, 0f);
                pFBW->WaitTimer = 0;
                pFBW->wasLovePublish = false;
            }

            cw.Init(EnemyType.ENE_MINOTAUR_DARK);

            cw.Act_cAct = Act_Minotaur.ActList[(int)CWManager.AnmKind.Stand];
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            // PL_Count - 1 indexes the multiplayer scaling table, so PL_Count must be at least 1;
            // e.g. MaxHP 100 times 1.5 gives 150, and the cast drops any fraction.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].MultiPlay_HP_Value[GameManager.PL_Count - 1]); // 最大HP
            cw.Prm_HP = cw.Prm_MaxHP;

            // Accelerated survival doubles walk speed and cuts attack to 75%; Update also doubles
            // animation speed in this mode.
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                // サバイバルモードかつ加速の時は速度アップ、攻撃力ダウン
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].MultiPlay_Atk_Value[GameManager.PL_Count - 1] * 0.75f;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            }
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR_DARK].BaseDef[Main.GAME_Difficulty];

            cw.Prm_isDamageRegist = true;

            cw.SetUpdateFunction(Update);
            // ランダムな外部から中へ移動
            int tgZone = 0;
            // tgZone adds 0 to 11 each try and its remainder mod 4 picks the side: 0 top, 1
            // bottom, 2 left, 3 right. For example, a first draw of 5 gives 5 % 4 = 1, the bottom
            // edge at Y 416 with X a multiple of 32 from 0 to 480.
            for( int i=0; i<50; i++)
            {
                tgZone += rnd.Next(12);
                if (tgZone % 4 == 0)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = -64;
                }
                else if (tgZone % 4 == 1)
                {
                    cw.chrPos.X = rnd.Next(0, 16) * 32;
                    cw.chrPos.Y = 416;
                }
                else if (tgZone % 4 == 2)
                {
                    cw.chrPos.X = -64;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }
                else
                {
                    cw.chrPos.X = 576;
                    cw.chrPos.Y = rnd.Next(0, 11) * 32;
                }
                // When the field rejects the spot, the loop draws a new side and coordinate.
                if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID))
                {
                    SoundManager.PlaySE(SoundManager.SEList.SE38_MinotaurBorn, 1, 1);
                    return true;
                }
            }
            // All 50 tries were rejected, so the work is released and the caller sees false.
            CWManager.ReleaseWork(cw);
            return false;
        }

        private const int LOVE_COUNT = 7; // 倒された時に出す愛

        /// <summary>
        /// 更新 のけぞらずに歩き、パンチか溜めパンチで攻撃する
        /// </summary>
        private unsafe static void Update(Main main, CharWork cw)
        {
            fixed (uint* pFreeBuff = cw.arrayFreeBuffer)
            {
                FBW* pFBW = (FBW*)pFreeBuff;

                // Speed 2 in accelerated survival matches the doubled walk speed set in Init.
                CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
                Calc_Damage(cw);
                Walker_PublishLove(cw, ref pFBW->wasLovePublish, LOVE_COUNT);
                // The first attack kind is redrawn every frame with even odds of Atk02 or Atk01,
                // while Atk02 is always passed as the second kind.
                Walker_Update(cw, ref pFBW->FinalTargetPos, ref pFBW->CurrentTargetPos, ref pFBW->WaitTimer,
                    (rnd.Next(2) == 0) ? CWManager.AnmKind.Atk02 : CWManager.AnmKind.Atk01,
                    CWManager.AnmKind.Atk02);
                // Cleared after damage and walking have used it, so the next frame starts from
                // zero.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        /// <summary>
        /// パラレル用の再初期化
        /// </summary>
        /// <param name="cw"></param>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            // Only the position changes; stats and the buffer state are left as they were.
            cw.chrPos = Pos;

        }

        #endregion

    }
}
