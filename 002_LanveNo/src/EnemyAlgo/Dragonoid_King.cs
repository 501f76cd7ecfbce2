/*
 * Runs the dragonoid king boss as a state machine keyed on its current animation number. The boss
 * hops, dashes or swings between six fixed stand points. The Act objects that define its
 * collisions are static, shared by every instance, and rebuilt on each Init. Per-boss movement
 * state lives in the free buffer through the FBW struct. Each Update first adds this frame's
 * damage to a swing-interrupt tally and applies damage and flashing in Calc_Damage. It then
 * advances the current state and finally clears the pending damage.
 */
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo {
	public class Dragonoid_King : MonsterBase {
		// static values	---------------------------------
		private static global::System.Random rnd = new global::System.Random();

		/// <summary>
		/// The four Act definitions are static and are overwritten whenever Init runs, so every
		/// live instance uses the latest settings.
		/// </summary>
		private static Act StandACT = new Act();
		private static Act AttackACT = new Act();
		private static Act DashACT = new Act();
		private static Act DeadAct = new Act();

		/// <summary>
		/// The six entries are indexed by StndPos, so their order must match that enum.
		/// </summary>
		private static Vector2[] Points = {
			new Vector2( 126f, 128f - 8 ),
			new Vector2( 386f, 128f - 8 ),
			new Vector2(  76f, 228f - 8 ),
			new Vector2( 436f, 228f - 8 ),
			new Vector2( 126f, 328f - 8 ),
			new Vector2( 386f, 328f - 8 )
		};

		private struct FBW {
			public bool isAttack;
			public bool isRightWay;
			/// <summary>
			/// Length is the full straight-line distance of the current jump or dash, which the
			/// jump arc uses for its height.
			/// </summary>
			public float Length;
			public Vector2 LastPos;
			public Vector2 CrntPos;
			public Vector2 NextPos;
			public Vector2 WayVec;
			public int FlashTimer;
			/// <summary>
			/// DamagePoint holds the damage taken since the last swing started and is compared with
			/// DAMAGE_LIMIT.
			/// </summary>
			public int DamagePoint;
			public StndPos cPoint;
			public int WaitTimer;
			public bool wasLovePublish;
		}

		private enum AnimList {
			STAND,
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
			MAX
		};

		private enum StndPos {
			TOP_L,
			TOP_R,
			MID_L,
			MID_R,
			BTM_L,
			BTM_R,
		}

		/// <summary>
		/// These are the animation frames on which a swing spawns its projectile. The values are
		/// compared against spAnmFrame.
		/// </summary>
		private const int ENERGYBALL_SHOOTFRAME = 7 * 8;
		private const int GROUNDBOMB_SHOOTFRAME = 7 * 8;

		/// <summary>
		/// More than 30 accumulated damage during a swing interrupts it with the DAMAGE animation.
		/// </summary>
		private const int DAMAGE_LIMIT = 30;
		// ----- Main Process -----------------------------

		/// <summary>
		/// ドラゴニッド(キング)のキースタート時の初期化処理です。
		/// </summary>
		/// <param name="cw">初期化したいキャラクターワークのポインタを指定します。</param>
		/// <returns>初期化に成功したかどうかを返します。</returns>
		public unsafe static bool Init(CharWork cw) {
			unsafe {
				fixed(uint* pFBW = cw.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					// NextPos matches the starting chrPos of (0, -100), so the first jump departs
					// from there.
					pfbw->NextPos     = new Vector2(  0f, -100f );
					pfbw->WaitTimer   = 0;
					pfbw->isAttack    = false;
					pfbw->isRightWay  = false;
					pfbw->cPoint      = StndPos.TOP_L;
					pfbw->wasLovePublish = false;
					pfbw->FlashTimer = 0;
				}
			}

			StandACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
			StandACT.DmgCol_SizeHeight = 52;
			StandACT.DmgCol_Size = 96;
			StandACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
			StandACT.DmgCol_Prop = Act.COL_GROUP.ENEMY;

			AttackACT.AtkCol_HasAtkCol = true;
			AttackACT.AtkCol_StartFrame = 6;
			AttackACT.AtkCol_EndFrame = 16;
			AttackACT.AtkCol_Shape = Act.COL_SHAPE.SQUARE;
			AttackACT.AtkCol_Damage = 100;
			AttackACT.AtkCol_Lv = 20;
			AttackACT.AtkCol_KnockBack = 4.5f;
			AttackACT.AtkCol_Size = 230;
			AttackACT.AtkCol_SizeHeight = 52;
			AttackACT.AtkCol_Pos_OTHER = new Vector2(0f, -16f);
			AttackACT.AtkCol_Prop = Act.COL_GROUP.ENEMY;

			AttackACT.DmgCol_Shape = Act.COL_SHAPE.SQUARE;
			AttackACT.DmgCol_SizeHeight = 52;
			AttackACT.DmgCol_Size = 96;
			AttackACT.DmgCol_Pos_OTHER = new Vector2(0f, -16f);
			AttackACT.Snd_SoundKind = SoundManager.SEList.SE51_Drgnd_Attk;
			AttackACT.Snd_StartFrame = 2;
			AttackACT.Snd_StopPriority = 2;
			AttackACT.Snd_InterruptPriority = 1;

			DashACT.AtkCol_HasAtkCol = true;
			DashACT.AtkCol_StartFrame   = -1;
			DashACT.AtkCol_EndFrame     = -1;
			DashACT.AtkCol_Damage       = 80;
			DashACT.AtkCol_Lv           = 15;
			DashACT.AtkCol_KnockBack    = 3f;
			DashACT.AtkCol_Shape        = Act.COL_SHAPE.SQUARE;
			DashACT.AtkCol_SizeHeight   = 62;
			DashACT.AtkCol_Size         = 128;
			DashACT.AtkCol_Prop         = Act.COL_GROUP.ENEMY;

			DashACT.DmgCol_Shape      = Act.COL_SHAPE.SQUARE;
			DashACT.DmgCol_SizeHeight = 52;
			DashACT.DmgCol_Size       = 96;
			DashACT.DmgCol_Prop       = Act.COL_GROUP.ENEMY;

			// DeadAct is used only outside survive mode, as chosen in Calc_Damage.
			DeadAct.AtkCol_HasAtkCol = true;
			DeadAct.AtkCol_Prop = Act.COL_GROUP.PL_FLYING;
			DeadAct.AtkCol_Size = 40 * 32;
			DeadAct.AtkCol_StartFrame = 1;
			DeadAct.AtkCol_EndFrame = 3;
			DeadAct.AtkCol_Damage = 100;
			DeadAct.DmgCol_HasDmgCol = false;

			cw.Init(Main.CHAR_KIND.ENE_DRAGONOID_KING);

			// The boss starts in JUMP_READY, so its first finished loop picks a stand point and
			// jumps in.
			CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY, null);

			cw.SetUpdateFunction( Update );

			cw.chrPos.X = 0f;
			cw.chrPos.Y = -100f;

			cw.chrWay = CharWork.CharWay.OTHER;
			cw.CW_Group = CharWork.CW_GROUP.MONSTER;
			cw.Prm_MaxHP           = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].MaxHP[Main.GAME_Difficulty] *
					Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].MultiPlay_HP_Value[GameManager.PL_Count-1]);
			cw.Prm_HP              = cw.Prm_MaxHP;
			// Survive mode with accel triples walk speed, which scales both jump and dash steps.
			if(Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
				cw.Prm_WalkSpeed       = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].WalkSpeed[Main.GAME_Difficulty] * 3f;
			}else {
				cw.Prm_WalkSpeed       = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].WalkSpeed[Main.GAME_Difficulty];
			}
			cw.Prm_BaseAtk         = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].BaseAtk[Main.GAME_Difficulty] *
					Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].MultiPlay_Atk_Value[GameManager.PL_Count-1];
			cw.Prm_BaseDef         = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_KING].BaseDef[Main.GAME_Difficulty];
			return true;
		}

		private unsafe static void Update(Main main, CharWork cw) {
			unsafe {
				fixed (uint* pFBW = cw.arrayFreeBuffer)  {
					CWManager.Anm_UpdateAnimation(cw, 1);

					FBW* pfbw = (FBW*)pFBW;
					// Damage is tallied here before Calc_Damage clears Prm_GetDmg_Point.
					pfbw->DamagePoint += cw.Prm_GetDmg_Point;


					Calc_Damage(cw);

					// Calc_Damage sets FlashTimer, and the colour alternates each frame. When the
					// timer reaches 0 the even branch leaves the boss white.
					if(pfbw->FlashTimer > 0) {
						pfbw->FlashTimer--;
						if((pfbw->FlashTimer&1) == 1) {
							cw.color = Microsoft.Xna.Framework.Color.Black;
						}else {
							cw.color = Microsoft.Xna.Framework.Color.White;
						}
					}


					switch(cw.spAnmNum) {
					case (int)AnimList.STAND:
						// When the wait runs out, there is a 1-in-3 chance of landing with an
						// attack. The new wait is 70 to 79 frames, or 15 to 24 in accel. A roll of
						// 79 becomes 89, so that value alone stretches the pause.
						pfbw->WaitTimer--;
						if (pfbw->WaitTimer < 0) {
							if (rnd.Next(3) == 0) {
								 pfbw->isAttack = true;
							} else {
								pfbw->isAttack = false;
							}

							if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
								pfbw->WaitTimer = (rnd.Next(10) + 15);
							}else {
								pfbw->WaitTimer = (rnd.Next(10) + 70);
							}
							if (pfbw->WaitTimer > 78) {
								pfbw->WaitTimer = pfbw->WaitTimer + 10;
							}
							// At a middle point the boss swings in place instead of jumping.
							// DamagePoint is reset so that only damage taken during this swing can
							// interrupt it.
							if (pfbw->cPoint == StndPos.MID_L || pfbw->cPoint == StndPos.MID_R) {
								pfbw->DamagePoint = 0;
								if (rnd.Next(2) == 0) {
									SoundManager.PlaySE(SoundManager.SEList.SE52_Drgnd_SPAttk, 3, 2);
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_M, StandACT, true, true, pfbw->isRightWay);
								}else {
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_L, StandACT, true, true, pfbw->isRightWay);
								}
							}else {
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY, StandACT, true, true, pfbw->isRightWay);
							}
						}
						break;
					case (int)AnimList.JUMP_READY:
						// These steps run once the ready animation has looped.
						if (cw.spLoopCounter > 0) {
							pfbw->DamagePoint = 0;
							pfbw->LastPos = pfbw->NextPos;

							StndPos BKPos = pfbw->cPoint;
							bool isSelected = false;
							// The loop keeps the first random point that differs from the current
							// one, and that point may be a middle one. A repeat draw retries only
							// while the boss stands at a middle point.
							do {
								int now = rnd.Next(Points.Length);
								if(pfbw->cPoint != (StndPos)now) {
									pfbw->cPoint = (StndPos)now;
									pfbw->NextPos = Points[(int)pfbw->cPoint];
									isSelected = true;
									break;
								}
							}while(pfbw->cPoint == StndPos.MID_L || pfbw->cPoint == StndPos.MID_R);


							// If a top or bottom point redrew itself, the boss switches to the
							// other side of the same row; for example TOP_L becomes TOP_R.
							if(!isSelected) {
								if(pfbw->cPoint == StndPos.TOP_L) {
									pfbw->cPoint = StndPos.TOP_R;
								}else if(pfbw->cPoint == StndPos.TOP_R) {
									pfbw->cPoint = StndPos.TOP_L;
								}else if(pfbw->cPoint == StndPos.BTM_L) {
									pfbw->cPoint = StndPos.BTM_R;
								}else if(pfbw->cPoint == StndPos.BTM_R) {
									pfbw->cPoint = StndPos.BTM_L;
								}
								pfbw->NextPos = Points[(int)pfbw->cPoint];
							}

							// The code stores the unit direction and the total distance, and
							// restarts travel from the previous point.
							pfbw->WayVec = pfbw->NextPos - pfbw->LastPos;
							pfbw->Length = pfbw->WayVec.Length();
							pfbw->WayVec.Normalize();
							pfbw->CrntPos = pfbw->LastPos;

							if(pfbw->LastPos.X < pfbw->NextPos.X) {
								pfbw->isRightWay = true;
							}else {
								pfbw->isRightWay = false;
							}

							// A move straight across the same row becomes a dash rather than a
							// jump.
							if((BKPos == StndPos.TOP_L && pfbw->cPoint == StndPos.TOP_R) ||
								(BKPos == StndPos.TOP_R && pfbw->cPoint == StndPos.TOP_L) ||
								(BKPos == StndPos.BTM_L && pfbw->cPoint == StndPos.BTM_R) ||
								(BKPos == StndPos.BTM_R && pfbw->cPoint == StndPos.BTM_L) ) {
								SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2,1);
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DASH, DashACT, true, true, pfbw->isRightWay);

							}else if(BKPos == StndPos.MID_L || BKPos == StndPos.MID_R) {
								if(rnd.Next(4) == 0) {
									// loop
									pfbw->cPoint = BKPos;
									pfbw->NextPos = Points[(int)pfbw->cPoint];
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_L, StandACT, true, true, pfbw->isRightWay);
								}else if(rnd.Next(4) == 0) {
									// loop
									pfbw->cPoint = BKPos;
									pfbw->NextPos = Points[(int)pfbw->cPoint];
									SoundManager.PlaySE(SoundManager.SEList.SE52_Drgnd_SPAttk, 2, 2);
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.SWING_M, StandACT, true, true, pfbw->isRightWay);
								}else {
									SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2,1);
									CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP, null, true, true, pfbw->isRightWay);
									// Layer 7 is used while airborne, and landing or reaching the
									// dash end restores layer 5.
									cw.chrDrawLayer = 7;
								}
							}else {
								SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump, 2,1);
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP, null, true, true, pfbw->isRightWay);
								cw.chrDrawLayer = 7;
							}
						}
						break;
					case (int)AnimList.JUMP:
						// The ground position moves in a straight line at 4.75 × WalkSpeed per
						// frame, and the arc is added only to the drawn chrPos.
						pfbw->CrntPos += pfbw->WayVec * 4.75f * cw.Prm_WalkSpeed;
						cw.chrPos = pfbw->CrntPos;
						Vector2 TmpVec = pfbw->NextPos - pfbw->CrntPos;
						float TmpLen = TmpVec.Length();

						// Par is the fraction of the distance covered, and the 0.001 avoids a zero
						// divide. The sine of -3.333 × Par lifts Y upward. For Length 200 at
						// halfway, sin(-1.6665) ≈ -0.995 gives about -99.5.
						float Par = ((pfbw->Length-TmpLen) / (pfbw->Length + 0.001f));
						Par = (float)global::System.Math.Sin(Par *-3.333);
						cw.chrPos.Y += Par * pfbw->Length * 0.5f;

						// Within 7 pixels the boss snaps to the point. An attack landing faces the
						// side on which X 256 lies.
						if (TmpLen < 7f ) {
							cw.chrPos = pfbw->NextPos;
							cw.chrDrawLayer = 5;
							Main.GAME_EARTHQUAKE = 0.5f;
							if (pfbw->isAttack) {
								if (cw.chrPos.X < 256f) {
									pfbw->isRightWay = true;
								} else {
									pfbw->isRightWay = false;
								}
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK, AttackACT, true, true, pfbw->isRightWay);
							} else {
								SoundManager.PlaySE(SoundManager.SEList.SE13_BossWalk, 2, 1);
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.LANDING, StandACT, true, true, pfbw->isRightWay);
							}
						}
						break;
					case (int)AnimList.LANDING:
						if (cw.spLoopCounter > 0) {
							if (cw.chrPos.X < 256f) {
								pfbw->isRightWay = true;
							} else {
								pfbw->isRightWay = false;
							}
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STAND, StandACT, true, true, pfbw->isRightWay);
						}
						break;
					case (int)AnimList.ATTACK:
						if (cw.spLoopCounter > 0) {
							if (cw.chrPos.X < 256f) {
								pfbw->isRightWay = true;
							} else {
								pfbw->isRightWay = false;
							}
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STAND, StandACT, true, true, pfbw->isRightWay);
						}
						break;
					case (int)AnimList.DEAD:
						// The love is published once, on the first DEAD frame, and the monster is
						// unregistered after the animation loops.
						if (!pfbw->wasLovePublish) {
							pfbw->wasLovePublish = true;
							GameManager.Love_PublishLove(15);
						}
						if (cw.spLoopCounter > 0) {
							GameManager.MON_unRegistMonster(cw);
						}
						break;
					case (int)AnimList.DASH:
					{
						// The dash steps 12 × WalkSpeed per frame. The snap distance is one step
						// plus 12, so the boss stops before passing the point; at WalkSpeed 1 it
						// snaps within 24.
						pfbw->CrntPos += pfbw->WayVec * 12f * cw.Prm_WalkSpeed;
						cw.chrPos = pfbw->CrntPos;
						Vector2 VecL = pfbw->NextPos - pfbw->CrntPos;
						float LenL = VecL.Length();

						if(LenL <= 12f * cw.Prm_WalkSpeed + 12f) {
							cw.chrPos = pfbw->NextPos;
							cw.chrDrawLayer = 5;
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.ATTACK, AttackACT, true, true, pfbw->isRightWay);
						}
					}break;
					case (int)AnimList.SWING_L:
						// On frame 56 a ground bomb is spawned and aimed along the vector from the
						// boss to the nearest player. It is skipped if no work is free.
						if(cw.spAnmFrame == GROUNDBOMB_SHOOTFRAME) {
							CharWork GBomb = CWManager.GetWork();
							if(GBomb != null) {
								Vector2 PlPos;
								GameManager.PL_GetNearestPlayerPos(out PlPos, ref cw.chrPos);
								PlPos-=cw.chrPos;
								EF_GrndBomb.Init(GBomb);
								EF_GrndBomb.SetParm(GBomb, ref cw.chrPos, ref PlPos);
							}
						}

						if (cw.spLoopCounter > 0) {
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STUN, StandACT, true, true, pfbw->isRightWay);
						}
						// This check comes after the STUN switch, so a heavy hit in the swing's
						// last frame still ends in DAMAGE.
						if(pfbw->DamagePoint > DAMAGE_LIMIT) {
							pfbw->DamagePoint = 0;
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE, null, true, true, pfbw->isRightWay);
						}
						break;
					case (int)AnimList.SWING_M:
						if(cw.spAnmFrame == ENERGYBALL_SHOOTFRAME) {
							CharWork EBall = CWManager.GetWork();
							if(EBall != null) {
								CharWork cw_pl = GameManager.PL_GetCW_byIndex(4);
								Vector2 plpos = cw_pl.chrPos;
								EF_EnergyBall.Init(EBall);
								EF_EnergyBall.SetParm(EBall, ref cw.chrPos, ref plpos);
							}
						}

						if (cw.spLoopCounter > 0) {
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.STUN, StandACT, true, true, pfbw->isRightWay);
						}
						if(pfbw->DamagePoint > DAMAGE_LIMIT) {
							pfbw->DamagePoint = 0;
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DAMAGE, null, true, true, pfbw->isRightWay);
						}
						break;
					case (int)AnimList.DAMAGE:
						// DAMAGE and STUN both return to JUMP_READY, which picks the next point.
						if (cw.spLoopCounter > 0) {
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY, StandACT, true, true, pfbw->isRightWay);
						}
						break;
					case (int)AnimList.STUN:
						if (cw.spLoopCounter > 0) {
							CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.JUMP_READY, StandACT, true, true, pfbw->isRightWay);
						}
						break;
					}
					cw.Prm_GetDmg_Point = 0;
				}
			}
		}

		public static void SetParm(CharWork cw, ref Vector2 Pos) {
			cw.chrPos = Pos;
		}

		protected unsafe static void Calc_Damage(CharWork cw) {
			unsafe {
				fixed (uint* pFBW = cw.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					if(cw.Prm_GetDmg_Point > 0) {
						cw.Prm_HP -= cw.Prm_GetDmg_Point;
						// Every damaging hit restarts the flash.
						pfbw->FlashTimer = Main.BOSS_FLASHTIME;
						if(cw.Prm_HP <= 0) {
							if(cw.Prm_GetDmg_LastAttackerCW != null) {
								CharWork owner = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
								if(owner != null) {
									cw.OwnerCW = owner;
								}
							}
							// Survive mode plays the death animation without DeadAct's collision.
							if(Main.GAME_isSURVIVEMODE) {
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DEAD);
							}else {
								CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DEAD, DeadAct);
							}
							GameManager.Combo_Add(ref cw.chrPos);
							SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead, 3, 3);
							// Zeroing the timer stops the flash, so the Update loop no longer
							// changes the colour during death.
							pfbw->FlashTimer = 0;
						}
						cw.Prm_GetDmg_Point = 0;
						// A hit during STUN cuts it short with the DAMAGE animation.
						if( cw.spAnmNum == (int)AnimList.STUN) {
							CWManager.Anm_SetAnim_EFF(
									cw,
									(int)AnimList.DAMAGE,
									null,
									true,
									true,
									pfbw->isRightWay
								);
							Calc_Damage(cw);
						}
						// Hit stop applies on every damaging hit, including the lethal one.
						CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
					}
				}
			}
		}
	}
}
