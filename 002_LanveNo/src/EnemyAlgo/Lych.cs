/*
 * Drives a ghost-like enemy that appears on a random 32-pixel cell facing the princess and plays
 * its spawn animation. It then loops: attack, fire a three-way fan of fireballs as the attack
 * ends, linger, teleport to a new cell, pause, and attack again. Init lays an FBW record over the
 * character's free buffer and registers Update as the per-frame callback. Update applies pending
 * damage first and then advances whichever action is current. Wait times come from one class-wide
 * Random.
 */
using System;
using Microsoft.Xna.Framework;

namespace LanveNo.EnemyAlgo
{
    public class Lych : MonsterBase
    {
		/// <summary>
		/// One generator shared by every Lych; MonsterBase keeps its own separate one.
		/// </summary>
		private static Random rnd = new Random ();

        /// <summary>
        /// Laid over the start of arrayFreeBuffer. Two Vector2 fields and an int take 20 bytes, so
        /// that buffer needs at least five uint slots.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
        }

        /// <summary>
        /// Must run before the first Update, because Update reads the FBW fields written here.
        /// WaitTimer starts at 60..299, since rnd.Next(240) yields 0..239. Always returns true.
        /// </summary>
        public static bool Init(System.CharWork cw)
        {
			unsafe{
			// fixed pins the array so the pointer stays valid while the struct is written through
			// it.
			fixed (uint* buf = &cw.arrayFreeBuffer[0]) {
			FBW* fbw = (FBW*)buf;
            fbw->FinalTargetPos = new Vector2(0, 0);
            fbw->CurrentTargetPos = new Vector2(0, 0);
            fbw->WaitTimer = 60 + rnd.Next(240);
				}
			}

            cw.Init(Main.CHAR_KIND.ENE_GHOST_LYCH);
            cw.SetUpdateFunction(new System.CharWork.ExecAlgo(Update));

			// Placing the ghost before choosing the animation lets Anm_SetAnim_CHR take the facing
			// that MoveGhost just set.
			MoveGhost (cw);

            cw.Act_cAct = Action.ActPlayer.ActList[(int)System.CWManager.AnmKind.Make];
			System.CWManager.Anm_SetAnim_CHR(cw, System.CWManager.AnmKind.Make, ref cw.chrDir);

            cw.CW_Group = System.CharWork.CW_GROUP.MONSTER;
            // MaxHP for the current difficulty is scaled by the multiplayer factor and truncated
            // to int. PL_Count - 1 indexes that factor, so PL_Count must be at least 1. Attack is
            // scaled the same way, but walk speed and defence are not.
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].MultiPlay_HP_Value[System.GameManager.PL_Count - 1]);
            cw.Prm_HP = cw.Prm_MaxHP;
            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].MultiPlay_Atk_Value[System.GameManager.PL_Count - 1];
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.LYCH].BaseDef[Main.GAME_Difficulty];
            return (true);
        }

	/// <summary>
	/// Picks a random grid cell and faces the princess along the axis with the larger gap.
	/// rnd.Next(32, 480) gives 32..479, and dividing by 32 and multiplying back snaps that to
	/// 32..448; Y lands on 32..288. Example: gaps x = 100 and y = -40 choose X, and because x is
	/// positive the facing becomes X = -1. Equal gaps choose X.
	/// </summary>
	private static void MoveGhost (System.CharWork cw)
	{
		cw.chrPos.X = rnd.Next (32, 480) / 32 * 32;
		cw.chrPos.Y = rnd.Next (32, 320) / 32 * 32;
		float y = cw.chrPos.Y - Main.PRINCESS_POS.Y;
		float x = cw.chrPos.X - Main.PRINCESS_POS.X;
		cw.chrDir = Vector2.Zero;
		if (Math.Abs (y) > Math.Abs (x)) {
			if (y > 0) {
				cw.chrDir.Y = -1;
			} else {
				cw.chrDir.Y = 1;
			}
		} else {
			if (x > 0) {
				cw.chrDir.X = -1;
			} else {
				cw.chrDir.X = 1;
			}
		}
	}

	private static void Update (Main main, System.CharWork cw)
	{
		unsafe
        {
			fixed (uint* buf = &cw.arrayFreeBuffer [0]) {
				FBW* pFBF = (FBW*)buf;

				// Accelerated survive mode advances the animation 2 steps per frame, matching the
				// doubled fireball speed below.
				if ((Main.GAME_isSURVIVEMODE) && (Main.GAME_isACCEL)) {
					System.CWManager.Anm_UpdateAnimation (cw, 2);
				} else {
					System.CWManager.Anm_UpdateAnimation (cw, 1);
				}
				// The pending damage read here is cleared at the end of Update, so each hit is
				// counted once.
				Calc_Damage (cw);

				switch (cw.Act_cAct.Act_ActKind) {
				case System.CWManager.AnmKind.Stand:
					// Act_newAct is true only on an action's first frame, so the ghost sound plays
					// once per Stand.
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
						System.SoundManager.PlaySE (System.SoundManager.SEList.SE17_Ghost, 1, 0);
					}
					pFBF->WaitTimer--;
					// When the pause runs out, WaitTimer is set to 10..29. Walk later counts that
					// value down before teleporting.
					if (pFBF->WaitTimer < 0) {
						pFBF->WaitTimer = 10 + rnd.Next (20);
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Atk01, ref cw.chrDir, true, false);
					}
					break;

				case System.CWManager.AnmKind.Walk:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					// The wait only counts down on updates where spLoopCounter is positive. When
					// it expires, a fresh 60..299 pause is set for the Stand that follows the
					// teleport.
					if (cw.spLoopCounter > 0) {
						pFBF->WaitTimer--;
						if (pFBF->WaitTimer < 0) {
							pFBF->WaitTimer = 60 + rnd.Next (240);
							MoveGhost (cw);
							System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
						}
					}
					break;

				case System.CWManager.AnmKind.Make:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Atk01, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Atk01:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					// The attack has ended: switch to Walk and fire three shots from the current
					// position. The middle shot follows chrDir. Each side shot adds ±0.35 times
					// the non-zero component to the zero one, so chrDir (1, 0) gives (1, -0.35)
					// and (1, 0.35). A shot is skipped when GetWork returns null. Speed is 3.5, or
					// 7 in accelerated survive mode.
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir, true, false);

						System.CharWork efWork = System.CWManager.GetWork ();
						if (efWork != null) {
							EF_FireBall.Init (efWork);
							if ((Main.GAME_isSURVIVEMODE) && (Main.GAME_isACCEL)) {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref cw.chrDir, (3.5f * 2), EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.65f, 2);
							} else {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref cw.chrDir, 3.5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.65f, 2);
							}
						}

						Vector2 dir = cw.chrDir;
						efWork = System.CWManager.GetWork ();
						if (efWork != null) {
							dir.X = cw.chrDir.Y * -0.35f + cw.chrDir.X;
							dir.Y = cw.chrDir.X * -0.35f + cw.chrDir.Y;
							EF_FireBall.Init (efWork);
							if ((Main.GAME_isSURVIVEMODE) && (Main.GAME_isACCEL)) {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref dir, (3.5f * 2), EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.5f, 2);
							} else {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref dir, 3.5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.5f, 2);
							}
						}

						efWork = System.CWManager.GetWork ();
						if (efWork != null) {
							dir.X = cw.chrDir.Y * 0.35f + cw.chrDir.X;
							dir.Y = cw.chrDir.X * 0.35f + cw.chrDir.Y;
							EF_FireBall.Init (efWork);
							if ((Main.GAME_isSURVIVEMODE) && (Main.GAME_isACCEL)) {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref dir, (3.5f * 2), EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.5f, 2);
							} else {
								EF_FireBall.SetParm (efWork, ref cw.chrPos, ref dir, 3.5f, EF_FireBall.FIREBALL_TYPE.FIREBALL_L_ENEMY, 3, 0.5f, 2);
							}
						}
					}
					break;

				// Atk02 to Atk05 and Sp03 to Sp05 return to Stand when their animation loops. Sp01
				// goes through Sp02 first.
				case System.CWManager.AnmKind.Atk02:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Atk03:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Atk04:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Atk05:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Sp01:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Sp02, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Sp02:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Sp03:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Sp04:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Sp05:
					if (cw.Act_newAct) {
						cw.Act_newAct = false;
					}
					if (cw.spLoopCounter > 0) {
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
					}
					break;

				case System.CWManager.AnmKind.Damage:
					if (cw.Act_newAct) {
						// On the first Damage frame, the cell at CurrentTargetPos is reserved for
						// this character ID.
						System.FieldManager.SetPosition ((int)pFBF->CurrentTargetPos.X, (int)pFBF->CurrentTargetPos.Y, cw.CW_ID);
						cw.Act_newAct = false;
					}
					//ダメージアニメが終わったら別の位置へ移動する
					if (cw.spLoopCounter > 0) {
						// After the flinch the ghost teleports and replays its spawn animation.
						// The decrement below leaves WaitTimer at 59..298.
						pFBF->WaitTimer = 60 + rnd.Next (240);
						MoveGhost (cw);
						System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Make, ref cw.chrDir);

						pFBF->WaitTimer--;
					}
					break;

				case System.CWManager.AnmKind.Dead:
					if (cw.Act_newAct) {
						//死亡アニメの切り替わり
						cw.Act_newAct = false;
					}

					if (cw.spLoopCounter > 0) {
						//死亡アニメが終わったらフィールドから削除する
						System.FieldManager.RemoveAll (cw.CW_ID);
						System.GameManager.MON_unRegistMonster (cw);
					}
					break;
				}

				// Clearing the damage stops Calc_Damage from subtracting the same hit again on the
				// next frame.
				cw.Prm_GetDmg_Point = 0;
				}
            }
        }



        /// <summary>
        /// Moves the character only; facing and the FBW record are left as they are.
        /// </summary>
        public static void SetParm(System.CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;
        }

    }
}
