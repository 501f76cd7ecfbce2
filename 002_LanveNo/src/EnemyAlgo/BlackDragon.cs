/*
 * Drives a dragon that keeps crossing the field from off-screen, alternating walking passes and
 * flying passes. Init overlays the FBW work struct on the character's free buffer, sets up the
 * shared static Act collision and sound data, and scales HP, speed and attack from the enemy
 * parameter table. Update is registered as the update callback. It advances the animation, applies
 * pending damage through Calc_Damage and runs the hit flash, then dispatches on the current
 * animation number, which serves as the state. Stand waits out WaitTimer and picks the side,
 * height and pass type; the walk and fly states move the dragon until it passes the far edge and
 * then return to Stand.
 */
using Microsoft.Xna.Framework;

using LanveNo.System;
using LanveNo.Action;

using SpxSprite;

namespace LanveNo.EnemyAlgo
{
    public class BlackDragon : MonsterBase
    {
        /// <summary>
        /// Shared by every instance; it supplies the targeting roll, the random entry height and
        /// the walk-or-fly coin flip in the Stand state.
        /// </summary>
        static global::System.Random rnd = new global::System.Random();
        /// <summary>
        /// The Act objects are static, so each Init call rewrites the same objects and all dragons
        /// share one collision and sound setup.
        /// </summary>
        static Act WalkActAtk = new Act();
        static Act WalkAct = new Act();
        static Act FlyAct = new Act();
        static Act DeadAct = new Act();
        /// <summary>
        /// These values are the animation indices passed to Anm_SetAnim_EFF, and Update's switch on
        /// spAnmNum uses the same numbers as plain integers, so reordering this enum breaks the
        /// state machine.
        /// </summary>
        private enum AnimList : int
        {
            _00_Stand = 0,
            _01_Walk,
            _02_Walk,
            _03_Walk,
            _04_Walk,
            _05_Fly_Normal,
            _06_Fly_Fire,
            _07_Dead,
            _08_Warning,
            MAX
        }
        /// <summary>
        /// Per-instance state overlaid on cw.arrayFreeBuffer through a pointer, so it must fit
        /// inside that buffer and hold only unmanaged fields.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            /// <summary>
            /// Set when the pass's single fireball is launched and cleared again in the Stand
            /// state, so each flying pass fires at most once.
            /// </summary>
            public bool FireBallShot;
            public bool FstAction;

            /// <summary>
            /// Frames of hit flash left; odd values tint the sprite black and even values tint it
            /// white.
            /// </summary>
            public int FlashTimer;

            /// <summary>
            /// Raises the odds of lining up with the character at player index 4: a value of 0
            /// gives a 1-in-4 roll, 2 gives 1-in-2, and 3 makes rnd.Next(1) return 0, so the
            /// alignment becomes certain.
            /// </summary>
            public int TargetPrincess_Counter;
            /// <summary>
            /// Starts true so the first pass walks; a true value forces the next launch to walk, so
            /// two flying passes never come back to back.
            /// </summary>
            public bool isLastTurnWasFly;
        }

        public unsafe static bool Init(CharWork cw)
        {
            // Pins the buffer so the FBW pointer stays valid while the fields are written.
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;
                pWK->FinalTargetPos = new Vector2(0, 0);
                pWK->CurrentTargetPos = new Vector2(0, 0);
                // Counted down once per Update; Stand launches the next pass when it drops below
                // zero, which is on the 101st frame from 100.
                pWK->WaitTimer = 100;//67値
                pWK->FireBallShot = false;
                pWK->FstAction = true;

                pWK->FlashTimer = Main.BOSS_FLASHTIME;

                pWK->TargetPrincess_Counter = 0;

                pWK->isLastTurnWasFly = true;
            }

            cw.Init(Main.CHAR_KIND.ENE_DRAGON_BLK);
            

