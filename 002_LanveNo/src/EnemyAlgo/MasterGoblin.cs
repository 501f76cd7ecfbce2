/*
 * Runs the master goblin boss. It leaps onto the field, then after each standing pause picks one
 * action: throwing goblins, pounding the ground to launch a crusher at the catapult, breathing
 * fireballs, leaping to the other half of the field, or stepping toward the nearest player. Update
 * is a state machine keyed on spAnmNum. Three attack cooldowns count down every frame except
 * during DEAD, and they are spent only when the STAND wait ends. Jumps and walks share SetNextPos,
 * which stores a start point, a target, a unit direction and a length for the JUMP and WALK states
 * to use up. Calc_Damage subtracts HP, starts the black and white flicker, and switches to DEAD
 * when HP runs out.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public partial class MasterGoblin : MonsterBase  
    {
        // 静的に確保するワークの構造体
        struct FBW
        {
            public int DamagePoint;
            /// <summary>
            /// Frames of hit flicker left. Calc_Damage sets it on every hit.
            /// </summary>
            public int FlashTimer;
            public bool isRightWay; 

            /// <summary>
            /// Pixels per frame along the jump line. It is set from WalkSpeed when a jump starts.
            /// </summary>
            public float JumpSpeed;

            /// <summary>
            /// Straight distance from LastPos to NextPos. Walking counts it down, and jumping uses
            /// it for progress and arc height.
            /// </summary>
            public float Length;
            public Vector2 WayVec;

            public Vector2 LastPos;
            public Vector2 NextPos;

            /// <summary>
            /// Position on the straight line, without the jump arc. chrPos is derived from it each
            /// frame.
            /// </summary>
            public Vector2 CrntPos;

            /// <summary>
            /// Cooldown timers for the throw, the crusher and the flame. Update lowers them each
            /// frame and resets each one when its action starts.
            /// </summary>
            public int GobShoot_Timer;
            public int CtpltCrsh_Timer;
            public int BigFlame_Timer;
            public int WaitTimer;
            /// <summary>
            /// Starts at FIRE_DAMAGECOUNT (-8) and rises once per damaging frame during the flame.
            /// Reaching 0 makes the boss stagger.
            /// </summary>
            public int Fire_DamageCount;

            
            /// <summary>
            /// Unit direction from the mouth to the player, fixed when the flame starts, so the
            /// fireballs do not track the player.
            /// </summary>
            public Vector2 FireWay;
            /// <summary>
            /// Catapult position captured when the stomp starts. The crusher is launched toward
            /// this point even if the catapult is gone by then.
            /// </summary>
            public Vector2 CatPos; // スタンプした位置       
        }


        //------------------------------------ 定数
        private static Random rnd = new Random();

        /// <summary>
        /// Static collision setups: a square hurtbox for standing, the same hurtbox plus a ground
        /// attack for stomping and landing, and a wide attack for the death.
        /// </summary>
        private static Act StandACT = new Act();
        private static Act StumpACT = new Act();
        private static Act DeadACT = new Act();  

        /// <summary>
        /// Calc_Damage uses the literal 5 for DEAD, so this order has to stay as it is.
        /// </summary>
        private enum AnimList
        {
            STAND,
            JUMP_READY,
            JUMP,
            LANDING,
            ATTACK1,
            DEAD,
            ATTACK2_ST,
            ATTACK2_LP,
            ATTACK2_ED,
            DAMAGE,
            WALK1,
            WALK2,
            WALK3,
            ATTACK3,
            MAX
        }
        
        /// <summary>
        /// Cooldowns in frames. Init gives the first crusher only 400, and later crushers wait 800.
        /// </summary>
        private const int CTPLT_CRSHR_WAITTIME = 800;
        private const int BIGFLAME_WAITTIME = 300;
        private static int GOBSHOOT_WAITTIMER = 400;
        /// <summary>
        /// Length of one walking step, in pixels.
        /// </summary>
        private const float WALK_LENGTH = 24.0f;
        
        // ゴブリムの口の位置
        private static Vector2 MOUTH_OFFSET = new Vector2(16f, -30f);

        /// <summary>
        /// Eight damaging frames during the flame bring the counter from -8 to 0 and trigger the
        /// stagger.
        /// </summary>
        private const int FIRE_DAMAGECOUNT = -8;

        //------------------------------------

        //---------------------------------------------------
        //
        public static unsafe bool Init( CharWork cw )
        {
            cw.Init(Main.CHAR_KIND.ENE_MASTER_GOBLIN);

            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)lpFreeBuffer;
                fbw->WaitTimer = 0;
                fbw->DamagePoint = 0;
                fbw->isRightWay = true;

                //
                fbw->LastPos = new Vector2(60, -100);
                // The entry jump goes from above the field down to (60, 80). WayVec is (0, 180),
                // so Length is 180 and the unit direction is (0, 1).
                fbw->NextPos = new Vector2(60,  80);

                fbw->WayVec = fbw->NextPos - fbw->LastPos;
                fbw->Length = fbw->WayVec.Length();

                fbw->WayVec.Normalize();

                // CrntPos and chrPos both start at the jump origin. The JUMP state moves CrntPos
                // and then derives chrPos from it.
                fbw->CrntPos = fbw->LastPos;
                cw.chrPos = fbw->LastPos;


                fbw->GobShoot_Timer = GOBSHOOT_WAITTIMER;
                // The first crusher is allowed after 400 frames. Later ones use
                // CTPLT_CRSHR_WAITTIME.
                fbw->CtpltCrsh_Timer = 400;
                fbw->BigFlame_Timer = BIGFLAME_WAITTIME;
                fbw->FlashTimer = 0;
                fbw->Fire_DamageCount = FIRE_DAMAGECOUNT;;



                
                {
                    // 通常のダメージ判定
                    StandACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
                    StandACT.DmgCol_SizeHeight = 60;
                    StandACT.DmgCol_Size = 110;
                    StandACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
                    StandACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;
                    
                    // 地面を叩いた時の判定
                    StumpACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
                    StumpACT.DmgCol_SizeHeight = 60;
                    StumpACT.DmgCol_Size = 110;
                    StumpACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
                    StumpACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                    // The stomp attack covers frames up to 12, does 5 damage and has level 10.
                    // StumpACT is bound to both LANDING and ATTACK1.
                    StumpACT.AtkCol_HasAtkCol = true;
                    StumpACT.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
                    StumpACT.AtkCol_SizeHeight = 32;
                    StumpACT.AtkCol_Size = 80;
                    StumpACT.AtkCol_Pos_OTHER = new Vector2(0f, 0f);
                    StumpACT.AtkCol_Prop = Act.COL_GROUP.ENEMY;
                    StumpACT.AtkCol_EndFrame = 12;
                    StumpACT.AtkCol_KnockBack =  0.75f;
                    StumpACT.AtkCol_Lv = 10;
                    StumpACT.AtkCol_Damage = 5;


    
                    // デッド用のフラッシュ後の攻撃判定
                    DeadACT.AtkCol_HasAtkCol = true;
                    // The death blast is 32*40 = 1280 wide, lands on frames 1 to 3 for 100 damage,
                    // targets PL_FLYING and has no hurtbox.
                    DeadACT.AtkCol_Prop = Act.COL_GROUP.PL_FLYING;
                    DeadACT.AtkCol_Size = 32*40;
                    DeadACT.AtkCol_StartFrame = 1;
                    DeadACT.AtkCol_EndFrame = 3;
                    DeadACT.AtkCol_Damage = 100;
                    DeadACT.DmgCol_HasDmgCol = false;
                }


                // Starting in JUMP_READY means the first loop launches the entry jump along the
                // path set above.
                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList.JUMP_READY, null );
                cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始

                cw.chrWay = CharWork.CharWay.OTHER;       // 左右逆転しない

                // Unlike the regular goblin, this boss is grouped as OBJECT.
                cw.CW_Group = CharWork.CW_GROUP.OBJECT;

                // エネミーパラメータより
                cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MaxHP[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                // Max HP is the table value times the multiplayer factor for PL_Count-1, cut to
                // int, and the boss starts full.
                cw.Prm_HP = cw.Prm_MaxHP;  

                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].BaseAtk[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
                cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.MASTER_GOBLIN].BaseDef[Main.GAME_Difficulty];

                cw.Prm_FireRegist = 0.35f;
            }

            return true;
        }


        //---------------------------------------------------
        //
        public static void SetParm( CharWork cw, ref Vector2 Pos )
        {
            cw.chrPos = Pos;
        }


        //---------------------------------------------------
        //
        private static unsafe void Update( Main main, CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // The animation advances first, so spLoopCounter and spAnmFrame below reflect this
                // frame.
                CWManager.Anm_UpdateAnimation(cw, 1);

                // 炎を吐いている間に殴られた回数
                if ((cw.Prm_GetDmg_Point > 0) && (cw.spAnmNum == (int)AnimList.ATTACK2_ST || cw.spAnmNum == (int)AnimList.ATTACK2_LP))
                {
                    // This must be counted before Calc_Damage, because Calc_Damage clears
                    // Prm_GetDmg_Point.
                    fbw->Fire_DamageCount++;
                }

                Calc_Damage(cw);

                if (fbw->FlashTimer > 0)
                {
                    fbw->FlashTimer--;
                    // Odd frames draw black and even frames draw white, giving a flicker.
                    if ((fbw->FlashTimer & 1) == 1)
                    {
                        cw.color = Color.Black;
                    }
                    else
                    {
                        cw.color = Color.White;
                    }
                }

                if (cw.spAnmNum != (int)AnimList.DEAD)
                {
                    // The cooldowns also run during jumps, walks and attacks, so an action can be
                    // ready the moment STAND's wait ends.
                    fbw->GobShoot_Timer--;
                    fbw->CtpltCrsh_Timer--;
                    fbw->BigFlame_Timer--;
                }

                switch (cw.spAnmNum)
                {
                    case (int)AnimList.STAND:
                        // STAND waits 30 to 49 frames, the range SetStand sets, before choosing an
                        // action.
                        fbw->WaitTimer--;
                        if (fbw->WaitTimer < 0)
                        {
                            Vector2 PlPos;
                            GameManager.PL_GetNearestPlayerPos(out PlPos, ref cw.chrPos);
                            // Faces the nearest player. The crusher and the leap branches below
                            // may change the facing.
                            fbw->isRightWay = (PlPos.X > cw.chrPos.X);

                            CharWork Cat = CWManager.BAR_GetBarricadeCW(CWManager.BAR_TYPE.CATAPULT);

                            // Actions are tried in order: throw, crusher, flame, then a 1-in-3
                            // leap, and a single step otherwise. Only one is started per pause.
                            if (fbw->GobShoot_Timer < 0)
                            {
                                // ゴブリムを投げる
                                fbw->GobShoot_Timer = GOBSHOOT_WAITTIMER;
                                // The throw happens when ATTACK3 finishes its loop.
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK3, StandACT, true, true, fbw->isRightWay);
                            }
                            else if ((fbw->CtpltCrsh_Timer < 0) && (Cat != null))
                            {
                                // 地面を叩いてカタパルトへクラッシャー弾
                                fbw->CtpltCrsh_Timer = CTPLT_CRSHR_WAITTIME;
                                fbw->CatPos = Cat.chrPos;
                                fbw->isRightWay = (Cat.chrPos.X > cw.chrPos.X);
                                // Starts the stomp's screen shake as soon as the action begins.
                                Main.GAME_EARTHQUAKE = 0.5f;
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK1, StumpACT, true, true, fbw->isRightWay);
                            }
                            else if (fbw->BigFlame_Timer < 0)
                            {
                                // 炎を吐く
                                fbw->BigFlame_Timer = BIGFLAME_WAITTIME;
                                // The stagger counter is reset to -8 for this flame.
                                fbw->Fire_DamageCount = FIRE_DAMAGECOUNT;
                                // Aims from the current mouth position, which depends on
                                // isRightWay, at the player's position at this moment.
                                fbw->FireWay = PlPos - GetMouthPos(cw, fbw);
                                fbw->FireWay.Normalize();
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK2_ST, StandACT, true, true, fbw->isRightWay);
                            }
                            else if (rnd.Next(3) == 0)
                            {
                                // 反対側へ飛び移る
                                if (cw.chrPos.X < 256f)
                                {
                                    // Random.Next excludes its upper bound, so the landing spot is
                                    // x 352 to 452 and y 80 to 288 on the right half.
                                    SetNextPos(cw, fbw, new Vector2(rnd.Next(352, 453), rnd.Next(80, 289)));
                                }
                                else
                                {
                                    // Leaps to the left half, x 60 to 160, over the same y range.
                                    SetNextPos(cw, fbw, new Vector2(rnd.Next(60, 161), rnd.Next(80, 289)));
                                }
                                fbw->isRightWay = (fbw->NextPos.X > cw.chrPos.X);
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY, StandACT, true, true, fbw->isRightWay);
                            }
                            else
                            {
                                // 一歩プレイヤーの方へ（WALK1:下 WALK2:横 WALK3:上）
                                Vector2 Way = PlPos - cw.chrPos;
                                Vector2 Next = cw.chrPos;
                                AnimList Walk;
                                // Steps along the larger axis. If the player is at offset (-100,
                                // 30), X wins, the step goes 24 pixels left and WALK2 plays.
                                if (Math.Abs(Way.X) > Math.Abs(Way.Y))
                                {
                                    Next.X += (Way.X > 0) ? WALK_LENGTH : -WALK_LENGTH;
                                    Walk = AnimList.WALK2;
                                }
                                else if (Way.Y > 0)
                                {
                                    Next.Y += WALK_LENGTH;
                                    Walk = AnimList.WALK1;
                                }
                                else
                                {
                                    Next.Y -= WALK_LENGTH;
                                    Walk = AnimList.WALK3;
                                }
                                // Clamping keeps steps inside the same area as the leaps. A
                                // clamped step can be shorter than 24 or even zero, and WALK then
                                // snaps once Length is 0 or less.
                                Next.X = MathHelper.Clamp(Next.X, 60f, 452f);
                                Next.Y = MathHelper.Clamp(Next.Y, 80f, 288f);
                                SetNextPos(cw, fbw, Next);
                                SoundManager.PlaySE(SoundManager.SEList.SE13_BossWalk, 2, 1);
                                CWManager.Anm_SetAnim_EFF(cw, (int)Walk, StandACT, true, true, fbw->isRightWay);
                            }
                        }
                        break;

                    case (int)AnimList.JUMP_READY:
                        if (cw.spLoopCounter > 0)
                        {
                            // Jump speed scales with the table walk speed, and is fixed for the
                            // whole jump.
                            fbw->JumpSpeed = 4.75f * cw.Prm_WalkSpeed;
                            SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2, 1);
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP, null, true, true, fbw->isRightWay);
                            // Draws above other characters while airborne. Landing restores the
                            // ENEMY layer.
                            cw.chrDrawLayer = (int)Main.CHAR_DRAWORDER.HIGHER_OVER;
                        }
                        break;

                    case (int)AnimList.JUMP:
                        {
                            // Moves along the straight line first. The arc is added only to
                            // chrPos, so CrntPos stays on the line.
                            fbw->CrntPos += fbw->WayVec * fbw->JumpSpeed;
                            cw.chrPos = fbw->CrntPos;
                            float RestLen = (fbw->NextPos - fbw->CrntPos).Length();

                            // Par goes from 0 to 1 along the path, and the +0.001 avoids dividing
                            // by zero on a zero-length jump.
                            float Par = (fbw->Length - RestLen) / (fbw->Length + 0.001f);
                            // The arc height is sin(-π·Par)·Length/2, so the peak is Length/2
                            // above the line at Par 0.5. For the 180-pixel entry jump, that is 90
                            // pixels up at the midpoint.
                            cw.chrPos.Y += (float)Math.Sin(Par * -Math.PI) * fbw->Length * 0.5f;

                            // Lands once less than one step is left, snapping onto NextPos so the
                            // boss never overshoots.
                            if (RestLen < fbw->JumpSpeed)
                            {
                                // 着地の衝撃
                                cw.chrPos = fbw->CrntPos = fbw->NextPos;
                                cw.chrDrawLayer = (int)Main.CHAR_DRAWORDER.ENEMY;
                                Main.GAME_EARTHQUAKE = 0.5f;
                                SoundManager.PlaySE(SoundManager.SEList.SE13_BossWalk, 2, 1);
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.LANDING, StumpACT, true, true, fbw->isRightWay);
                            }
                        }
                        break;

                    case (int)AnimList.WALK1:
                    case (int)AnimList.WALK2:
                    case (int)AnimList.WALK3:
                        // The remaining distance is counted down by speed instead of measured, and
                        // the boss snaps onto NextPos when it runs out.
                        fbw->Length -= cw.Prm_WalkSpeed;
                        if (fbw->Length <= 0)
                        {
                            cw.chrPos = fbw->CrntPos = fbw->NextPos;
                            SetStand(cw, fbw);
                        }
                        else
                        {
                            fbw->CrntPos += fbw->WayVec * cw.Prm_WalkSpeed;
                            cw.chrPos = fbw->CrntPos;
                        }
                        break;

                    case (int)AnimList.ATTACK1:
                        if (cw.spLoopCounter > 0)
                        {
                            // The crusher appears only if a free work exists. The boss returns to
                            // STAND either way.
                            CharWork Crusher = CWManager.GetWork();
                            if (Crusher != null)
                            {
                                Ctplt_Crusher.Init(Crusher);
                                Ctplt_Crusher.SetParm(Crusher, ref cw.chrPos, ref fbw->CatPos);
                            }
                            SetStand(cw, fbw);
                        }
                        break;

                    case (int)AnimList.ATTACK2_ST:
                    case (int)AnimList.ATTACK2_LP:
                        // A stagger takes priority over both flame phases, so enough hits can
                        // interrupt even the wind-up.
                        if (fbw->Fire_DamageCount >= 0)
                        {
                            // 殴られすぎて怯む
                            fbw->Fire_DamageCount = FIRE_DAMAGECOUNT;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE, StandACT, true, true, fbw->isRightWay);
                        }
                        else if (cw.spAnmNum == (int)AnimList.ATTACK2_ST)
                        {
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK2_LP, StandACT, true, true, fbw->isRightWay);
                            }
                        }
                        else
                        {
                            // Fireballs are emitted on animation frames that are multiples of 12,
                            // from the current mouth position, at speed 4 along FireWay.
                            if (cw.spAnmFrame % 12 == 0)
                            {
                                CharWork Fire = CWManager.GetWork();
                                if (Fire != null)
                                {
                                    Vector2 Mouth = GetMouthPos(cw, fbw);
                                    EF_FireBall.Init(Fire);
                                    EF_FireBall.SetParm(Fire, ref Mouth, ref fbw->FireWay, 4.0f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY);
                                }
                            }
                            if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK2_ED, StandACT, true, true, fbw->isRightWay);
                            }
                        }
                        break;

                    case (int)AnimList.ATTACK3:
                        if (cw.spLoopCounter > 0)
                        {
                            // 子分のゴブリムを戦場へ投げ込む
                            for (int i = 0; i < 3; i++)
                            {
                                // Stops at the first failed allocation, so fewer than three
                                // goblins may be thrown.
                                CharWork Gob = CWManager.GetWork();
                                if (Gob == null)
                                {
                                    break;
                                }
                                Main.CHAR_KIND Kind = Main.CHAR_KIND.ENE_GOBLIN2;
                                // r runs from 0 to 5. A 4 throws a CF goblin, a 5 throws a GD
                                // goblin, and 0 to 3 throw a plain one, 4 times in 6.
                                int r = rnd.Next(6);
                                if (r == 4)
                                {
                                    Kind = Main.CHAR_KIND.ENE_GOBLIN2_CF;
                                }
                                else if (r == 5)
                                {
                                    Kind = Main.CHAR_KIND.ENE_GOBLIN2_GD;
                                }
                                Vector2 Mouth = GetMouthPos(cw, fbw);
                                // The landing tile is a multiple of 32, x 32 to 448 and y 32 to
                                // 288.
                                Vector2 Target = new Vector2(rnd.Next(1, 15) * 32, rnd.Next(1, 10) * 32);
                                MonsterShoot.SetPerm(Gob, ref Mouth, ref Target, Kind);
                                // Tags each thrown goblin as a child of the last boss, the group
                                // that CWManager.BlowLastBossChild is named for.
                                Gob.CW_Group = CharWork.CW_GROUP.LASTBOSS_CHILD;
                            }
                            SetStand(cw, fbw);
                        }
                        break;

                    case (int)AnimList.LANDING:
                    case (int)AnimList.ATTACK2_ED:
                    case (int)AnimList.DAMAGE:
                        if (cw.spLoopCounter > 0)
                        {
                            SetStand(cw, fbw);
                        }
                        break;

                    case (int)AnimList.DEAD:
                        // Frame 0 of DEAD triggers the child blow-out and the love reward of 50.
                        if (cw.spAnmFrame == 0)
                        {
                            // 倒れた瞬間、子分も吹き飛ぶ
                            CWManager.BlowLastBossChild();
                            GameManager.Love_PublishLove(50);
                        }
                        if (cw.spLoopCounter > 0)
                        {
                            // The boss is unregistered only after the death animation has played
                            // through.
                            GameManager.MON_unRegistMonster(cw);
                        }
                        break;
                }

                // Cleared here as well, so no hit carries over into the next frame.
                cw.Prm_GetDmg_Point = 0;
            }
        }


        //---------------------------------------------------
        //  次の移動先（跳ぶ・歩く）
        private static unsafe void SetNextPos( CharWork cw, FBW* fbw, Vector2 NextPos )
        {
            // The new leg starts from where the boss stands now. Both LastPos and CrntPos are
            // reset, so the JUMP progress starts from 0.
            fbw->LastPos = fbw->CrntPos = cw.chrPos;
            fbw->NextPos = NextPos;

            fbw->WayVec = fbw->NextPos - fbw->LastPos;
            fbw->Length = fbw->WayVec.Length();
            fbw->WayVec.Normalize();
        }

        //---------------------------------------------------
        //
        private static unsafe void SetStand( CharWork cw, FBW* fbw )
        {
            // Pause before the next action: 30 to 49 frames.
            fbw->WaitTimer = rnd.Next(20) + 30;
            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STAND, StandACT, true, true, fbw->isRightWay);
        }

        //---------------------------------------------------
        //  口の位置（左向きなら左右反転）
        private static unsafe Vector2 GetMouthPos( CharWork cw, FBW* fbw )
        {
            // The offset is for facing right and is mirrored on X when facing left. At chrPos
            // (200, 150) the mouth is at (216, 120) facing right and (184, 120) facing left.
            Vector2 Mouth = cw.chrPos + MOUTH_OFFSET;
            if (!fbw->isRightWay)
            {
                Mouth.X -= MOUTH_OFFSET.X * 2;
            }
            return Mouth;
        }



        //---------------------------------------------------
        //
        protected static unsafe void Calc_Damage( CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // Called before the state switch in Update, so a killing hit can replace whatever
                // action was running.
                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;

                    // Every hit restarts the flicker from BOSS_FLASHTIME.
                    fbw->FlashTimer = Main.BOSS_FLASHTIME;

                    // On death, the literal 5 passed to Anm_SetAnim_EFF below is AnimList.DEAD,
                    // paired with the wide DeadACT blast.
                    if (cw.Prm_HP <= 0)
                    {
                        // コンボAdd
                        if ((cw.Prm_GetDmg_LastAttackerCW != null) && (cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead))
                        {
                            // When the last attacker maps to a player, that player becomes
                            // OwnerCW, crediting the kill. This is skipped once the current act is
                            // already Dead.
                            CharWork pcw = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (pcw != null)
                            {
                                cw.OwnerCW = pcw;
                            }
                        }

                        // DEAD
                        CWManager.Anm_SetAnim_EFF(cw, 5, DeadACT);

                        // コンボAdd
                        GameManager.Combo_Add(ref cw.chrPos);
                        
                        SoundManager.PlaySE(SoundManager.SEList.SE15_BossDead, 9, 9);
                        // Stops the flicker at once, so the dead boss keeps its current color.
                        fbw->FlashTimer = 0;
                    }

                    // The damage is cleared before the hit stop is applied. The hit stop runs on
                    // every damaging hit, fatal or not.
                    cw.Prm_GetDmg_Point = 0;

                    // 効果HitStop
                    CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }
    }
}
