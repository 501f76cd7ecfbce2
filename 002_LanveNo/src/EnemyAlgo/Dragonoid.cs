/*
 * Runs a monster that hops between six fixed standing points, either dashing or arcing through the
 * air, and strikes on landing or, from the middle points, swings to launch a ground bomb. Init
 * lays the FBW state record over the CharWork's free buffer, fills the shared static Act collision
 * settings, scales stats by difficulty and player count, and registers Update. Each frame, Update
 * plays the animation, adds incoming damage to a running tally, applies it through Calc_Damage,
 * then advances a state machine keyed on the current animation number. Most states move on once
 * their animation has looped, and Calc_Damage can switch to DEAD or DAMAGE before the state switch
 * runs in the same frame.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public class Dragonoid : MonsterBase
    {
        /// <summary>
        /// One Random shared by every instance makes all the rolls: attack or not, wait length,
        /// next standing point, and staying to swing.
        /// </summary>
        static Random rnd = new Random();
        /// <summary>
        /// These Act records are static, so every Dragonoid shares them, and each Init call
        /// rewrites them with the same values.
        /// </summary>
        static Act StandACT = new Act();
        static Act AttackACT = new Act();
        static Act DashACT=new Act();

        /// <summary>
        /// The enum order must match Points, because the value cast to int is the index into
        /// Points; e.g. MID_R = 3 selects (436, 220).
        /// </summary>
        private enum StndPos
        {
            TOP_L,
            TOP_R,
            MID_L,
            MID_R,
            BTM_L,
            BTM_R
        }
        /// <summary>
        /// The left and right entries of each row mirror about X = 256 (126 + 386 = 512, 76 + 436 =
        /// 512), which is the same X that Update uses to turn the monster toward the centre.
        /// </summary>
        private static Vector2[] Points = {
                new Vector2(126, 120),
                new Vector2(386, 120),
                new Vector2(76, 220),
                new Vector2(436, 220),
                new Vector2(126, 320),
                new Vector2(386, 320) };

        /// <summary>
        /// Per-instance state that is never allocated by itself: Init and Update cast the pinned
        /// cw.arrayFreeBuffer to FBW*, so the struct has to fit inside that buffer.
        /// </summary>
        private struct FBW
        {
            /// <summary>
            /// Rolled in STAND and used when a jump lands: true sends the landing to ATTACK instead
            /// of LANDING.
            /// </summary>
            public Boolean isAttack;
            public Boolean isRightWay;
            /// <summary>
            /// Full distance from LastPos to NextPos at the start of a move; JUMP uses it to turn
            /// the remaining distance into progress and to size the arc.
            /// </summary>
            public float Length;
            public Vector2 LastPos;
            /// <summary>
            /// Position on the straight path. The arc is added only to chrPos.Y, so this path stays
            /// straight.
            /// </summary>
            public Vector2 CrntPos;
            public Vector2 NextPos;
            public Vector2 WayVec;
            public int FlashTimer;
            /// <summary>
            /// Damage summed since its last reset (entering a swing or leaving JUMP_READY); above
            /// DAMAGE_LIMIT it breaks a swing into DAMAGE.
            /// </summary>
            public int DamagePoint;
            public StndPos cPoint;
            /// <summary>
            /// Counted down in STAND; each expiry sets the length of the next STAND visit.
            /// </summary>
            public int WaitTimer;
            /// <summary>
            /// Keeps Love_PublishLove to a single call, because the DEAD case runs every frame
            /// until its animation loops.
            /// </summary>
            public Boolean wasLovePublish;
        }

        /// <summary>
        /// These values are the animation numbers given to Anm_SetAnim_EFF and read back through
        /// cw.spAnmNum, so Update's state machine is keyed on them.
        /// </summary>
        private enum AnimList
        {
            STAND = 0,
            JUMP_READY,
            JUMP,
            LANDING,
            ATTACK,
            DEAD,
            DASH,
            SWING_L,
            SWING_M,
            DAMAGE,
            STUN,
            MAX,
        }
        /// <summary>
        /// Frame of the swing animation that spawns the projectile; the test is an exact match on
        /// cw.spAnmFrame.
        /// </summary>
        private const int ENERGYBALL_SHOOTFRAME = 56;
        private const int GROUNDBOMB_SHOOTFRAME = 56;
        /// <summary>
        /// A damage tally above this interrupts a swing; the dash also uses it as its hit damage,
        /// through a byte cast (30 fits).
        /// </summary>
        private const int DAMAGE_LIMIT = 30;
        private const int ENEMY_PARAM_INDEX = (int)Main.EnemyAlgoKind.DRAGONOID;

        public unsafe static bool Init(CharWork cw)
        {
            // Pinning the managed array lets its memory be read as an FBW; the pointer is valid
            // only inside this block.
            fixed (UInt32* param = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)param;
                // Matches the chrPos set below, because the first JUMP_READY copies NextPos into
                // LastPos and starts the first move from (0, -100); with cPoint TOP_L, a first
                // pick of TOP_R becomes a dash.
                fbw->NextPos = new Vector2(0, -100);
                // The first STAND decrements this to -1 and so expires on its first frame.
                fbw->WaitTimer = 0;
                fbw->isAttack = false;
                fbw->isRightWay = false;
                fbw->cPoint = StndPos.TOP_L;
                fbw->wasLovePublish=false;
                fbw->FlashTimer=0;
            }

            //攻撃判定に使わないダメージ判定の設定
            StandACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            // StandACT has only a damage box, so the idle, landing, swing and stun states can be
            // hit but do not hurt players.
            StandACT.DmgCol_SizeHeight = 52;
            StandACT.DmgCol_Size = 96;
            StandACT.DmgCol_Pos_OTHER = new Vector2(0, -16);
            StandACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;
            //---------------------------
            AttackACT.AtkCol_HasAtkCol = true;
            // The strike box is 230 wide against the 96-wide damage box, so it reaches well past
            // the body, active from frame 6 to 16.
            AttackACT.AtkCol_StartFrame = 6;
            AttackACT.AtkCol_EndFrame = 16;
            AttackACT.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
            AttackACT.AtkCol_Damage = 40;
            AttackACT.AtkCol_Lv = 20;
            AttackACT.AtkCol_KnockBack = 4.5f;
            AttackACT.AtkCol_Size = 230;            //左右
            AttackACT.AtkCol_SizeHeight = 52;       //上下
            AttackACT.AtkCol_Pos_OTHER = new Vector2(0, -16);
            AttackACT.AtkCol_Prop = Act.COL_GROUP.ENEMY;

            //ダメージ判定の設定
            AttackACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            AttackACT.DmgCol_SizeHeight = 52;
            AttackACT.DmgCol_Size = 96;
            AttackACT.DmgCol_Pos_OTHER = new Vector2(0, -16);
            //キャラクターのSEの設定
            AttackACT.Snd_SoundKind = SoundManager.SEList.SE51_Drgnd_Attk;
            AttackACT.Snd_StartFrame = 2;
            AttackACT.Snd_StopPriority = 2;
            AttackACT.Snd_InterruptPriority = 1;

            //---------------------------
            DashACT.AtkCol_HasAtkCol = true;
            DashACT.AtkCol_StartFrame = -1;
            DashACT.AtkCol_EndFrame = -1;
            DashACT.AtkCol_Damage = (byte)DAMAGE_LIMIT;
            DashACT.AtkCol_Lv = 15;
            DashACT.AtkCol_KnockBack = 3.0f;
            DashACT.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
            DashACT.AtkCol_SizeHeight = 62;
            DashACT.AtkCol_Size = 128;            //左右
            DashACT.AtkCol_Prop = Act.COL_GROUP.ENEMY;

            //ダメージ判定の設定(HIT判定を出さない)
            DashACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
            DashACT.DmgCol_SizeHeight = 52;
            DashACT.DmgCol_Size = 96;
            DashACT.DmgCol_Prop = Act.COL_GROUP.ENEMY; //小さい判定は敵属性
            //---------------------------
            cw.Init(Main.CHAR_KIND.ENE_DRAGONOID);
            // Starting in JUMP_READY makes the first action, once that animation loops, a move
            // from off-screen onto a standing point.
            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY);
            cw.SetUpdateFunction(Update);
            cw.chrPos.X = 0;
            cw.chrPos.Y = -100;
            cw.chrWay = CharWork.CharWay.OTHER;
            cw.CW_Group = CharWork.CW_GROUP.MONSTER;

            // HP is the difficulty's base HP times a player-count factor indexed by PL_Count - 1,
            // so PL_Count must be at least 1; attack is scaled the same way below.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[ENEMY_PARAM_INDEX].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[ENEMY_PARAM_INDEX].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;

            // WalkSpeed multiplies both the jump step (4.75) and the dash step (12), so doubling
            // it halves the travel time.
            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                cw.Prm_WalkSpeed = Main.EnemyParms[ENEMY_PARAM_INDEX].WalkSpeed[Main.GAME_Difficulty] * 2.0f;
            else
                cw.Prm_WalkSpeed = Main.EnemyParms[ENEMY_PARAM_INDEX].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[ENEMY_PARAM_INDEX].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[ENEMY_PARAM_INDEX].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[ENEMY_PARAM_INDEX].BaseDef[Main.GAME_Difficulty];
            return true;
        }
        unsafe static void Update(Main main, CharWork cw)
        {
            fixed (UInt32* param = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)param;
                CWManager.Anm_UpdateAnimation(cw, 1);   //アニメ再生---------
                // Added before Calc_Damage, which zeroes Prm_GetDmg_Point; swapping these lines
                // would drop the hit from the tally.
                fbw->DamagePoint += cw.Prm_GetDmg_Point;
                Calc_Damage(cw); //ダメージを食らっているか,フラグチェックを行う

                // Alternates black and white each frame, ending on white because the last
                // decrement reaches 0, which is even; e.g. from 3 the colours are white, black,
                // white.
                if (fbw->FlashTimer > 0)
                {
                    fbw->FlashTimer--;
                    if ((fbw->FlashTimer & 1) == 1)
                        cw.color = Color.Black;
                    else
                        cw.color = Color.White;
                }

                switch (cw.spAnmNum)
                {
                    case (int)AnimList.STAND:
                        fbw->WaitTimer--;
                        if (fbw->WaitTimer < 0)
                        {
                            // There is a 1 in 3 chance that the next landing turns into an attack.
                            if (rnd.Next(3) == 0)
                                fbw->isAttack = true;
                            else
                                fbw->isAttack = false;
                            // In accelerated survival mode, 4 of 10 rolls give 70–79 and the rest
                            // 15–24; otherwise the wait is always 70–79.
                            if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                            {
                                if (rnd.Next(10) < 4)
                                    fbw->WaitTimer = rnd.Next(10) + 70;
                                else
                                    fbw->WaitTimer = rnd.Next(10) + 15;
                            }
                            else
                                fbw->WaitTimer = rnd.Next(10) + 70;
                            // Only a roll of 79 passes this test and becomes 89; short waits of
                            // 15–24 are unaffected.
                            if (fbw->WaitTimer > 78)
                                fbw->WaitTimer += 10;

                            // From a middle point the monster swings instead of moving; clearing
                            // the tally means only hits during the swing count toward
                            // DAMAGE_LIMIT.
                            if ((fbw->cPoint == StndPos.MID_L) || (fbw->cPoint == StndPos.MID_R))
                            {
                                fbw->DamagePoint = 0;
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_L,StandACT,true,true,fbw->isRightWay);
                            }
                            else
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY,StandACT,true,true,fbw->isRightWay);
                        }
                        break;
                    case (int)AnimList.JUMP_READY:
                        // spLoopCounter > 0 means the animation has played through at least once;
                        // each state below uses this to advance only after its animation ends.
                        if (cw.spLoopCounter > 0)
                        {
                            fbw->DamagePoint = 0;
							// The previous target becomes the start point, so each move begins
							// where the last one ended.
							fbw->LastPos=fbw->NextPos;
                            StndPos OldCpoint = fbw->cPoint;
                            Int32 Randam;
                            Boolean isFound = false;
                            // Draws indices until one differs from the current point. A repeated
                            // draw retries only while on a middle point; on a top or bottom point
                            // it leaves isFound false, and the fallback moves to the other side of
                            // the same row (at TOP_L, drawing 0 gives TOP_R).
                            do{
                            Randam = rnd.Next(Points.Length);
                            if (fbw->cPoint != (StndPos)Randam){
                                fbw->cPoint = (StndPos)Randam;
                                fbw->NextPos=Points[(int)fbw->cPoint];
                                isFound = true;
                                break;
                            }
                            }while ((fbw->cPoint == StndPos.MID_L)|| (fbw->cPoint == StndPos.MID_R));
                            if (!isFound)
                            {
                                if(fbw->cPoint==StndPos.TOP_L)
                                    fbw->cPoint=StndPos.TOP_R;
                                else if(fbw->cPoint==StndPos.TOP_R)
                                    fbw->cPoint=StndPos.TOP_L;
                                else if(fbw->cPoint==StndPos.BTM_L)
                                    fbw->cPoint=StndPos.BTM_R;
                                else if(fbw->cPoint==StndPos.BTM_R)
                                    fbw->cPoint=StndPos.BTM_L;
                                fbw->NextPos=Points[(int)fbw->cPoint];
                            }
                            // Length is taken before normalizing, so it keeps the full distance
                            // while WayVec becomes a unit direction.
                            fbw->WayVec = fbw->NextPos - fbw->LastPos;
							fbw->Length = fbw->WayVec.Length();
							fbw->WayVec.Normalize();
							fbw->CrntPos=fbw->LastPos;

							if(fbw->LastPos.X<fbw->NextPos.X)
								fbw->isRightWay=true;
							else
								fbw->isRightWay=false;

							// Crossing the same top or bottom row is a straight dash using
							// DashACT's hit box, and it always ends in ATTACK whatever isAttack
							// holds.
							if(((OldCpoint == StndPos.TOP_L)&&(fbw->cPoint == StndPos.TOP_R)) ||
							   ((OldCpoint == StndPos.TOP_R)&&(fbw->cPoint == StndPos.TOP_L)) ||
                               ((OldCpoint == StndPos.BTM_L)&&(fbw->cPoint == StndPos.BTM_R)) ||
							   ((OldCpoint == StndPos.BTM_R)&&(fbw->cPoint == StndPos.BTM_L))){
                                SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2, 1);
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DASH,DashACT,true,true,fbw->isRightWay);
                           }else if((OldCpoint == StndPos.MID_L)|| (OldCpoint == StndPos.MID_R)){
							    // From a middle point there is a 1 in 4 chance to stay: cPoint and
							    // NextPos go back to the old point and the swing starts without
							    // moving.
							    if(rnd.Next(4)==0){
									fbw->cPoint=OldCpoint;
									fbw->NextPos=Points[(int)fbw->cPoint];
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_L,StandACT,true,true,fbw->isRightWay);
								}
								else
								{
									SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2, 1);
									// Jumps pass null instead of an Act, and draw on layer 7 while
									// airborne; landing sets layer 5 again.
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP,null,true,true,fbw->isRightWay);
									cw.chrDrawLayer = 7;
								}
							}else{
                                SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2, 1);
							    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP,null,true,true,fbw->isRightWay);
							    cw.chrDrawLayer = 7;
							}
                        }
                        break;
                    case (int)AnimList.JUMP:
						// The step per frame is 4.75 × WalkSpeed along the unit direction.
						fbw->CrntPos+=fbw->WayVec * 4.75f * cw.Prm_WalkSpeed;
					    cw.chrPos=fbw->CrntPos;
						Vector2 NowPoss=fbw->NextPos-fbw->CrntPos;
						float NowL=NowPoss.Length();
						// Progress runs from 0 at the start to about 1 on arrival, and the 0.001
						// avoids dividing by zero; sin(-3.333 × progress) is negative for most of
						// the path, so for Length 200 at halfway the Y offset is about -0.995 ×
						// 100 ≈ -99.5.
						float NowCnt=(fbw->Length-NowL)/(fbw->Length+0.001f);
                        NowCnt = (float)Math.Sin((NowCnt* -3.333));
  					    
						cw.chrPos.Y+=NowCnt*fbw->Length*0.5f;
  					    // Arrival is within 7 units; snapping to NextPos removes the leftover arc
  					    // offset.
  					    if(NowL<7.0f){
					        cw.chrPos=fbw->NextPos;
					        cw.chrDrawLayer = 5;
						    Main.GAME_EARTHQUAKE = 0.5f;
							if(fbw->isAttack){
								// Faces the centre line X = 256 before striking, so the wide
								// strike sweeps toward the arena middle.
								if(cw.chrPos.X<256)
									fbw->isRightWay=true;
								else
									fbw->isRightWay=false;
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK,AttackACT,true,true,fbw->isRightWay);
							}else{
							    SoundManager.PlaySE(SoundManager.SEList.SE13_BossWalk, 2, 1);
							    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.LANDING,StandACT,true,true,fbw->isRightWay);
						    }
					    }
					    break;
                   case (int)AnimList.LANDING:
                        // After landing, the monster turns toward the centre and goes back to
                        // STAND.
                        if (cw.spLoopCounter > 0)
                        {
							if(cw.chrPos.X<256)
								fbw->isRightWay=true;
							else
								fbw->isRightWay=false;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STAND,StandACT,true,true,fbw->isRightWay);
                        }
                        break;
                   case (int)AnimList.ATTACK:
                        if (cw.spLoopCounter > 0)
                        {
							if(cw.chrPos.X<256)
								fbw->isRightWay=true;
							else
								fbw->isRightWay=false;
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STAND,StandACT,true,true,fbw->isRightWay);
                        }
                        break;
                   case (int)AnimList.DEAD:
                        if (!fbw->wasLovePublish)
                        {
                            fbw->wasLovePublish = true;

                            GameManager.Love_PublishLove(7);
                        }
                        // The work is unregistered only after the death animation has played
                        // through.
                        if (cw.spLoopCounter > 0)
                            GameManager.MON_unRegistMonster(cw);
                        break;
					case (int)AnimList.DASH:
						// The dash has no arc; each frame it steps 12 × WalkSpeed in a straight
						// line.
						fbw->CrntPos+=fbw->WayVec * 12.0f * cw.Prm_WalkSpeed;
					    cw.chrPos=fbw->CrntPos;
						Vector2 NowPoss2=fbw->NextPos-fbw->CrntPos;
						float NowL2=NowPoss2.Length();
  					    // Arrival uses one step plus 12 as the margin; with WalkSpeed 1, anything
  					    // within 24 units snaps to NextPos.
  					    if(NowL2<=12.0f * cw.Prm_WalkSpeed + 12.0f){
					        cw.chrPos=fbw->NextPos;
					        cw.chrDrawLayer = 5;
    							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK,AttackACT,true,true,fbw->isRightWay);
					    }
                        break;
                    case (int)AnimList.SWING_L:
                        if (cw.spAnmFrame == GROUNDBOMB_SHOOTFRAME)
                        {
                            CharWork NewCW = CWManager.GetWork();
                            // If no CharWork is returned, no bomb spawns and the swing carries on.
                            if (NewCW != null)
                            {
                                Vector2 ToPos;
                                GameManager.PL_GetNearestPlayerPosWithoutPrincess(out ToPos, ref cw.chrPos);
                                // A (0, 0) result passes the fixed (256, 176) as ToPos; otherwise
                                // ToPos is the offset from the monster to that player, not an
                                // absolute position.
                                if ((ToPos.X == 0) && (ToPos.Y == 0))
                                {
                                    ToPos.X = 256.0f;
                                    ToPos.Y = 176.0f;
                                }
                                else
                                {
                                    ToPos -= cw.chrPos;
                                }

                                EF_GrndBomb.Init(NewCW);
                                EF_GrndBomb.SetParm(NewCW, ref cw.chrPos, ref ToPos);
                            }
                        }
                        if (cw.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STUN,StandACT,true,true,fbw->isRightWay);
                        }
                        // This is checked after the loop test, so a large tally on the last frame
                        // replaces the STUN switch with DAMAGE.
                        if (fbw->DamagePoint > DAMAGE_LIMIT)
                        {
                            fbw->DamagePoint = 0;

                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE, null, true, true, fbw->isRightWay);
                        }
                        break;
                    case (int)AnimList.SWING_M:
                        if (cw.spAnmFrame == ENERGYBALL_SHOOTFRAME)
                        {
                            CharWork NewCW = CWManager.GetWork();
                            if (NewCW != null)
                            {
                                // Here ToPos is an absolute position, the chrPos of the player
                                // work at index 4, unlike SWING_L's offset.
                                CharWork tCW = GameManager.PL_GetCW_byIndex(4);
                                Vector2 ToPos = tCW.chrPos;
                                EF_EnergyBall.Init(NewCW);
                                EF_EnergyBall.SetParm(NewCW, ref cw.chrPos, ref ToPos);
                            }
                        }
                        if (cw.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STUN,StandACT,true,true,fbw->isRightWay);
                        }
                        if (fbw->DamagePoint > DAMAGE_LIMIT)
                        {
                            fbw->DamagePoint = 0;

                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE, null, true, true, fbw->isRightWay);
                        }
                        break;
                    case (int)AnimList.DAMAGE:
                        // DAMAGE and STUN both return to JUMP_READY, so after a swing, interrupted
                        // or not, a new point is picked.
                        if (cw.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY,StandACT,true,true,fbw->isRightWay);
                        }
                        break;
                    case (int)AnimList.STUN:
                        if (cw.spLoopCounter > 0)
                        {
                            CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY,StandACT,true,true,fbw->isRightWay);
                        }
                        break;
                }
				//ダメージはその都度クリアする
				cw.Prm_GetDmg_Point=0;
            }
        }
        /// <summary>
        /// Only chrPos changes; the first jump starts from FBW.NextPos, not from this position.
        /// </summary>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

        /// <summary>
        /// ダメージ処理
        /// </summary>
        protected unsafe static void Calc_Damage(CharWork cw)
        {
            fixed (UInt32* param = cw.arrayFreeBuffer)
            {
                FBW* fbw = (FBW*)param;

                // Runs only on frames with new damage, so frames without a hit leave HP, flash and
                // hit stop alone.
                if (cw.Prm_GetDmg_Point > 0)
                {
                    cw.Prm_HP -= cw.Prm_GetDmg_Point;
                    // Each hit restarts the flash from its full length.
                    fbw->FlashTimer=Main.BOSS_FLASHTIME;
                    if (cw.Prm_HP <= 0)
                    {
                        //殺したプレイヤーのIDを残す処理
                        if (cw.Prm_GetDmg_LastAttackerCW != null)
                        {
                            // OwnerCW changes only when the attacker's CW_ID resolves to a work.
                            CharWork tCW = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
                            if (tCW != null)
                                cw.OwnerCW = tCW;
                        }


                        // Because DEAD is set here, Update's switch handles DEAD in the same
                        // frame.
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DEAD);
                        //コンボカウントの追加
                        GameManager.Combo_Add(ref cw.chrPos);

                        SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead, 3, 3);
                        // Stops the flash; cw.color keeps whichever colour was last set.
                        fbw->FlashTimer=0;
                    }
                    // Cleared before the STUN check, so the nested call below finds no damage and
                    // returns without further effect.
                    cw.Prm_GetDmg_Point = 0;
                    // A hit while stunned switches to DAMAGE; a killing blow has already set DEAD,
                    // so it skips this branch.
                    if (cw.spAnmNum == (int)AnimList.STUN)
                    {
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE,null,true,true,fbw->isRightWay);
                        Calc_Damage(cw);
                    }
                    // Every damaging hit also freezes the monster for Main.GAME_HIT_STOP_8FRAME.
                    CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
                }
            }
        }
    }
}
