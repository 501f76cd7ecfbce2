/*
 * Runs a gold dark knight enemy. Its per-enemy state lives in the character work's raw uint free
 * buffer, which is read through the FBW struct. Init fills that state and the stats from
 * EnemyParms, scaled by difficulty and player count. It then tries up to 50 random edge positions
 * and releases the work if none is accepted. Update runs each frame: it steps the animation, then
 * calls the shared shield, damage, love and walker helpers in turn. Only at the end does it clear
 * the frame's pending damage.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo {

	public partial class DarkKnight_Gold : MonsterBase {
		// static values	---------------------------------
		private static global::System.Random rnd = new global::System.Random();

		// field buffer work	-----------------------------
		private struct FBW {
			public Vector2 FinalTargetPos;
			public Vector2 CurrentTargetPos;
			public int WaitTimer;
			public bool hasShield;
			public int ShieldRepair;
			public bool wasLovePublish;
		}

		// consts		---------------------------------
		private const int SHIELD_REPAIR_TIMER =  1200;

		// ----- Main Process  -----------------------------
		public unsafe static bool Init(CharWork cw) {
			unsafe {
				// Pinning the buffer keeps the pointer cast valid while FBW's fields are written,
				// so FBW must fit inside arrayFreeBuffer.
				fixed(uint* pFBW = cw.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					pfbw->FinalTargetPos  = new Vector2(   0f,    0f );
					pfbw->CurrentTargetPos= new Vector2(   0f,    0f );
					pfbw->WaitTimer       = 0;
					pfbw->hasShield       = true;
					pfbw->wasLovePublish  = false;
					pfbw->ShieldRepair    = 0;
				}
			}
			cw.Init(Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD);
			cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
			cw.SetUpdateFunction( Update );
			cw.CW_Group = CharWork.CW_GROUP.MONSTER;
			// The difficulty HP is multiplied by the player-count factor, and the (int) cast
			// truncates the fraction; for example 400 × 1.5 gives 600. PL_Count must be at least 1
			// or the index goes negative.
			cw.Prm_MaxHP           = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].MaxHP[Main.GAME_Difficulty] *
					Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].MultiPlay_HP_Value[GameManager.PL_Count-1]);
			cw.Prm_HP              = cw.Prm_MaxHP;
			// Survive mode with accel raises walk speed by half, matching the doubled animation
			// step in Update.
			if(Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
				cw.Prm_WalkSpeed       = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].WalkSpeed[Main.GAME_Difficulty] * 1.5f;
			}else {
				cw.Prm_WalkSpeed       = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].WalkSpeed[Main.GAME_Difficulty];
			}
			cw.Prm_BaseAtk         = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].BaseAtk[Main.GAME_Difficulty] *
					Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].MultiPlay_Atk_Value[GameManager.PL_Count-1];
			cw.Prm_BaseDef         = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT_GOLD].BaseDef[Main.GAME_Difficulty];
			cw.Prm_isDamageRegist  = true;

			{
				int SpawnDirection = 0;
				// SpawnDirection is a running sum, so its remainder mod 4 picks the side; for
				// example draws of 5 then 7 make 12, remainder 0, which is the top edge at Y -64.
				// Columns and rows are random multiples of 32.
				for(int i = 0;i < 50;i++) {
					SpawnDirection += rnd.Next(12);
					if(SpawnDirection %4 == 0 ) {
						cw.chrPos.X = rnd.Next(0,16) * 32;
						cw.chrPos.Y = -64;
					}else if(SpawnDirection %4 == 1 ) {
						cw.chrPos.X = rnd.Next(0,16) * 32;
						cw.chrPos.Y = 480 - 64;
					}else if(SpawnDirection %4 == 2) {
						cw.chrPos.X = -64;
						cw.chrPos.Y = rnd.Next(0,11) * 32;
					}else {
						cw.chrPos.X = 640 - 64;
						cw.chrPos.Y = rnd.Next(0,11) * 32;
					}

					// if no near
					if(FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID)) {
						return true;
					}
				}

				//	if no near(lastchance)
				CWManager.ReleaseWork(cw);
				return false;
			}
		}

		private const int LOVE_COUNT = 5;	// 倒された時に出す愛

		// 盾は最初の一撃で壊れ、SHIELD_REPAIR_TIMER後に戻る。壊れている間は_NOSの絵
		private unsafe static void Update(Main main, CharWork cw) {
			fixed(uint* pFBW = cw.arrayFreeBuffer) {
				FBW* pfbw = (FBW*)pFBW;

				// In survive mode with accel the animation advances two steps per frame instead of
				// one.
				CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
				Walker_Shield(cw, ref pfbw->hasShield, ref pfbw->ShieldRepair, SHIELD_REPAIR_TIMER, Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD_NOS, EFF_Hit.HIT_TYPE.SHIELD_BREAK_GOLD);
				Calc_Damage(cw);
				Walker_PublishLove(cw, ref pfbw->wasLovePublish, LOVE_COUNT);
				Walker_Update(cw, ref pfbw->FinalTargetPos, ref pfbw->CurrentTargetPos, ref pfbw->WaitTimer,
						CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
				// Clearing the damage here keeps the same hit from being applied again next frame.
				cw.Prm_GetDmg_Point = 0;
			}
		}

		public static void SetParm(CharWork cw, ref Vector2 Pos) {
			cw.chrPos = Pos;
		}

		protected static void Calc_Damage(CharWork cw) {
			unsafe  {
					if(cw.Prm_GetDmg_Point > 0) {
						cw.Prm_HP -= cw.Prm_GetDmg_Point;
						if(cw.Prm_HP <= 0) {
							// Each hit at or below zero HP is counted. Owner credit and combo are
							// only given while the count is below GAME_MAX_ENEMY_BOUNDinDEAD, but
							// the death animation and effect restart on every such hit.
							cw.Prm_DeadDmg_Count++;
							if(cw.Prm_DeadDmg_Count < Main.GAME_MAX_ENEMY_BOUNDinDEAD) {
								// Credit goes to the attacker's player only if the death animation
								// isn't already playing.
								if(cw.Prm_GetDmg_LastAttackerCW != null && cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead) {
									CharWork Owner = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
									if(Owner != null) {
										cw.OwnerCW = Owner;
									}
								}
								GameManager.Combo_Add(ref cw.chrPos);
							}


							CWManager.Anm_SetAnim_CHR(
									cw,
									CWManager.AnmKind.Dead,
									ref cw.chrDir
								);
							cw.chrDrawLayer = 6;

							// If no free work is available, the death effect is skipped.
							CharWork Work = CWManager.GetWork();
							if(Work != null) {
							// →死亡エフェクト
								EFF_Hit.Init(Work);
								EFF_Hit.SetParm(Work, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
							}
						}else {
							// Init sets Prm_isDamageRegist true, so the flinch animation plays
							// only if something clears that flag.
							if(!cw.Prm_isDamageRegist) {
								CWManager.Anm_SetAnim_CHR(
										cw,
										CWManager.AnmKind.Damage,
										ref cw.chrDir
									);
							}
						}
						// Hit stop applies to every damaging hit, lethal or not.
						CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
					}
			}
		}
	}
}
