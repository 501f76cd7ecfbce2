/*
 * Runs a ghost enemy that teleports around the field and fires along one axis toward the princess.
 * Init reads the GHOST parameter tables, places the ghost through MoveGhost and starts in Make.
 * Update then cycles Make → Atk01 (fire) → Walk → Stand → Atk01, and MoveGhost relocates the ghost
 * when a Walk wait or a Damage animation ends. WaitTimer is the only timer, reused with different
 * ranges by Stand and Walk. In accelerated survive mode animations step twice as fast and each
 * volley has three fireballs.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public class Specter : MonsterBase
    {
        /// <summary>
        /// One instance shared by every Specter.
        /// </summary>
        private static global::System.Random rnd = new Random();

        /// <summary>
        /// Overlaid on the free buffer; Update reads and writes only WaitTimer and
        /// CurrentTargetPos.
        /// </summary>
        private unsafe struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public Int32 WaitTimer;
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        public static bool Init(CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* fbw = (FBW*)pfBuf;
                    fbw->FinalTargetPos = new Vector2(0.0f, 0.0f);
                    fbw->CurrentTargetPos = new Vector2(0.0f, 0.0f);
                    // Make and Atk01 leave this untouched, so the first Walk after spawning waits
                    // 60–299 ticks.
                    fbw->WaitTimer = 60 + rnd.Next(240);
                }
            }

            cw.Init(Main.CHAR_KIND.ENE_GHOST_SPECTER);
            cw.SetUpdateFunction(Update);
            // Position and facing are chosen before the animation enters Make.
            MoveGhost(cw);
            cw.Act_cAct = ActPlayer.ActList[(Int32)CWManager.AnmKind.Make];
            CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);

            cw.CW_Group = CharWork.CW_GROUP.MONSTER;
            // Max HP and attack are difficulty values times the multiplayer factor at PL_Count -
            // 1, so at least one player must be counted; speed and defense are not scaled.
            cw.Prm_MaxHP = (Int32)((Single)Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[(Int32)Main.EnemyAlgoKind.GHOST].BaseDef[Main.GAME_Difficulty];
            return (true);
        }


        /// <summary>
        /// Snaps to a 32-unit grid: X becomes 32–448 and Y 32–288. Facing is a unit axis toward
        /// Main.PRINCESS_POS along the larger offset, and a tie uses X. E.g. a ghost at (64,288)
        /// and the princess at (240,160) give dX -176 and dY 128, so it faces +X.
        /// </summary>
        private static void MoveGhost(CharWork cw)
        {
            cw.chrPos.X = (rnd.Next(32, 480) / 32) * 32;
            cw.chrPos.Y = (rnd.Next(32, 320) / 32) * 32;

            Single dY = cw.chrPos.Y - Main.PRINCESS_POS.Y;
            Single dX = cw.chrPos.X - Main.PRINCESS_POS.X;
            cw.chrDir = Vector2.Zero;
            if (Math.Abs(dY) > Math.Abs(dX))
            {
                if (dY > 0)
                {
                    cw.chrDir.Y = -1.0F;
                }
                else
                {
                    cw.chrDir.Y = 1.0F;
                }
            }
            else
            {
                if (dX > 0)
                {
                    cw.chrDir.X = -1.0F;
                }
                else
                {
                    cw.chrDir.X = 1.0F;
                }
            }
        }

        /// <summary>
        /// フリーズバッファの内容を参照し、実体の動作を制御する。
        /// </summary>
        private static void Update(Main main, CharWork cw)
        {
            unsafe
            {
                fixed (UInt32* pfBuf = &cw.arrayFreeBuffer[0])
                {
                    FBW* fbw = (FBW*)pfBuf;
                    // Accelerated survive mode advances the animation by 2 instead of 1 per frame.
                    if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                    {
                        CWManager.Anm_UpdateAnimation(cw, 2);
                    }
                    else
                    {
                        CWManager.Anm_UpdateAnimation(cw, 1);
                    }
                    // Damage is evaluated before the state switch; Prm_GetDmg_Point is then
                    // cleared at the end of the frame.
                    MonsterBase.Calc_Damage(cw);
                    switch (cw.Act_cAct.Act_ActKind)
                    {
                        case CWManager.AnmKind.Stand://待機
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                                // The ghost sound plays once, on entering Stand.
                                SoundManager.PlaySE(SoundManager.SEList.SE17_Ghost, 1, 0);
                            }
                            // Stand counts down every frame. On expiry it primes a 10–29 wait for
                            // the following Walk and starts the attack.
                            fbw->WaitTimer--;
                            if (fbw->WaitTimer < 0)
                            {
                                fbw->WaitTimer = 10 + rnd.Next(20);
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir, true, false);
                            }
                            break;
                        case CWManager.AnmKind.Walk:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // Walk counts down only on frames where spLoopCounter is above
                                // zero. On expiry the ghost teleports, gets a fresh 60–299 wait
                                // and returns to Stand.
                                fbw->WaitTimer--;
                                if (fbw->WaitTimer < 0)
                                {
                                    fbw->WaitTimer = 60 + rnd.Next(240);
                                    MoveGhost(cw);
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                                }
                            }
                            break;
                        case CWManager.AnmKind.Make:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // Appearing ends straight in an attack.
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Atk01://攻撃
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // When the attack ends, the ghost switches to Walk and fires along
                                // chrDir: one fireball at speed 3, plus speeds 4.5 and 6 in
                                // accelerated survive mode. Each fireball needs a free work and is
                                // skipped if none is left.
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir, true, false);
                                CharWork nCw = CWManager.GetWork();
                                if (nCw != null)
                                {
                                    EF_FireBall.Init(nCw);
                                    EF_FireBall.SetParm(nCw, ref cw.chrPos, ref cw.chrDir, 3.0f, EF_FireBall.FIREBALL_TYPE.FIREBALL_S_ENEMY, 5, 1.0F, 1);
                                }
                                if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                                {
                                    nCw = CWManager.GetWork();
                                    if (nCw != null)
                                    {
                                        EF_FireBall.Init(nCw);
                                        EF_FireBall.SetParm(nCw, ref cw.chrPos, ref cw.chrDir, 4.5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_S_ENEMY, 5, 1.0F, 1);
                                    }
                                    nCw = CWManager.GetWork();
                                    if (nCw != null)
                                    {
                                        EF_FireBall.Init(nCw);
                                        EF_FireBall.SetParm(nCw, ref cw.chrPos, ref cw.chrDir, 6.0f, EF_FireBall.FIREBALL_TYPE.FIREBALL_S_ENEMY, 5, 1.0F, 1);
                                    }
                                }
                            }
                            break;
                        // Atk02 to Atk05 and Sp02 to Sp05 return to Stand when their animation
                        // ends; Sp01 moves on to Sp02.
                        case CWManager.AnmKind.Atk02:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Atk03:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Atk04:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Atk05:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Sp01:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp02, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Sp02:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Sp03:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Sp04:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Sp05:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                            break;
                        case CWManager.AnmKind.Damage:
                            if (cw.Act_newAct == true)
                            {
                                // On the first damage frame, the current position is registered
                                // with FieldManager under this ghost's ID.
                                fbw->CurrentTargetPos = cw.chrPos;
                                FieldManager.SetPosition((Int32)fbw->CurrentTargetPos.X, (Int32)fbw->CurrentTargetPos.Y, cw.CW_ID);
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // After the damage animation the ghost teleports, gets a new wait
                                // and restarts from Make.
                                fbw->WaitTimer = 60 + rnd.Next(240);
                                MoveGhost(cw);
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);
                                fbw->WaitTimer--;
                            }
                            break;
                        case CWManager.AnmKind.Dead:
                            if (cw.Act_newAct == true)
                            {
                                cw.Act_newAct = false;
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // Once the death animation ends, this ID is removed from the field
                                // and the monster is unregistered.
                                FieldManager.RemoveAll(cw.CW_ID);
                                GameManager.MON_unRegistMonster(cw);
                            }
                            break;
                    }
                    // Cleared at the end of every frame, whatever the state.
                    cw.Prm_GetDmg_Point = 0;
                }
            }
        }

        /// <summary>
        /// Overrides the position MoveGhost picked in Init; facing is left unchanged.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
