/*
 * Drives a ghost enemy that teleports to random grid spots, turns to face the princess and throws
 * fireballs. Init overlays an FBW record on the character's free buffer, fills its stats from the
 * difficulty and player-count tables, places the ghost with MoveGhost and starts the Make
 * animation. Update then runs once per frame through that same buffer and steers a loop of
 * animation states. Make leads to Atk01, which fires and enters Walk; Walk waits out WaitTimer,
 * teleports and enters Stand; Stand waits again before the next Atk01. Damage teleports the ghost
 * and restarts Make, and Dead unregisters it once its animation has looped.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SpxSprite;
using LanveNo;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// Ghost holds no instance state; all per-character data lives in the CharWork passed to its
    /// static methods.
    /// </summary>
    public class Ghost : MonsterBase
    {

        /// <summary>
        /// Per-character state read through a pointer to arrayFreeBuffer[0], so its size must stay
        /// within that buffer.
        /// </summary>
        struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;

            /// <summary>
            /// Frame countdown shared between states: Init, Walk and Damage set it to 60..299 and
            /// Stand sets it to 10..29, and whichever state runs next counts it down.
            /// </summary>
            public int WaitTimer;
        }

        /// <summary>
        /// One generator shared by every ghost, used for wait timers and teleport spots.
        /// </summary>
        private static global::System.Random rnd = new global::System.Random();
        /// <summary>
        /// Must run before the first Update, because it installs Update as the per-frame function
        /// and fills the FBW fields that Update reads; it returns true.
        /// </summary>
        public unsafe static bool Init(CharWork cw)
        {
            fixed (uint* bufP = &cw.arrayFreeBuffer[0])
            {
                // The buffer stays pinned only inside this fixed block, so fbw must not be used
                // after the block ends.
                FBW* fbw = (FBW*)bufP;

                fbw->FinalTargetPos = new Vector2(0, 0);
                fbw->CurrentTargetPos = new Vector2(0, 0);
                // rnd.Next(240) gives 0..239, so the first wait is 60..299 frames; Walk consumes
                // it after the opening Make and Atk01 finish.
                fbw->WaitTimer = 60 + rnd.Next(240);

                //		マップ上表示するキャラチップ種類を設定
                cw.Init(Main.CHAR_KIND.ENE_GHOST);
                //		アニメ処理関数を設定
                cw.SetUpdateFunction(Update);
                //		停止中動作設定
                MoveGhost(cw);
                // Points the current action at the Make entry, so Update's switch starts in the
                // Make case.
                cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Make];

                //		起動時アニメを設定
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);
                //		グループをMONSTERに
                cw.CW_Group = CharWork.CW_GROUP.MONSTER;
                //		最大体力
                cw.Prm_MaxHP = (int)((float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].MaxHP[Main.GAME_Difficulty]) * Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                //		체력 초기화
                cw.Prm_HP = cw.Prm_MaxHP;
                //		이동시 속도 [1타일의 이동에 몇프레임 걸리는가]
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].WalkSpeed[Main.GAME_Difficulty];
                //		공격력
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                //		방어력
                cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.GHOST].BaseDef[Main.GAME_Difficulty];

            } //        fixed (uint* bufP = &cw.arrayFreeBuffer[0])

            return true;
        }

        /// <summary>
        /// Teleports the character to a random tile-aligned spot and turns it to face the princess
        /// along the axis where she is farther away.
        /// </summary>
        static void MoveGhost(CharWork cw)
        {
            // rnd.Next(32, 480) yields 32..479, and integer division followed by multiplication by
            // 32 snaps it down to a tile edge (for example 100 becomes 96), so X is 32..448; Y,
            // drawn from 32..319, becomes 32..288.
            cw.chrPos.X = rnd.Next(32, 32*15) / 32 * 32;
            cw.chrPos.Y = rnd.Next(32, 32*10) / 32 * 32;

            // Ghost minus princess: a positive delta means the princess lies at a smaller
            // coordinate, so that axis gets -1 to face her.
            float dy = cw.chrPos.Y - Main.PRINCESS_POS.Y;
            float dx = cw.chrPos.X - Main.PRINCESS_POS.X;

            cw.chrDir =  Vector2.Zero;
            // Ties go to the horizontal branch: dx = 64 and dy = -64 give chrDir = (-1, 0), and
            // zero on both axes gives (1, 0).
            if (Math.Abs(dy) > Math.Abs(dx))
            {
                if (dy > 0)
                {
                    cw.chrDir.Y = -1;
                }
                else
                {
                    cw.chrDir.Y = 1;
                }
            }
            else
            {
                if (dx > 0)
                {
                    cw.chrDir.X = -1;
                }
                else
                {
                    cw.chrDir.X = 1;
                }
            }
        }

        /// <summary>
        /// Per-frame handler installed by Init. It advances the animation, applies damage, then
        /// runs the case for the current action; most cases clear Act_newAct on their first frame
        /// and switch animation once spLoopCounter turns positive.
        /// </summary>
        private unsafe static void Update(Main main, CharWork cw)
        {
            fixed (uint* bufP = &cw.arrayFreeBuffer[0])
            {
                FBW* fbw = (FBW*)bufP;


                // In accelerated survive mode the animation advances by 2 per frame instead of 1.
                if(Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
                  CWManager.Anm_UpdateAnimation( cw, 2 );	// 2배초로 동작
                } else {
                  CWManager.Anm_UpdateAnimation( cw, 1 );
                }
                {	//		대미지 계산
                    // Damage is applied before the state logic, so a Damage or Dead animation it
                    // sets can be handled in the switch.
                    MonsterBase.Calc_Damage(cw);

                    //		動作ルーチン
                    switch (cw.Act_cAct.Act_ActKind)
                    {
                        case CWManager.AnmKind.Stand:
                          {
                            // Plays the ghost sound once each time Stand is entered.
                            if (cw.Act_newAct == true) {
                              cw.Act_newAct = false;
                              SoundManager.PlaySE(SoundManager.SEList.SE17_Ghost, 1, 0);
                            }	//if (cw.Act_newAct == true) {
                            // Stand counts WaitTimer down every frame, so a value of T lasts T + 1
                            // frames. It then sets a short 10..29 wait for Walk and starts Atk01.
                            fbw->WaitTimer--;
                                if (fbw->WaitTimer < 0)
                                {
                                    fbw->WaitTimer = 10 + rnd.Next(20);
                                    CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir, true, false );
                                }
                          }
                          break;

                        case CWManager.AnmKind.Walk:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            // Walk counts down only on frames where spLoopCounter is positive,
                            // then teleports with MoveGhost and switches to Stand with a fresh
                            // 60..299 wait.
                            if (cw.spLoopCounter > 0)
                            {
                              fbw->WaitTimer--;
                                  if (fbw->WaitTimer < 0)
                                  {
                                      fbw->WaitTimer = 60 + rnd.Next(240);
                                      MoveGhost(cw);
                                      CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                                  }
                            }
                          }
                          break;

                        case CWManager.AnmKind.Make:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            // Make, used at spawn and after damage, plays to its loop point and
                            // then goes straight to Atk01.
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Atk01, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Atk01:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {

                              // Switches to Walk before spawning, keeping the direction the ghost
                              // already faces.
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Walk, ref cw.chrDir,true,false);
                              // GetWork can return null; the fireball is then skipped, but the
                              // state has already advanced to Walk.
                              CharWork inw = CWManager.GetWork();
                              if (inw != null)
                              {

                                EF_FireBall.Init(inw );
                                // The fireball starts from the ghost's position and facing; only
                                // the 8f or 5f argument depends on accelerated survive mode.
                                if(Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
                                  EF_FireBall.SetParm(inw, ref cw.chrPos, ref cw.chrDir, 8f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 5, 1.0f, 1 );
                                } else {
                                  EF_FireBall.SetParm(inw, ref cw.chrPos, ref cw.chrDir, 5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 5, 1.0f, 1 );
                                }
                              }
                            }

                          }
                          break;

                        // Atk02 through Atk05 and Sp02 through Sp05 return to Stand when their
                        // animation loops; of these, the only one this class selects itself is
                        // Sp02, from Sp01.
                        case CWManager.AnmKind.Atk02:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Atk03:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Atk04:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                        break;

                        case CWManager.AnmKind.Atk05:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        // Sp01 chains to Sp02, which then returns to Stand.
                        case CWManager.AnmKind.Sp01:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Sp02, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Sp02:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Sp03:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Sp04:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Sp05:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                              CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Stand, ref cw.chrDir);
                            }
                          }
                          break;

                        case CWManager.AnmKind.Damage:
                          {
                            if( cw.Act_newAct==true ) {
                              // On entering Damage, the current position is copied to
                              // CurrentTargetPos and registered with FieldManager under this
                              // character's ID.
                              fbw->CurrentTargetPos = cw.chrPos;
                              FieldManager.SetPosition((int)fbw->CurrentTargetPos.X, (int)fbw->CurrentTargetPos.Y, cw.CW_ID);
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                // When the hit animation loops, the ghost teleports, gets a new
                                // 60..299 wait and replays Make, which leads back into Atk01.
                                fbw->WaitTimer = 60 + rnd.Next(240);
                                MoveGhost(cw);
                                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir );
                                fbw->WaitTimer--;
                            }
                        }
                        break;

                      case CWManager.AnmKind.Dead:
                          {
                            if( cw.Act_newAct==true ) {
                              cw.Act_newAct = false;//	初期化OKの印
                            }
                            if (cw.spLoopCounter > 0)
                            {

                              // When the death animation loops, the character's field entries are
                              // removed and it is unregistered from GameManager.
                              FieldManager.RemoveAll(cw.CW_ID);
                              GameManager.MON_unRegistMonster(cw);
                            }

                          }
                          break;

                        default:	//		基本ルーチン直結で、誰にでも適応出来る
                            break;
                    }
                    // Cleared every frame after the switch, so damage points recorded this frame
                    // do not carry into the next.
                    cw.Prm_GetDmg_Point = 0;


                }//		スコープ終了

            }//        fixed (uint* bufP = &cw.arrayFreeBuffer[0])
        }

        /// <summary>
        /// Overwrites the position; calling it after Init replaces the random spot that MoveGhost
        /// chose.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
