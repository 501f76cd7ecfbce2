/*
 * Runs a boss dragon that keeps crossing the screen, either walking with a stomping attack
 * collider or flying and dropping one fire ball per pass. Init fills per-instance state in the
 * free buffer and sets up four shared Act profiles. It also places the dragon off the left side
 * and scales HP, speed and attack from difficulty and player-count tables. Update runs each frame:
 * it advances the animation, applies damage through Calc_Damage and blinks while FlashTimer runs.
 * It then switches on the animation number: stand picks the next pass, walk frames move and rumble
 * the pad, fly frames move and fire, and the dead animation pays out and unregisters the monster.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public class RedDragon : MonsterBase
    {
        static Random rnd = new Random();

        /// <summary>
        /// WalkActAtk is set only on the _02 and _04 walk animations, so only those frames carry
        /// the attack collider and the stomp sound; WalkAct is used for _01 and _03.
        /// </summary>
        static Act WalkActAtk = new Act();
        static Act WalkAct = new Act();
        static Act FlyAct = new Act();
        static Act DeadAct = new Act();

        enum AnimList
        {
            _00_Stand = 0,          //スプライトの0番目はワーク初期値を設定するための設定値です
            _01_Walk,               //歩行
            _02_Walk,               //歩行
            _03_Walk,               //歩行
            _04_Walk,               //歩行
            _05_Fly_Normal,         //飛行中
            _06_Fly_Fire,           //飛行中->火炎玉発射
            _07_Dead,               //死亡
            _08_Warning,            //警告
            MAX,//保険
        }

        /// <summary>
        /// Per-dragon state is overlaid on the start of cw.arrayFreeBuffer by pointer cast, so it
        /// must fit inside that buffer.
        /// </summary>
        struct FBW　//FreeBufferWork
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            /// <summary>
            /// Counts down every update in every state, but only the stand case reads it.
            /// </summary>
            public Int32 WaitTimer;
            /// <summary>
            /// Limits each flying pass to one fire ball; the stand case clears it before the next
            /// pass.
            /// </summary>
            public bool FireBallShot;
            /// <summary>
            /// Forces the very first pass to be a walk.
            /// </summary>
            public bool FstAction;
            public Int32 FlashTimer;
            /// <summary>
            /// Raises the chance of lining up with the princess after misses. At 0 the roll is
            /// rnd.Next(4) (1 in 4). A miss clamps it to 2 (1 in 2). A second miss makes it 3, and
            /// rnd.Next(1) is always 0, so the third try always succeeds.
            /// </summary>
            public Int32 TargetPrincess_Counter;
            /// <summary>
            /// After a flying pass the next pass is always a walk, so two flights never run back to
            /// back.
            /// </summary>
            public bool isLastTurnWasFly;
        };

        public static unsafe bool Init(CharWork cw)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;
                fw->FinalTargetPos = new Vector2(0, 0);
                fw->CurrentTargetPos = new Vector2(0, 0);
                // The first stand phase ends once this drops below zero, about 101 updates later.
                fw->WaitTimer = 100;
                fw->FireBallShot = false;
                fw->FstAction = true;
                // The dragon starts blinking as soon as it spawns.
                fw->FlashTimer = Main.BOSS_FLASHTIME;
                fw->TargetPrincess_Counter = 0;
                fw->isLastTurnWasFly = true;
            }

            cw.Init(Main.CHAR_KIND.ENE_DRAGON_RED);
            // These Act objects are static, so every red dragon shares the settings written here.
            WalkActAtk.DmgCol_HasDmgCol = true;
            WalkActAtk.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkActAtk.DmgCol_SizeHeight = 64;
            WalkActAtk.DmgCol_Size = 128;
            WalkActAtk.DmgCol_Pos_RIGHT = new Vector2(0, -16);
            WalkActAtk.AtkCol_HasAtkCol = true;
            WalkActAtk.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkActAtk.AtkCol_SizeHeight = 48;
            WalkActAtk.AtkCol_Size = 96;
            WalkActAtk.AtkCol_Pos_RIGHT = new Vector2(0, -16);
            WalkActAtk.AtkCol_KnockBack = 1;
            WalkActAtk.AtkCol_Damage = 25;
            WalkActAtk.AtkCol_Prop = Act.COL_GROUP.ENEMY;
            WalkActAtk.Snd_SoundKind = SoundManager.SEList.SE13_BossWalk;
            WalkActAtk.Snd_StartFrame = 0;
            WalkActAtk.Snd_StopPriority = 2;
            WalkActAtk.Snd_InterruptPriority = 0;

            WalkAct.DmgCol_HasDmgCol = true;
            WalkAct.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            WalkAct.DmgCol_SizeHeight = 64;
            WalkAct.DmgCol_Size = 128;
            WalkAct.DmgCol_Pos_RIGHT = new Vector2(0, -16);
            WalkAct.AtkCol_HasAtkCol = false;
            FlyAct.Snd_SoundKind = SoundManager.SEList.SE41_FlyingDragon;
            FlyAct.Snd_StartFrame = 24;
            FlyAct.Snd_StopPriority = 0;
            FlyAct.Snd_InterruptPriority = 0;
            FlyAct.DmgCol_HasDmgCol = false;
            FlyAct.AtkCol_HasAtkCol = false;


            // The dead animation carries a 20 * 64 = 1280-unit collider in the PL_FLYING group
            // with damage 100, active only on animation frames 1 to 3.
            DeadAct.AtkCol_HasAtkCol = true;
            DeadAct.AtkCol_Prop = Act.COL_GROUP.PL_FLYING;
            DeadAct.AtkCol_Size = 20 * 64;
            DeadAct.AtkCol_StartFrame = 1;
            DeadAct.AtkCol_EndFrame = 3;
            DeadAct.AtkCol_Damage = 100;
            DeadAct.DmgCol_HasDmgCol = false;

            cw.SetUpdateFunction(Update);

            // X = -256 is the left turning point (512 * -0.5) used by Update, facing right.
            cw.chrPos.X = -256;
            cw.chrPos.Y = 200;
            cw.chrDir.X = 1;
            cw.chrDir.Y = 0;
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            // Max HP is the difficulty HP times the player-count multiplier, indexed by PL_Count -
            // 1, so PL_Count must be at least 1. For example, 1000 * 1.5 gives 1500, and the cast
            // truncates any fraction.
            cw.Prm_MaxHP = (int)((float)Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].MultiPlay_HP_Value[(GameManager.PL_Count - 1)]);
            cw.Prm_HP = cw.Prm_MaxHP;
            // In survive mode with accel on, walk speed is doubled and attack is scaled to 75%.
            if ((Main.GAME_isSURVIVEMODE) && (Main.GAME_isACCEL))
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].WalkSpeed[Main.GAME_Difficulty] * 2;
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].MultiPlay_Atk_Value[(GameManager.PL_Count - 1)] * 0.75f;
            }
            else
            {
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].MultiPlay_Atk_Value[(GameManager.PL_Count - 1)];
            }

            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.RED_DRAGON].BaseDef[Main.GAME_Difficulty];



            return true;
        }

        protected static unsafe void Calc_Damage(CharWork cw)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;
            
                // Damage gathered since the last update is applied once here and then cleared
                // below.
                if (cw.Prm_GetDmg_Point > 0) //ダメージ計算が要る場合
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;
                    // Every damaging hit restarts the blink.
                    fw->FlashTimer = Main.BOSS_FLASHTIME;
                    if (cw.Prm_HP <= 0)
                    {
                        // The killer is credited only when the attacker is known and the dragon is
                        // not already dead. The lookup resolves through the player list, so a
                        // non-player attacker yields null and OwnerCW is left as it was.
                        if((cw.Prm_GetDmg_LastAttackerCW != null) && (cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead))
                        {
                            CharWork owner = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (owner != null)
                            {
                                cw.OwnerCW = owner;
                            }
                        }
                        // Switching to the dead animation hands control to Update's _07_Dead case,
                        // which pays out and unregisters.
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Dead, DeadAct);
                        GameManager.Combo_Add(ref cw.chrPos);
                        SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead, 3, 3);
                    }
                    cw.Prm_GetDmg_Point = 0;
                    // Each damaging hit also triggers an 8-frame hit stop.
                    CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }


        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;

                //アニメーションの更新
                CWManager.Anm_UpdateAnimation(cw);

                //ダメージ計算
                Calc_Damage(cw);

                // While FlashTimer runs, the colour alternates each frame: odd values give black
                // and even values give white. When it reaches 0 the last colour set is white, e.g.
                // 1 becomes 0, which is even, so White.
                if (fw->FlashTimer > 0)
                {
                    fw->FlashTimer--;
                    if((fw->FlashTimer & 1) == 1)
                    {
                        cw.color = Color.Black;
                    }
                    else
                    {
                        cw.color = Color.White;
                    }

                }

                // This decrement happens in every state; only _00_Stand checks it.
                fw->WaitTimer--;
                switch (cw.spAnmNum)
                {
                    // The stand state waits out WaitTimer, then sets up the next crossing from the
                    // opposite edge.
                    case (int)AnimList._00_Stand:
                        fw->FireBallShot = false;
                        if (fw->WaitTimer < 0)
                        {
                            //往復させる
                            fw->WaitTimer = 100;
                            // Flipping X turns the dragon around and teleports it to the turning
                            // point on its new starting side: 768 when heading left, -256 when
                            // heading right.
                            cw.chrDir.X *= -1;
                            if (cw.chrDir.X < 0)
                            {           //左向き？
                                cw.chrWay = CharWork.CharWay.LEFT;
                                cw.chrPos.X = 512 * 1.5f;

                            }
                            else
                            {                    //右向き？
                                cw.chrWay = CharWork.CharWay.RIGHT;
                                cw.chrPos.X = 512 * -0.5f;
                            }
                            // This is the escalating roll described at TargetPrincess_Counter.
                            if (rnd.Next(4 - fw->TargetPrincess_Counter) == 0)
                            {   //たまに姫を狙う
                                // The work at index 4 is the target used both for lining up here
                                // and for aiming in the else branch.
                                CharWork Central = GameManager.PL_GetCW_byIndex(4);
                                cw.chrPos.Y = Central.chrPos.Y;
                                // With Y direction 0 the dragon crosses level at the target's
                                // height.
                                cw.chrDir.Y = 0;
                                fw->TargetPrincess_Counter = 0;
                            }
                            else
                            {                   //だいたいランダム
                                fw->TargetPrincess_Counter++;
                                if (fw->TargetPrincess_Counter < 2)
                                {
                                    fw->TargetPrincess_Counter = 2;
                                }
                                // rnd.Next(90, 380) picks a start height from 90 up to 379.
                                cw.chrPos.Y = rnd.Next(90, 380);
                                CharWork Central = GameManager.PL_GetCW_byIndex(4);
                                if (cw.chrDir.X > 0)
                                {
                                    // chrDir.X stays at ±1, so chrDir.Y is the slope dy/dx toward
                                    // the target, and walking passes through the target's
                                    // position. Example: from (-256, 100) toward (256, 300) the
                                    // slope is 200 / 512 ≈ 0.39.
                                    cw.chrDir.Y = (float)(Central.chrPos.Y - cw.chrPos.Y) / (float)(Central.chrPos.X - cw.chrPos.X);
                                }
                                else
                                {                                
                                    // Heading left, the X difference is reversed so the divisor
                                    // stays positive and the slope still points toward the target.
                                    cw.chrDir.Y = (float)(Central.chrPos.Y - cw.chrPos.Y) / (float)(cw.chrPos.X - Central.chrPos.X);
                                }

                            }

                            // A walk is chosen on a coin flip, on the first pass, or after a
                            // flight; otherwise the dragon flies.
                            if ((rnd.Next(2) == 0) || (fw->FstAction) || (fw->isLastTurnWasFly))
                            {
                                fw->isLastTurnWasFly = false;
                                fw->FstAction = false;
                                //通常移動
                                if (cw.chrDir.X > 0)
                                {
                                    // These calls differ only in the last argument, which is true
                                    // exactly when the dragon moves left; the same pattern repeats
                                    // below.
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, true);
                                }

                            }
                            else
                            {
                                //飛走
                                fw->isLastTurnWasFly = true;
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
                    // _01 and _03 move at 75% of walk speed with no rumble. After one loop each
                    // advances to the next animation number with the attacking WalkActAtk.
                    case (int)AnimList._01_Walk:
                    case (int)AnimList._03_Walk:
                        GameStick.SetVibrate(0);
                        cw.chrPos += (cw.chrDir * 0.75f * cw.Prm_WalkSpeed);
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
                    case (int)AnimList._02_Walk:
                    case (int)AnimList._04_Walk:
                        // Rumble strength peaks at the screen centre and fades toward both turning
                        // points. X = 256 gives 1.0, X = -128 gives (128 / 512) = 0.25, and X =
                        // 768 or -256 gives 0. It is then raised by 0.25, scaled by the HP
                        // fraction and clamped. For example, the centre at half HP gives (1.0 +
                        // 0.25) * 0.5 = 0.625, and anything under 0.1 is silenced.
                        float vib = 0;
                        if (cw.chrPos.X > 512 * 0.5f)
                        {
                            vib = 1.0f - (float)(cw.chrPos.X - 512 * 0.5f) / (float)(512 * 1.0f);
                        }
                        else
                        {
                            vib = (float)(cw.chrPos.X - 512 * -0.5f) / (float)(512 * 1.0f);
                        }
                        vib += 0.25f;
                        vib *= ((float)cw.Prm_HP / (float)cw.Prm_MaxHP);
                        if (vib < 0.1f)
                        {
                            vib = 0;
                        }
                        else if (vib > 1.0f)
                        {
                            vib = 1.0f;
                        }
                        GameStick.SetVibrate(vib);

                        // The stomp frames move at full walk speed, faster than the 0.75 used on
                        // _01 and _03.
                        cw.chrPos += (cw.chrDir * 1.0f * cw.Prm_WalkSpeed);

                        // Passing the far turning point returns the dragon to stand with a fresh
                        // 100-update wait and stops the rumble.
                        if ((cw.chrDir.X > 0) && (cw.chrPos.X > 512 * 1.5f) )   //範囲外に来た？
                        {
                            fw->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                            GameStick.SetVibrate(0);
                        }
                        else if ((cw.chrDir.X < 0) && (cw.chrPos.X < 512 * -0.5f))   //範囲外に来た？
                        {
                            fw->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                            GameStick.SetVibrate(0);
                        }

                        // After a loop, _04 returns to _01 and _02 goes on to _03. The walk
                        // therefore cycles 01→02→03→04→01, with the attack Act on 02 and 04 only.
                        if (cw.spLoopCounter > 0)
                        {
                            if(cw.spAnmNum == (int)AnimList._04_Walk)
                            {
                                if (cw.chrDir.X > 0)
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, false);
                                }
                                else
                                {
                                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Walk, WalkAct, true, true, true);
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
                    // The firing pose keeps level flight at 2.25 per update and goes back to
                    // normal flight once spLoopCounter exceeds 1.
                    case (int)AnimList._06_Fly_Fire:
                        cw.chrDir.Y = 0;
                        cw.chrPos += (cw.chrDir * 2.25f);
                        if (cw.spLoopCounter > 1)
                        {
                            if (cw.chrDir.X > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, false, true, false);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Fly_Normal, FlyAct, false, true, true);
                            }
                        }
                        break;
                    // Flight speed is a fixed 2.25 rather than walk speed, and zeroing Y keeps the
                    // pass level at the chosen height.
                    case (int)AnimList._05_Fly_Normal:
                        cw.chrDir.Y = 0;
                        cw.chrPos += (cw.chrDir * 2.25f);
                        if ((cw.chrDir.X > 0) && (cw.chrPos.X > 512 * 1.5f))   //範囲外に来た？
                        {
                            fw->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                        }
                        else if ((cw.chrDir.X < 0) && (cw.chrPos.X < 512 * -0.5f))   //範囲外に来た？
                        {
                            fw->WaitTimer = 100;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Stand);
                        }

                        // Exactly one fire ball per flight: heading right it fires once X passes
                        // 102, and heading left once X drops below 410.
                        if ((cw.chrDir.X > 0) && (cw.chrPos.X > 102) && (!fw->FireBallShot)) 
                        {
                            fw->FireBallShot = true;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Fly_Fire, FlyAct, false, true, false);
                            CharWork CWork = CWManager.GetWork();
                            if (CWork != null)
                            {
                                Vector2 FBallPos = Vector2.Zero;
                                // The ball starts 128 units ahead of the dragon and 58 units above
                                // it. Its Y direction gets +0.3, which angles the shot downward on
                                // screen.
                                FBallPos.X = cw.chrPos.X + 128 * cw.chrDir.X;
                                FBallPos.Y = cw.chrPos.Y - 58;
                                Vector2 FBallDir = cw.chrDir;
                                FBallDir.Y += 0.3f;
                                EF_FireBall.Init(CWork);
                                EF_FireBall.SetParm(CWork, ref FBallPos, ref FBallDir, 5, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY,30, 1.0f, 10);
                            }

                        }
                        else if ((cw.chrDir.X < 0) && (cw.chrPos.X < 410)&&(!fw->FireBallShot))
                        {
                            fw->FireBallShot = true;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Fly_Fire, FlyAct, false, true, true);
                            CharWork CWork = CWManager.GetWork();
                            if (CWork != null)
                            {
                                Vector2 FBallPos = Vector2.Zero;
                                FBallPos.X = cw.chrPos.X + 128 * cw.chrDir.X;
                                FBallPos.Y = cw.chrPos.Y - 58;
                                Vector2 FBallDir = cw.chrDir;
                                FBallDir.Y += 0.3f;
                                EF_FireBall.Init(CWork);
                                EF_FireBall.SetParm(CWork, ref FBallPos, ref FBallDir, 5, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY,30, 1.0f, 10);
                            }

                        }
                        break;
                    case (int)AnimList._07_Dead:
                        // The Love_PublishLove(50) payout is made while the dead animation is on
                        // frame 2.
                        if (cw.spAnmFrame == 2)
                        {
                            GameManager.Love_PublishLove(50);
                        }
                        GameStick.SetVibrate(0);

                        if (cw.spLoopCounter > 0)
                        {
                            // After the death animation has looped once, the dragon is removed
                            // from the monster registry.
                            GameManager.MON_unRegistMonster(cw);
                        }
                        break;
                }
                // Clears any pending damage value, whatever its sign, before the next update.
                cw.Prm_GetDmg_Point = 0;

            }
        }

        /// <summary>
        /// Only repositions the dragon, overriding the start position Init set.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }



    }
}