            // WalkActAtk serves walk animations 2 and 4: a 128x64 damage box and a 96x48 attack
            // box, both offset by (0, -16), plus the walking sound.
            WalkActAtk.DmgCol_HasDmgCol = true;
            WalkActAtk.DmgCol_Shape = Action.Act.COL_SHAPE.SQUARE;
            WalkActAtk.DmgCol_SizeHeight = 64;
            WalkActAtk.DmgCol_Size = 64 * 2;
            WalkActAtk.DmgCol_Pos_RIGHT = new Vector2(0, -16);
            WalkActAtk.AtkCol_HasAtkCol = true;
            WalkActAtk.AtkCol_Shape = Action.Act.COL_SHAPE.SQUARE;
            WalkActAtk.AtkCol_SizeHeight = 48;
            WalkActAtk.AtkCol_Size = 48 * 2;
            WalkActAtk.AtkCol_Pos_RIGHT = new Vector2(0, -16);
            WalkActAtk.AtkCol_KnockBack = 1.0f;
            WalkActAtk.AtkCol_Damage = 25;
            WalkActAtk.AtkCol_Prop = Action.Act.COL_GROUP.COMMON;
            WalkActAtk.Snd_SoundKind = SoundManager.SEList.SE13_BossWalk;
            WalkActAtk.Snd_StartFrame = 0;
            WalkActAtk.Snd_StopPriority = 2;
            WalkActAtk.Snd_InterruptPriority = 0;

            // WalkAct serves walk animations 1 and 3 with the same damage box but no attack box,
            // so only every other walk step can deal damage.
            WalkAct.DmgCol_HasDmgCol = true;
            WalkAct.DmgCol_Shape = Action.Act.COL_SHAPE.SQUARE;
            WalkAct.DmgCol_SizeHeight = 64;
            WalkAct.DmgCol_Size = 64 * 2;
            WalkAct.DmgCol_Pos_RIGHT = new Vector2(0, -16);
            WalkAct.AtkCol_HasAtkCol = false;

            // Flying uses no damage box and no attack box; only its sound is set, starting on
            // frame 24.
            FlyAct.Snd_SoundKind = SoundManager.SEList.SE41_FlyingDragon;
            FlyAct.Snd_StartFrame = 24;
            FlyAct.Snd_StopPriority = 0;
            FlyAct.Snd_InterruptPriority = 0;
            FlyAct.DmgCol_HasDmgCol = false;
            FlyAct.AtkCol_HasAtkCol = false;

            // The death act sets an attack box 1280 wide in the PL_FLYING group, active on frames
            // 1 to 3 and dealing 100.
            DeadAct.AtkCol_HasAtkCol = true;
            DeadAct.AtkCol_Prop = Action.Act.COL_GROUP.PL_FLYING;
            DeadAct.AtkCol_Size = 64 * 20;
            DeadAct.AtkCol_StartFrame = 1;
            DeadAct.AtkCol_EndFrame = 3;
            DeadAct.AtkCol_Damage = 100;
            DeadAct.DmgCol_HasDmgCol = false;

            cw.SetUpdateFunction(Update);


            // Starts off the left edge facing right, but the first Stand launch flips the
            // direction, so the first pass enters from X 768 heading left.
            cw.chrPos.X = -256;
            cw.chrPos.Y = 200;
            cw.chrDir.X = 1;
            cw.chrDir.Y = 0;

            // Placed in the EFFECT group, where EN_Daemon uses MONSTER.
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            //	パラメータは別途に設定

