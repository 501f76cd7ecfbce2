/*
 * Runs a boss that hops between six fixed standing points, where it dashes, leaps in an arc,
 * swings or fires projectiles, using a per-frame state machine keyed on the current animation
 * number. Init lays the FBW work struct over the CharWork's free buffer, fills the shared static
 * Act hit and hurt boxes, sets stats from the difficulty and player-count tables and registers
 * Update. Each frame Update advances the animation and adds the received damage to the DamagePoint
 * tally before Calc_Damage spends it. It then blinks the sprite after a hit and steps the state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
	public class Dragonoid_Dark : MonsterBase
	{
		/// <summary>
		/// Static, so every instance draws from one shared random sequence.
		/// </summary>
		static Random rnd = new Random();

		//行動用アドレス
		static Act StandACT           = new Act();
		/// <summary>
		/// These Act objects are static and shared by all instances, and each Init call rewrites
		/// them. StandACT has only a hurt box, AttackACT and DashACT add hit boxes, and DeadAct has
		/// a large hit box and no hurt box.
		/// </summary>
		static Act AttackACT          = new Act();
		static Act DashACT            = new Act();
		static Act DeadAct            = new Act();
		
		// アニメーションリスト
		private enum AnimList
		{
			/// <summary>
			/// Enum positions match the integers used in Update's switch and in the Anm_SetAnim_EFF
			/// calls, e.g. 6 is DASH and 10 is STUN.
			/// </summary>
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

		// 固有キャラワークの定義
		// 構造体の大きさを確認する事
		private struct FBW
		{
			/// <summary>
			/// Reached only through a pointer into the pinned arrayFreeBuffer, so its fields keep
			/// their values between frames only through that buffer. isAttack is rolled in state 0
			/// and decides between an attack and a plain landing after a leap.
			/// </summary>
			public bool		isAttack;	//攻撃時か
			public bool 	isRightWay;	//向き
			/// <summary>
			/// Distance from LastPos to NextPos, fixed for the whole move; the leap uses it for
			/// both progress and arc height.
			/// </summary>
			public float	Length;		//動く距離

			/// <summary>
			/// LastPos is where the move started, CrntPos advances each frame along the unit vector
			/// WayVec, and NextPos is the target standing point.
			/// </summary>
			public Vector2	LastPos;
			public Vector2	CrntPos;
			public Vector2	NextPos;
			public Vector2	WayVec;

			/// <summary>
			/// DamagePoint totals damage since it was last zeroed; states 7 and 8 compare it with
			/// DAMAGE_LIMIT.
			/// </summary>
			public int FlashTimer;
			public int DamagePoint;

			/// <summary>
			/// cPoint indexes Points, WaitTimer is the idle countdown of state 0, and
			/// wasLovePublish limits the death reward to one call.
			/// </summary>
			public StndPos	cPoint;
			public int		WaitTimer;
			public bool		wasLovePublish;
		};

		/// <summary>
		/// Indexed by StndPos: rows at y 120, 220 and 320, mirrored around x = 256, which is why
		/// the code compares x with 256 to face the middle.
		/// </summary>
		private static Vector2[] Points = new Vector2[]
		{
			new Vector2(126,120),
			new Vector2(386,120),
			new Vector2(076,220),
			new Vector2(436,220),
			new Vector2(126,320),
			new Vector2(386,320)
		};

		private enum StndPos
		{
			TOP_L,
			TOP_R,
			MID_L,
			MID_R,
			BTM_L,
			BTM_R
		};

		/// <summary>
		/// Animation frame on which states 8 and 7 spawn their projectile.
		/// </summary>
		const int  ENERGYBALL_SHOOTFRAME   = 56;
		const int  GROUNDBOMB_SHOOTFRAME   = 56;	//投擲物を放つフレーム数

		/// <summary>
		/// Damage total that, once exceeded, cuts a swing or fire state short into animation 9.
		/// </summary>
		const int  DAMAGE_LIMIT = 30;
		/// <summary>
		/// Always returns true. The work struct is reset so that the first move starts from NextPos
		/// (0, -100), above the top row.
		/// </summary>
		public static bool Init(CharWork cw)
		{
			unsafe
			{
				fixed(uint* x = cw.arrayFreeBuffer)
				{
					FBW *f = (FBW *)x;
					// キャラ固有ワークの初期化
					f->NextPos		 =  new Vector2(0.0f, -100.0f);
					f->WaitTimer	 = 0;
					f->isAttack		 = false;
					f->isRightWay		 = false;
					f->cPoint		 = StndPos.TOP_L;
					f->wasLovePublish = false;
					f->FlashTimer		 = 0;
				}				
				//-----------------------------------------
				// ダメージ判定を設定
				//-----------------------------------------
				StandACT.DmgCol_Shape	               = Act.COL_SHAPE.SQUARE;
				StandACT.DmgCol_SizeHeight	         = 52;
				StandACT.DmgCol_Size	               = 96;
				StandACT.DmgCol_Pos_OTHER            = new Vector2(0.0f, -16.0f);
				StandACT.DmgCol_Prop	               = Act.COL_GROUP.ENEMY;

				//---------------------------------------
				// 攻撃アクションの設定
				//---------------------------------------

				AttackACT.AtkCol_HasAtkCol	         = true;			// Hitするか
				AttackACT.AtkCol_StartFrame	         = 6;				// 当たり判定を行うフレーム
				AttackACT.AtkCol_EndFrame	           = 16;			// 当たり判定を終了するフレーム
				AttackACT.AtkCol_Shape	             = Act.COL_SHAPE.SQUARE;
				AttackACT.AtkCol_Damage	             = 60;				// ダメージ程度
				AttackACT.AtkCol_Lv	                 = 20;				// レベル
				AttackACT.AtkCol_KnockBack           = 4.5f;			// ノックバック
				AttackACT.AtkCol_Size	               = 230;				// 攻撃判定サイズ（矩形）
				AttackACT.AtkCol_SizeHeight	         = 52;				// 攻撃判定サイズ（矩形）
				AttackACT.AtkCol_Pos_OTHER           = new Vector2(0.0f, -16.0f);	// Posからの中心オフセット
				AttackACT.AtkCol_Prop	               = Act.COL_GROUP.ENEMY;			// 攻撃属性
				AttackACT.DmgCol_Shape	             = Act.COL_SHAPE.SQUARE;
				AttackACT.DmgCol_SizeHeight	         = 52;
				AttackACT.DmgCol_Size	               = 96;
				AttackACT.DmgCol_Pos_OTHER           = new Vector2(0.0f, -16.0f);

				// 効果音の設定
				AttackACT.Snd_SoundKind	             = SoundManager.SEList.SE51_Drgnd_Attk;
				AttackACT.Snd_StartFrame	           = 2;
				AttackACT.Snd_StopPriority	         = 2;
				AttackACT.Snd_InterruptPriority      = 1;

				//---------------------------------------
				// ダッシュアクションの設定
				//---------------------------------------
				DashACT.AtkCol_HasAtkCol	           = true;			// Hitするか
				DashACT.AtkCol_StartFrame	           = -1;				// 当たり判定を行うフレーム
				DashACT.AtkCol_EndFrame	             = -1;			// 当たり判定を終了するフレーム
				DashACT.AtkCol_Damage	               = 50;				// ダメージ程度
				DashACT.AtkCol_Lv	                   = 15;				// レベル
				DashACT.AtkCol_KnockBack	           = 3.0f;			// ノックバック
				DashACT.AtkCol_Shape	               = Act.COL_SHAPE.SQUARE;
				DashACT.AtkCol_SizeHeight	           = 62;
				DashACT.AtkCol_Size	                 = 128;				// 攻撃判定サイズ（矩形）
				DashACT.AtkCol_Prop	                 = Act.COL_GROUP.ENEMY;			// 攻撃属性
				DashACT.DmgCol_Shape	               = Act.COL_SHAPE.SQUARE;
				DashACT.DmgCol_SizeHeight	           = 52;
				DashACT.DmgCol_Size	                 = 96;
				DashACT.DmgCol_Prop	                 = Act.COL_GROUP.ENEMY;

				//---------------------------------------
				// 死亡アクションの設定
				//---------------------------------------
				DeadAct.AtkCol_HasAtkCol	           = true;
				DeadAct.AtkCol_Prop	                 = Act.COL_GROUP.PL_FLYING;
				DeadAct.AtkCol_Size	                 = 1280;
				DeadAct.AtkCol_StartFrame	           = 1;
				DeadAct.AtkCol_EndFrame	             = 3;
				DeadAct.AtkCol_Damage	               = 100;
				DeadAct.AtkCol_Damage	               = 400;
				DeadAct.DmgCol_HasDmgCol	           = false;

				//-----------------------------------
				// 共通パラメータ
				//-----------------------------------

				cw.Init(Main.CHAR_KIND.ENE_DRAGONOID_DARK);
				// Starts in animation 1, so the first Update picks a point at once rather than
				// running the idle countdown.
				CWManager.Anm_SetAnim_EFF(cw,1,null); // 待機
				cw.SetUpdateFunction(Update);
				// Matches the NextPos set above, so the first leap begins where the sprite is
				// drawn.
				cw.chrPos.X                        = 0.0f;
				cw.chrPos.Y                        = -100.0f;
				cw.chrWay                          = CharWork.CharWay.OTHER;								// 移動方向のセット。
				cw.CW_Group                        = CharWork.CW_GROUP.MONSTER;

				// パラメータ設定
				cw.Prm_MaxHP                       = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].MaxHP[Main.GAME_Difficulty]
                                                   * Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].MultiPlay_HP_Value[GameManager.PL_Count - 1]);

				// Max HP above is the difficulty entry times the multiplayer factor at PL_Count -
				// 1, truncated; e.g. 1000 × 1.5 gives 1500.
				cw.Prm_HP                          = cw.Prm_MaxHP;
                // The 2.5 factor also scales the leap and dash step lengths in Update.
                if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                {
                    cw.Prm_WalkSpeed					 = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].WalkSpeed[Main.GAME_Difficulty]*2.5f;
                }
                else
                {
                    cw.Prm_WalkSpeed					 = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].WalkSpeed[Main.GAME_Difficulty];
                }

				cw.Prm_BaseAtk                     = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].BaseAtk[Main.GAME_Difficulty]
                                                   * Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].MultiPlay_Atk_Value[GameManager.PL_Count - 1];

				cw.Prm_BaseDef                     = Main.EnemyParms[(int)Main.EnemyAlgoKind.DRAGONOID_DARK].BaseDef[Main.GAME_Difficulty];	// 防御力
		
				return true;
			}
		}

		private static void Update(Main main, CharWork cw)
		{
			unsafe
			{
				fixed(uint* x = cw.arrayFreeBuffer)
				{
			FBW* f = (FBW *)x;
			CWManager.Anm_UpdateAnimation(cw, 1);
			// Must run before Calc_Damage, which zeroes Prm_GetDmg_Point after applying it.
			f->DamagePoint += cw.Prm_GetDmg_Point;
			Calc_Damage(cw);

			if (f->FlashTimer > 0) 
			{
				f->FlashTimer -= 1;
				// Odd counts draw black and even counts white, so the sprite blinks every frame
				// and ends on White at 0.
				if ((f->FlashTimer & 1) == 1)
				{
					cw.color = Color.Black;
				} 
				else 
				{
					cw.color = Color.White;
				}
			}

			switch (cw.spAnmNum)
			{
					case 0: // 通常
						f->WaitTimer -= 1;
						// When the countdown passes zero it rolls isAttack (one in three), rearms
						// the timer and leaves state 0.
						if (f->WaitTimer < 0)
						{
							if (rnd.Next(3) == 0)
							{
								f->isAttack = true;
							}
							else
							{
								f->isAttack = false;
							}
							if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
							{
								if (rnd.Next(10) >= 3)
								{
									f->WaitTimer = rnd.Next(10) + 15;
								}
								else
								{
									f->WaitTimer = rnd.Next(10) + 70;
								}
							}
							else
							{
								f->WaitTimer = rnd.Next(10) + 70;
							}
							// Waits are 70 to 79 frames, or 15 to 24 on 70% of rolls in
							// accelerated survive mode. Only 79 passes this test and becomes 89.
							if (f->WaitTimer > 78) // 味方の予備動作２倍から普通に
							{
								f->WaitTimer += 10;
							}
							// On a middle point it attacks in place. The tally is reset so
							// DAMAGE_LIMIT counts only hits taken during the attack, then
							// animation 8 with its voice or animation 7 plays, at even odds.
							if (f->cPoint == StndPos.MID_L || f->cPoint == StndPos.MID_R)
							{
								f->DamagePoint = 0;
								if (rnd.Next(2) == 0)
								{
									SoundManager.PlaySE(SoundManager.SEList.SE52_Drgnd_SPAttk ,3,2);//待機ｾﾘﾌ
									CWManager.Anm_SetAnim_EFF(cw,8,StandACT,true,true,f->isRightWay);
								}
								else
								{
									CWManager.Anm_SetAnim_EFF(cw,7,StandACT,true,true,f->isRightWay);
								}
							}
							else
							{
								CWManager.Anm_SetAnim_EFF(cw,1,StandACT,true,true,f->isRightWay);
							}
						}
						break;
	
					case 1: // 跳躍ための待機
						// Runs once the jump-ready animation has looped.
						if (cw.spLoopCounter > 0)
						{
							f->DamagePoint = 0;
							f->LastPos = f->NextPos;	
							var OldCpoint = f->cPoint;		
							bool isPicked = false;
							// Draws points until one differs from the current one. From a middle
							// point it keeps drawing, but from a corner a repeat ends the loop
							// with isPicked false.
							do 
							{
								var rand = rnd.Next(Points.Length);
								if (f->cPoint != (StndPos)rand)
								{
									f->cPoint = (StndPos)rand;
									f->NextPos = Points[(int)f->cPoint];
									isPicked = true;
									break;
								}
							} while (f->cPoint == StndPos.MID_L || f->cPoint == StndPos.MID_R);
							
							// In that case a corner swaps to its row partner, e.g. BTM_L to BTM_R.
							// A middle point never reaches this branch.
							if (!isPicked)
							{
								if (f->cPoint == 0) 
								{
									f->cPoint = StndPos.TOP_R;
								}
								else if (f->cPoint == StndPos.TOP_R)
								{
									f->cPoint = StndPos.TOP_L;
								}
								else if (f->cPoint == StndPos.BTM_L)
								{
									f->cPoint = StndPos.BTM_R;
								}
								else if (f->cPoint == StndPos.BTM_R)
								{
									f->cPoint = StndPos.BTM_L;
								}
								
								f->NextPos = Points[(int)f->cPoint];
							}

							// E.g. TOP_L (126,120) to TOP_R (386,120) gives WayVec (1,0) and
							// Length 260.
							f->WayVec = f->NextPos - f->LastPos;
							f->Length = f->WayVec.Length();
							f->WayVec.Normalize();
							f->CrntPos = f->LastPos;
							
							if (f->LastPos.X < f->NextPos.X)
							{
								f->isRightWay = true;
							}
							else
							{
								f->isRightWay = false;
							}
						
								
							// A swap along the top or bottom row becomes a straight dash with
							// DashACT's hit box instead of an arc.
							if (OldCpoint == 0 && f->cPoint == StndPos.TOP_R ||
							  OldCpoint == StndPos.TOP_R && f->cPoint == 0 ||
							  OldCpoint == StndPos.BTM_L && f->cPoint == StndPos.BTM_R ||
							  OldCpoint == StndPos.BTM_R && f->cPoint == StndPos.BTM_L)
							{
								SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump ,2,1);
								CWManager.Anm_SetAnim_EFF(cw,6,DashACT,true,true,f->isRightWay); 
							}
							else if (OldCpoint == StndPos.MID_L || OldCpoint == StndPos.MID_R)
							{
								if (rnd.Next(4) == 0) 
								{
									f->cPoint = OldCpoint;
									f->NextPos = Points[(int)f->cPoint];
									CWManager.Anm_SetAnim_EFF(cw,7,StandACT,true,true,f->isRightWay);
								}
								else if (rnd.Next(4) == 0)
								{
									f->cPoint = OldCpoint;
									f->NextPos = Points[(int)f->cPoint];
									SoundManager.PlaySE(SoundManager.SEList.SE52_Drgnd_SPAttk ,2,2);
									CWManager.Anm_SetAnim_EFF(cw,8,StandACT,true,true,f->isRightWay);
								}
								else
								{
									SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump ,2,1);
									CWManager.Anm_SetAnim_EFF(cw,2,null,true,true,f->isRightWay);
									cw.chrDrawLayer            = (int)Main.CHAR_DRAWORDER.HIGHER_OVER;
								}
							}
							else
							{
								SoundManager.PlaySE(SoundManager.SEList.SE50_Drgnd_Jump ,2,1);
								CWManager.Anm_SetAnim_EFF(cw,2,null,true,true,f->isRightWay);
												cw.chrDrawLayer            = (int)Main.CHAR_DRAWORDER.HIGHER_OVER;
							}
						}
						break;
	
					case 2: // 跳躍中
					{
						// The arc is added only to chrPos, so CrntPos stays on the straight line.
						f->CrntPos += f->WayVec * (4.75f*cw.Prm_WalkSpeed);
						cw.chrPos = f->CrntPos;
						
						Vector2 Distance = f->NextPos - f->CrntPos;
						float DLength = Distance.Length();
						// Progress runs from 0 toward 1. sin(progress × -3.333) reaches -1 near
						// 0.47, lifting the sprite by half the distance (130 px on a 260 px move).
						// The 0.001 avoids dividing by zero.
						float wRatio         = (f->Length - DLength) / (f->Length + 0.001f);
						wRatio = (float)Math.Sin(wRatio * -3.333);
						cw.chrPos.Y += wRatio * f->Length * 0.5f;
						
						//突進終了
						if (DLength < 7.0f)
						{
							// Within 7 px the sprite snaps to the point and shakes the screen,
							// then attacks or lands.
							cw.chrPos = f->NextPos;
							cw.chrDrawLayer = (int)Main.CHAR_DRAWORDER.ENEMY;
							Main.GAME_EARTHQUAKE = 0.5f;
							// The attack faces the centre line x = 256, whatever direction it
							// travelled.
							if (f->isAttack == true)
							{
								if (cw.chrPos.X < 256.0f) f->isRightWay = true;
								else f->isRightWay = false;
								CWManager.Anm_SetAnim_EFF(cw,4,AttackACT,true,true,f->isRightWay); // 攻撃モーション
							}
							else
							{
								SoundManager.PlaySE(SoundManager.SEList.SE13_BossWalk ,2,1);
								CWManager.Anm_SetAnim_EFF(cw,3,StandACT,true,true,f->isRightWay); // 着地モーション
							}
						}
						break;
					}
	
					case 3: // 着地
						// After the landing or attack loops, the boss faces the centre and returns
						// to the idle countdown.
						if (cw.spLoopCounter > 0)
						{
							if (cw.chrPos.X < 256.0f) f->isRightWay = true;
							else f->isRightWay = false;
							CWManager.Anm_SetAnim_EFF(cw,0,StandACT,true,true,f->isRightWay); // 通常へ
						}
						break;

					case 4: // 通常攻撃後
						if (cw.spLoopCounter > 0)
						{
							if (cw.chrPos.X < 256.0f) f->isRightWay = true;
							else f->isRightWay = false;
							CWManager.Anm_SetAnim_EFF(cw,0,StandACT,true,true,f->isRightWay); // 通常へ
						}
						break;

					case 5: // 死亡
						// The reward is given on the first death frame only, and the work is
						// unregistered once the animation loops.
						if (f->wasLovePublish == false)
						{
							f->wasLovePublish = true;
							GameManager.Love_PublishLove(10);
						}
						if (cw.spLoopCounter > 0)
						{
							GameManager.MON_unRegistMonster(cw);
						}
						break;

					case 6: // 突進して叩く
					{
						// It stops within one step plus 12 px, so it cannot pass the target. At
						// speed 1, a 260 px dash snaps after 20 frames, at 20 px.
						f->CrntPos += f->WayVec * (12.0f*cw.Prm_WalkSpeed);
						cw.chrPos = f->CrntPos;

						Vector2 Distance = f->NextPos - f->CrntPos;
						float DLength = Distance.Length();
						if (DLength <= (12.0f*cw.Prm_WalkSpeed) + 12.0f)
						{
							cw.chrPos = f->NextPos;
							cw.chrDrawLayer = (int)Main.CHAR_DRAWORDER.ENEMY;
							CWManager.Anm_SetAnim_EFF(cw,4,AttackACT,true,true,f->isRightWay); // 攻撃モーション
						}
						break;
					}

					case 7: // 地上で火を噴く
						// The target becomes an offset from the dragon toward the nearest
						// non-princess player, or toward (256, 176) when the lookup gives the
						// origin.
						if (cw.spAnmFrame == GROUNDBOMB_SHOOTFRAME)
						{
							//投擲方向を求めて、出す
							CharWork obj = CWManager.GetWork();
							// If GetWork returns null the shot is skipped.
							if (null != obj)
							{
								Vector2 throwtarget;
								GameManager.PL_GetNearestPlayerPosWithoutPrincess(out throwtarget , ref cw.chrPos);
								if (throwtarget.X == 0.0f && throwtarget.Y == 0.0f)
								{
									throwtarget.X = 256.0f;
									throwtarget.Y = 176.0f;
									throwtarget -= cw.chrPos;
								}
								else
								{
									throwtarget -= cw.chrPos;
								}
								// ファイアーボムクラス
								EF_GrndBomb.Init(obj);
								EF_GrndBomb.SetParm(obj,ref cw.chrPos,ref throwtarget);
							}
						}
						// After the loop the boss goes to stun (10). Damage over 30 since the last
						// reset sends it to animation 9 instead.
						if (cw.spLoopCounter > 0)
						{
							CWManager.Anm_SetAnim_EFF(cw,10,StandACT,true,true,f->isRightWay); // 怯み中へ
						}
						if (f->DamagePoint > DAMAGE_LIMIT)
						{
							f->DamagePoint = 0;
							CWManager.Anm_SetAnim_EFF(cw,9,null,true,true,f->isRightWay); // ダメージから
						}
						break;

					case 8: // 黒の設はの光弾
						// Unlike state 7, the energy ball gets the target's absolute position.
						if (cw.spAnmFrame == ENERGYBALL_SHOOTFRAME)
						{
							CharWork obj = CWManager.GetWork();
							if (null != obj)
							{
								CharWork tgt = GameManager.PL_GetCW_byIndex(4);// プリンセス
								Vector2 ToPos = tgt.chrPos;
								EF_EnergyBall.Init(obj);
								EF_EnergyBall.SetParm(obj, ref cw.chrPos, ref ToPos);
							}
						}
						if (cw.spLoopCounter > 0)
						{
							CWManager.Anm_SetAnim_EFF(cw,10,StandACT,true,true,f->isRightWay); // 怯み中へ
						}
						if (f->DamagePoint > DAMAGE_LIMIT)
						{
							f->DamagePoint = 0;
							CWManager.Anm_SetAnim_EFF(cw,9,null,true,true,f->isRightWay); // ダメージから
						}
						break;
					case 9: // ダメージ
						// Damage and stun return to animation 1, which picks a new point without
						// the idle countdown.
						if (cw.spLoopCounter > 0)
						{
							CWManager.Anm_SetAnim_EFF(cw,1,StandACT,true,true,f->isRightWay); // 通常へ
						}
						break;
					case 10: // 怯み状態
						if (cw.spLoopCounter > 0)
						{
							CWManager.Anm_SetAnim_EFF(cw,1,StandACT,true,true,f->isRightWay); // 通常へ
						}
						break;
				}
				cw.Prm_GetDmg_Point = 0;	
			} }
		}

	
		/// <summary>
		/// The first leap still starts from the NextPos set in Init, so this position lasts only
		/// until then.
		/// </summary>
		public static void SetParm(CharWork cw, ref Vector2 Pos)
		{
			cw.chrPos = Pos;
		}

		/// <summary>
		/// Applies pending damage to HP, starts the blink and an 8-frame hit stop. At zero HP it
		/// credits a matching player and starts the death animation, with DeadAct outside survive
		/// mode only.
		/// </summary>
		protected unsafe static void Calc_Damage(CharWork cw)
		{
			fixed(uint* x = cw.arrayFreeBuffer)
			{
			FBW* f = (FBW *)x;
			if (cw.Prm_GetDmg_Point > 0)
			{
				cw.Prm_HP -= cw.Prm_GetDmg_Point;
				f->FlashTimer = Main.BOSS_FLASHTIME;

				// 死んだか調べる
				if (cw.Prm_HP <= 0)
				{
					//この攻撃判定を自キャラが出したものであればOwnerを自分に変更する

					if (cw.Prm_GetDmg_LastAttackerCW != null)
					{
						// A null lookup leaves OwnerCW unchanged.
						CharWork tempcw = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);

						if (tempcw != null)
						{
							cw.OwnerCW = tempcw;
						}
					}

					if (Main.GAME_isSURVIVEMODE)
					{
						CWManager.Anm_SetAnim_EFF(cw,5, null); //探さなくても自分がORANERにいるからパス？
					}
					else
					{
						CWManager.Anm_SetAnim_EFF(cw,5, DeadAct); //探さなくても自分がORANERにいるからパス？
					}

					GameManager.Combo_Add(ref cw.chrPos);
					SoundManager.PlaySE(SoundManager.SEList.SE14_DragonDead,3,3);
					f->FlashTimer = 0;
				}
				cw.Prm_GetDmg_Point=0;
				// A hit during stun switches to the damage animation.
				if (cw.spAnmNum == 10)
				{
					CWManager.Anm_SetAnim_EFF(cw,9, null,true,true,f->isRightWay);	// 怯みからダメージへ
					Calc_Damage(cw);
				}

				// ヒットストップをセットする
				CWManager.Chr_SetHitStop(cw,Main.GAME_HIT_STOP_8FRAME);
			}
		} }
		
	}
}
