/*
 * Spawns a walking enemy just outside a random screen edge. Each frame it advances its animation,
 * applies damage and the RegistDamage counters, fires flame on a timer, then lets Walker_Update
 * move it. Init fills the FBW struct laid over the CharWork's free buffer and sets stats from the
 * difficulty and player-count tables. It returns false, after releasing the work, if no spawn spot
 * is accepted. Update passes FBW fields by reference to the Walker_ helpers so their timers
 * persist between frames.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
	public partial class EN_Daemon_Lord : MonsterBase
	{
		/// <summary>
		/// Shared by every instance.
		/// </summary>
		static Random rnd = new Random();

		// 固有キャラワークの定義
		// 構造体の大きさを確認する事
		private struct FBW
		{
			/// <summary>
			/// The two target positions and WaitTimer are Walker_Update's state. FireWait and the
			/// Regist fields are countdowns for the other helpers, and the last two fields time the
			/// delayed flame.
			/// </summary>
			public Vector2	FinalTargetPos;
			public Vector2	CurrentTargetPos;
			public int		WaitTimer;
			public int		FireWait;
			public int		RegistDamageLimit;

			public int		RegistDamageTime;
			public Vector2 LastDir_Flame;
			public int FlameHitCol_Counter;
		};

		/// <summary>
		/// Fire start sets the counter to -9. It rises on each update whose action is Atk02, and
		/// the flame shoots when it reaches 0, on the ninth such update.
		/// </summary>
		const int FLAME_HIT_COL_FRAME = -8;

		const int  REGIST_DAMAGE_TIME      = 10;
		const int  REGIST_DAMAGE_LIMIT     = 60;
		const int  FIREWAIT = 240; // 火を撃つタイマー 投擲物

		public static bool Init(CharWork cw)
		{
			unsafe
			{
				fixed(uint* x = cw.arrayFreeBuffer)
				{
					FBW *f = (FBW *)x;
					// キャラ固有ワークの初期化
					f->FinalTargetPos		 	 = new Vector2(0, 0);
					f->CurrentTargetPos		 = new Vector2(0, 0);
					f->WaitTimer			       = 0;
					f->FireWait			         = FIREWAIT;
					f->RegistDamageLimit		 	 = REGIST_DAMAGE_LIMIT;
					f->RegistDamageTime		   = REGIST_DAMAGE_TIME;
				}

				//-----------------------------------
				// 共通パラメータ
				//-----------------------------------
				cw.Init(Main.CHAR_KIND.ENE_DAEMON_LORD);
				// Starts with the Walk action.
				cw.Act_cAct                        = ActPlayer.ActList[(int)CWManager.AnmKind.Walk];				// アクションのセット
				cw.SetUpdateFunction(Update);

				cw.CW_Group                        = CharWork.CW_GROUP.MONSTER;

				// パラメータ設定
				cw.Prm_MaxHP                       = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].MaxHP[Main.GAME_Difficulty]
                                                   * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].MultiPlay_HP_Value[GameManager.PL_Count-1]);

				cw.Prm_HP                          = cw.Prm_MaxHP;
                // Accelerated survive mode doubles walk speed; Update also runs two animation
                // frames per call in that mode.
                if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL)
                {
                    cw.Prm_WalkSpeed					 = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].WalkSpeed[Main.GAME_Difficulty]*2.0f;
                }
                else
                {
                    cw.Prm_WalkSpeed					 = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].WalkSpeed[Main.GAME_Difficulty];
                }
				cw.Prm_BaseAtk                     = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].BaseAtk[Main.GAME_Difficulty]
                                                   * Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].MultiPlay_Atk_Value[GameManager.PL_Count-1]);

				cw.Prm_BaseDef                     = Main.EnemyParms[(int)Main.EnemyAlgoKind.DAEMON_LORD].BaseDef[Main.GAME_Difficulty];	// 防御力

				cw.Prm_FireRegist                  = 0.2f;
				cw.Prm_isDamageRegist              = true;
			
				// The running sum of rnd.Next(12), taken mod 4, picks the edge: 0 top, 1 bottom, 2
				// left, 3 right.
				int SpawnDirection = 0;
		
				for(int i=0;i<50;i++)	// 予め配置決めとく
				{
					SpawnDirection += rnd.Next(12);
					
					if(SpawnDirection % 4 == 0) // 上
					{
						// Positions lie on a 32 px grid: x 0 to 480 at y -64 or 416, or y 0 to 320
						// at x -64 or 576.
						cw.chrPos.X = rnd.Next(0, 16) * 32;
						cw.chrPos.Y = -64.0f;
					}
					else if(SpawnDirection % 4 == 1)// 下
					{
						cw.chrPos.X = rnd.Next(0, 16) * 32;
						cw.chrPos.Y = 416.0f;
					}
					else if(SpawnDirection % 4 == 2)// 左
					{
						cw.chrPos.X = -64.0f;
						cw.chrPos.Y = rnd.Next(0, 11) * 32;
					}
					else //右
					{
						cw.chrPos.X = 576.0f;
						cw.chrPos.Y = rnd.Next(0, 11) * 32;
					}

					// 他のキャラと被っていないかチェック。
					if(FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID) == true)
					{
						// Returns on the first position FieldManager accepts, within 50 tries.
						return true;
					}
				}
				
				// After 50 failures the work is released and false returned, so the caller must
				// not use cw.
				CWManager.ReleaseWork(cw);// 配置できなかったら、その場で死あるのみ。
			
				return false;
			} 
		}



		// -------------------------------------------------------------
		// Update 溜まったダメージでのけぞり、FIREWAITごとに炎を三方向へ吐く
		// -------------------------------------------------------------
		private static void Update(Main main, CharWork cw)
		{
			unsafe
			{
				fixed(uint* x = cw.arrayFreeBuffer)
				{
					FBW *f = (FBW *)x;
					Vector2 FireDir;

					CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
					Calc_Damage(cw);
					Walker_RegistDamage(cw, ref f->RegistDamageLimit, ref f->RegistDamageTime, REGIST_DAMAGE_LIMIT, REGIST_DAMAGE_TIME);

					// プレイヤーの方向を覚えて炎放射開始
					if(Walker_StartFire(cw, ref f->FireWait, FIREWAIT, out FireDir))
					{
						// The direction is stored at fire start, so the delayed shot keeps it even
						// if the target moves.
						f->LastDir_Flame       = FireDir;
						f->FlameHitCol_Counter = FLAME_HIT_COL_FRAME - 1;
					}
					// 当たるフレームで炎
					if(cw.Act_cAct.Act_ActKind == CWManager.AnmKind.Atk02 && f->FlameHitCol_Counter < 0)
					{
						f->FlameHitCol_Counter++;
						if(f->FlameHitCol_Counter == 0)
						{
							// Fires once; the counter then stays at 0 until the next fire start.
							Walker_ShootFire(cw, f->LastDir_Flame, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 4.0f, 3);
						}
					}

					// Atk01 is passed for both attack kinds.
					Walker_Update(cw, ref f->FinalTargetPos, ref f->CurrentTargetPos, ref f->WaitTimer,
								  CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk01);
					// Damage is cleared after every step has read it.
					cw.Prm_GetDmg_Point = 0;
				}
			}
		}

		// -------------------------------------------------------------
		// SetParm 動作指定
		// -------------------------------------------------------------
		public static void SetParm(CharWork cw, ref Vector2 Pos)
		{
			// Replaces the edge position Init chose without registering it with FieldManager.
			cw.chrPos = Pos;
		}
	}
}