            //	ＨＰ
            //HP は　int 値です。
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            // Max HP is the table value for the difficulty times the multiplayer factor at index
            // PL_Count - 1, truncated to int, so PL_Count must be at least 1; HP starts full.
            cw.Prm_HP = cw.Prm_MaxHP;
            // In accelerated survival mode the dragon walks 1.8 times faster but its base attack
            // is halved; otherwise the table values are used directly.
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].WalkSpeed[Main.GAME_Difficulty] * 1.8f;
                cw.Prm_BaseAtk = (float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].BaseAtk[Main.GAME_Difficulty]) * Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].MultiPlay_Atk_Value[GameManager.PL_Count - 1] * 0.5f;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = (float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].BaseAtk[Main.GAME_Difficulty]) * Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            }
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.BLACK_DRAGON].BaseDef[Main.GAME_Difficulty];

            return (true);
        }

        /// <summary>
        /// Does nothing unless damage is pending. Otherwise it subtracts the damage, restarts the
        /// hit flash, switches to the death animation once HP is zero or below, then clears the
        /// pending points and sets an 8-frame hit stop.
        /// </summary>
        protected unsafe static void Calc_Damage(CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;

                    pWK->FlashTimer = Main.BOSS_FLASHTIME;

                    if (cw.Prm_HP <= 0)
                    {//	ＨＰ０だから、死亡アクション
                        // 死亡アクションを実行する前に、このキャラの所有者を決める。
                        if (cw.Prm_GetDmg_LastAttackerCW != null && cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
                        {
                            // Ownership goes to the player character whose ID matches the last
                            // attacker, and a null lookup leaves the owner unchanged; the check
                            // against the Dead act kind keeps later hits from reassigning it.
                            CharWork tempCW = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (tempCW != null)
                                cw.OwnerCW = tempCW;
                        }

                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Dead,DeadAct);
                        GameManager.Combo_Add(ref cw.chrPos);
                        SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead, 3, 3);

                    }
                    cw.Prm_GetDmg_Point = 0;
                    CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }

        /// <summary>
        /// The order matters: the animation advances first so the loop and frame counters are
        /// current, and damage is applied before the state switch so a lethal hit has already set
        /// the death animation.
        /// </summary>
        unsafe private static void Update(Main main, CharWork cw)
        {
            fixed (uint* ptr = &cw.arrayFreeBuffer[0])
            {
                FBW* pWK = (FBW*)ptr;

                CWManager.Anm_UpdateAnimation(cw, 1);
                Calc_Damage(cw);

                if (pWK->FlashTimer > 0)
                {
                    pWK->FlashTimer--;

                    // Example: with FlashTimer at 3, it becomes 2 (white), then 1 (black), then 0
                    // (white), so the flash always ends on white.
                    if ((pWK->FlashTimer & 1) == 1)
                        cw.color = Microsoft.Xna.Framework.Color.Black;
                    else
                        cw.color = Microsoft.Xna.Framework.Color.White;
                }

                // Decremented in every state but read only by Stand; the walk and fly states reset
                // it to 100 when they hand back to Stand.
                pWK->WaitTimer--;
                switch (cw.spAnmNum)
                {
                    case 0:     //	Stand
                        pWK->FireBallShot = false;
	                        
                        if (pWK->WaitTimer < 0)
                        {
                            pWK->WaitTimer = 100;//67値
                            
                            //右行きか左行きか
                            cw.chrDir.X *= -1;
                            
                            // A leftward pass starts off the right side at X 768 and a rightward
                            // pass starts off the left side at X -256; the walk and fly states end
                            // the pass once the dragon goes beyond the opposite value.
                            if (cw.chrDir.X < 0)    //	左から右に飛ぶ
                            {
                                cw.chrWay = CharWork.CharWay.LEFT;
                                cw.chrPos.X = 768;
                            }
                            else
                            {
                                cw.chrWay = CharWork.CharWay.RIGHT;
                                cw.chrPos.X = -(256);
                            }

                            // Either matches the Y of the character at player index 4 and resets
                            // the counter, or picks a random Y from 90 to 379 and raises the
                            // counter to at least 2. Tracing from 0: a 1-in-4 chance, else the
                            // counter becomes 2; then 1-in-2, else 3; then the roll always hits,
                            // so at most two random heights come in a row.
                            if(rnd.Next(4-pWK->TargetPrincess_Counter) == 0)
                            {
                                CharWork pCW = GameManager.PL_GetCW_byIndex(4);
                                cw.chrPos.Y = pCW.chrPos.Y;

                                pWK->TargetPrincess_Counter = 0;
                            }
                            else
                            {
                                pWK->TargetPrincess_Counter++;
                                if(pWK->TargetPrincess_Counter<2)
                                {
                                    pWK->TargetPrincess_Counter = 2;
                                }
                                cw.chrPos.Y = rnd.Next(90, 380);
                            }

                            // Walks on a coin flip of 0, on the first launch, or right after a
                            // flying pass; otherwise it flies and marks the turn so the next
                            // launch walks.
                            if (rnd.Next(2) == 0 || pWK->FstAction || pWK->isLastTurnWasFly)
                            {
                                pWK->isLastTurnWasFly = false;
                                pWK->FstAction = false;
                                if (cw.chrDir.X > 0)
                                {
                                    // The final flag passed to Anm_SetAnim_EFF is false when
                                    // moving right and true when moving left, and every animation
                                    // change in this method follows that pattern.
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, true);
                                }
                            }
                            else
                            {
                                pWK->isLastTurnWasFly = true;
                                if (cw.chrDir.X > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, true, true, true);
                                }
                            }
                            
                        }
                        break;
                    // Walk A and C move at 0.75 of walk speed with no attack box and no vibration;
                    // when their loop ends they advance to B or D using the attacking WalkActAtk.
                    case 1:     //	Walk A
                    case 3:     //	Walk C
                        GameStick.SetVibrate(0);
                        cw.chrPos += cw.chrDir * 0.75f * cw.Prm_WalkSpeed;
                        if (cw.spLoopCounter > 0)
                        {
                            if (cw.chrDir.X > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkActAtk, true, true, false);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkActAtk, true, true, true);
                            }
                        }
                        break;
                    case 2:     //	Walk B
                    case 4:     //	Walk D
                        {
                            // Vibration peaks at the field centre and falls off linearly: it is
                            // 1.0 at X = FIELD_WIDTH / 2 and 0 one field width away from there.
                            // Then 0.25 is added and the result is scaled by the HP ratio; at the
                            // centre with half HP that gives 1.25 × 0.5 = 0.625. Results below 0.1
                            // become 0 and results above 1 are clamped to 1.
                            float gsv = 0;
                            if (cw.chrPos.X > Main.FIELD_WIDTH / 2)
                            {
                                gsv = 1.0f - (cw.chrPos.X - Main.FIELD_WIDTH / 2) / Main.FIELD_WIDTH;
                            }
                            else
                            {
                                gsv = (cw.chrPos.X + Main.FIELD_WIDTH / 2 ) / Main.FIELD_WIDTH;
                            }

                            gsv += 0.25f;
                            //HP が　int 値です。
                            gsv *= (float)cw.Prm_HP / (float)cw.Prm_MaxHP;

                            if(gsv<0.1f)
                            {
                                gsv = 0;
                            }
                            else if(gsv>1)
                            {
                                gsv = 1;
                            }

                            GameStick.SetVibrate(gsv);
                            
                            // Walk B and D move at full walk speed.
                            cw.chrPos += cw.chrDir * 1.0f * cw.Prm_WalkSpeed;
                            
                            // Past the far edge the pass ends: WaitTimer restarts the Stand
                            // countdown and vibration is stopped.
                            if (cw.chrDir.X > 0 && cw.chrPos.X > 768)
                            {
                                pWK->WaitTimer = 100;   //	次の出現モーション開始
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                                GameStick.SetVibrate(0);
                            }
                            else if(cw.chrDir.X < 0 && cw.chrPos.X < -256)
                            {
                                pWK->WaitTimer = 100;   //	次の出現モーション開始
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                                GameStick.SetVibrate(0);
                            }
                                

                            // The end of a loop chains the walk cycle: B (2) goes to C (3) and D
                            // (4) wraps back to A (1), both with the non-attacking WalkAct.
                            if (cw.spLoopCounter > 0)
                            {
                                if(cw.spAnmNum == (int)AnimList._04_Walk)
                                {
                                    if (cw.chrDir.X > 0)
                                    {
                                        CWManager.Anm_SetAnim_EFF(cw, 1, WalkAct, true, true, false);
                                    }
                                    else
                                    {
                                        CWManager.Anm_SetAnim_EFF(cw, 1, WalkAct, true, true, true);
                                    }
                                }
                                else
                                {
                                    if (cw.chrDir.X > 0)
                                    {
                                        CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkAct, true, true, false);

                                    }
                                    else
                                    {
                                        CWManager.Anm_SetAnim_EFF(cw, cw.spAnmNum + 1, WalkAct, true, true, true);
                                    }
                                }
                                
                                GameStick.SetVibrate(0);
                            }
                            break;
                        }
                    // Fire-breathing flight moves at fixed speeds that ignore Prm_WalkSpeed (3.5
                    // per frame in accelerated survival mode, 2.25 otherwise) and drops back to
                    // normal flight once spLoopCounter exceeds 1; it has no edge check of its own.
                    case 6:     //	加速飛行モーション
                        if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)	//	加速して飛ぶ
                            cw.chrPos += cw.chrDir * 3.5f;
                        else
                            cw.chrPos += cw.chrDir * 2.25f;
                        if (cw.spLoopCounter > 1)
                        {
                            if(cw.chrDir.X > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, false, true, false);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw,(int)AnimList._05_Fly_Normal, FlyAct, false, true, true);
                            }
                        }
                        break;
                    // Normal flight uses the same fixed speeds, returns to Stand past the far
                    // edge, and launches the pass's single fireball near its entry side.
                    case 5:     //	通常飛行モーション
	                        
                        if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)	//	加速して飛ぶ
                            cw.chrPos += cw.chrDir * 3.5f;
                        else
                            cw.chrPos += cw.chrDir * 2.25f;
	                        
                        if (cw.chrDir.X > 0 && cw.chrPos.X > 768)
	                        {
                            pWK->WaitTimer = 100;   //	次の出現モーション開始
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
	                        }
                        else if (cw.chrDir.X < 0 && cw.chrPos.X < -256)
	                        {
                            pWK->WaitTimer = 100;   //	次の出現モーション開始
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
	                        }
	                        
                        // Heading right, the shot fires on the first frame X exceeds FIELD_WIDTH /
                        // 5; heading left, it fires on the first frame X drops below FIELD_WIDTH -
                        // FIELD_WIDTH / 5. Fire animation 6 starts at the same moment.
                        if (cw.chrDir.X > 0 && cw.chrPos.X > (Main.FIELD_WIDTH/5) && !pWK->FireBallShot)
                        {
                            pWK->FireBallShot = true;

                            CWManager.Anm_SetAnim_EFF(cw, 6, FlyAct, false, true, false);

	                        // If no free work is available, no fireball appears, yet FireBallShot
	                        // stays set, so this pass does not try again.
	                        CharWork pCW = CWManager.GetWork();
	                        if (pCW != null)
	                        {
	                            Vector2 bRefPos; // Posが参照だったので、直接参照先を入れても意味がないので、
                                bRefPos = Vector2.Zero;
                                // 一旦変数に代入する。
                                bRefPos.X = cw.chrPos.X + 128* cw.chrDir.X;
                                bRefPos.Y = cw.chrPos.Y - 58;

	                            Vector2 bRefDir; // 関数内で書き換えられないので、一旦変数に代入する。
                                // Vector2 is a struct, so this copy lets the downward tilt change
                                // only the shot's direction and leaves cw.chrDir untouched.
                                bRefDir = cw.chrDir;
	                            bRefDir.Y += 0.3f;	//	ちょっと下方向に
	                            // The new work is initialised as a fireball before its parameters
	                            // are set.
	                            EF_FireBall.Init(pCW);
	                            EF_FireBall.SetParm(pCW,ref bRefPos, ref bRefDir, 5 ,EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 30, 1.0f, 10);
	                        }
	                        
                        }
                        else if(cw.chrDir.X < 0 && cw.chrPos.X < (Main.FIELD_WIDTH - (Main.FIELD_WIDTH / 5)) && !pWK->FireBallShot)
                        {
                            pWK->FireBallShot = true;
                            
                            CWManager.Anm_SetAnim_EFF(cw, 6, FlyAct, false, true, true);

                            CharWork pCW = CWManager.GetWork();
	                        if (pCW != null)
	                        {
                                Vector2 bRefPos; // Posが参照だったので、直接参照先を入れても意味がないので、
                                bRefPos = Vector2.Zero;
                                // 一旦変数に代入する。
                                bRefPos.X = cw.chrPos.X + 128 * cw.chrDir.X;
                                bRefPos.Y = cw.chrPos.Y - 58;

                                Vector2 bRefDir = cw.chrDir;
	                            bRefDir.Y += 0.3f;	//	ちょっと下方向に
	                            EF_FireBall.Init( pCW );
	                            EF_FireBall.SetParm( pCW, ref bRefPos, ref bRefDir, 5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY	, 30, 1.0f, 10 );
	                        }
                            

                            
                        }
	                        		
                        break;
                    // While the death animation plays, love is published whenever it is on frame
                    // 2, vibration is held off, and the monster is unregistered once the animation
                    // has looped.
                    case 7: //	死した！
                        if (cw.spAnmFrame == 2)
                        {
                            GameManager.Love_PublishLove(50);
                        }

                        GameStick.SetVibrate(0);
                        if (cw.spLoopCounter > 0)
                        {
                            GameManager.MON_unRegistMonster(cw);
                        }
                        break;
                }

                // Clears any value left at frame end, including zero or negative points that
                // Calc_Damage ignores, so nothing carries into the next frame.
                cw.Prm_GetDmg_Point = 0;
            }
        }

        /// <summary>
        /// Only moves the dragon; direction and stats come from Init.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }
    }
}
