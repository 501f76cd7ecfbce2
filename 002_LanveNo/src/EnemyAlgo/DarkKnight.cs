/*
 * Spawns and runs a dark knight monster whose private state lives in the raw free buffer of its
 * CharWork, read through the FBW layout. Init fills that buffer, sets stats from the difficulty
 * and player-count tables, and tries up to 50 random spots just outside the map edges, releasing
 * the work if none is accepted. Update then runs every frame on the same buffer in a fixed order:
 * animation, shield, damage, love drop, then walking and attacks. The damage taken this frame is
 * cleared last, so Calc_Damage must run before that point in Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
	public partial class DarkKnight : MonsterBase
	{
		static Random rnd = new Random();
		const int SHIELD_REPAIR_TIMER = 600;
        /// <summary>
        /// Overlaid on cw.arrayFreeBuffer by pointer cast in Init and Update, so it has to fit
        /// inside that buffer and both methods must use this same layout.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            public int WaitTimer;
            public bool hasShield;
            public int ShieldRepair;
            public bool wasLovePublish;
        }


		public static unsafe bool Init(CharWork cw)
		{
			fixed(uint* p= cw.arrayFreeBuffer)
			{
                FBW* fpt = (FBW*)p;

                (*fpt).FinalTargetPos = new Vector2(0, 0);
                (*fpt).CurrentTargetPos = new Vector2(0, 0);
				(*fpt).WaitTimer = 0;
                (*fpt).hasShield = true;
                (*fpt).wasLovePublish = false;
                (*fpt).ShieldRepair = 0;
            }
			cw.Init(Main.CHAR_KIND.ENE_DARK_KNIGHT);
			cw.Act_cAct = ActPlayer.ActList[(int)CWManager.AnmKind.Stand];
			cw.SetUpdateFunction(Update);
			cw.CW_Group = CharWork.CW_GROUP.MONSTER;
			// Base HP for the difficulty is scaled by a multiplayer factor indexed by PL_Count -
			// 1, so one player reads index 0; for example, 100 × 1.5 gives 150, and any fraction
			// is truncated by the int cast.
			cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
			cw.Prm_HP = cw.Prm_MaxHP;
			// Accelerated survive mode doubles walk speed, matching the doubled animation step in
			// Update.
			if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].WalkSpeed[Main.GAME_Difficulty] * 2;
			else cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].WalkSpeed[Main.GAME_Difficulty];
			cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
			cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.DARK_KNIGHT].BaseDef[Main.GAME_Difficulty];
			cw.Prm_isDamageRegist = true;

			int LoopCounter = 0;
			// Each try adds rnd.Next(12), which is 0 to 11, to a running total, and the total mod
			// 4 picks the side: 0 top, 1 bottom, 2 left, 3 right. For example, totals of 5 and
			// then 11 give bottom and then right.
			for (int i = 0; i < 50; i++)
			{
				LoopCounter += rnd.Next(12);
				if(LoopCounter % 4==0)
				{
					// X is a multiple of 32 from 0 to 480, and Y sits two grid cells above the
					// top.
					cw.chrPos.X = (rnd.Next(0, 16) * 32);
					cw.chrPos.Y = -Main.MAP_GRID_SIZE * 2;
				}
				else if (LoopCounter % 4 == 1)
				{
					cw.chrPos.X = (rnd.Next(0, 16) * 32);
					cw.chrPos.Y = 288 + (Main.MAP_GRID_SIZE * 4);
				}
				else if (LoopCounter % 4 == 2)
				{
					cw.chrPos.X = -Main.MAP_GRID_SIZE * 2;
					cw.chrPos.Y = (rnd.Next(0, 11) * 32);
				}
				else
				{
					cw.chrPos.X = 512 + (Main.MAP_GRID_SIZE * 4);
					cw.chrPos.Y = (rnd.Next(0, 11) * 32);
				}
				// The first accepted position ends Init with true; after 50 refusals the work is
				// released and false is returned, so the caller must not keep using cw.
				if (FieldManager.SetNewPosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID)) 
				{
					return true;
				}
			}
			CWManager.ReleaseWork(cw);
			return false;
		}
		const int LOVE_COUNT = 3;	//倒された時に出す愛
		static unsafe void Update(Main main, CharWork cw)
		{
			fixed(uint* p= cw.arrayFreeBuffer)
			{
				FBW* fpt = (FBW*)p;

				CWManager.Anm_UpdateAnimation(cw, Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL ? 2 : 1);
				Walker_Shield(cw, ref (*fpt).hasShield, ref (*fpt).ShieldRepair, SHIELD_REPAIR_TIMER, Main.CHAR_KIND.ENE_DARK_KNIGHT_NOS, EFF_Hit.HIT_TYPE.SHIELD_BREAK_DARK);
				Calc_Damage(cw);
				Walker_PublishLove(cw, ref (*fpt).wasLovePublish, LOVE_COUNT);
				Walker_Update(cw, ref (*fpt).FinalTargetPos, ref (*fpt).CurrentTargetPos, ref (*fpt).WaitTimer,
					CWManager.AnmKind.Atk01, CWManager.AnmKind.Atk02);
				// Cleared after every consumer has read it, so one hit is only applied once.
				cw.Prm_GetDmg_Point = 0;
			}
		}
		public static void SetParm(CharWork cw, ref Vector2 Pos)
		{
			cw.chrPos = Pos;
		}
		/// <summary>
		/// HP loss and death handling for one frame's damage. Hits landing at or below zero HP bump
		/// Prm_DeadDmg_Count, and only while it is below GAME_MAX_ENEMY_BOUNDinDEAD is a combo
		/// added. Owner credit goes to the last attacking player while the Dead animation is not
		/// yet set. The Dead animation and death effect are then applied again on each such hit. A
		/// surviving hit plays Damage only when Prm_isDamageRegist is false, and Init sets it true.
		/// Every hit triggers an 8-frame hit stop.
		/// </summary>
		protected static void Calc_Damage(CharWork cw)
		{
			CharWork ownerCW;
			if (cw.Prm_GetDmg_Point > 0)
			{
				cw.Prm_HP -= cw.Prm_GetDmg_Point;
				if (cw.Prm_HP <= 0)
				{
					cw.Prm_DeadDmg_Count++;

					if (cw.Prm_DeadDmg_Count < Main.GAME_MAX_ENEMY_BOUNDinDEAD)
					{
						if (cw.Prm_GetDmg_LastAttackerCW != null && cw.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
						{
							ownerCW = GameManager.PL_GetCW_byCWID(cw.Prm_GetDmg_LastAttackerCW.CW_ID);
							if (ownerCW != null)
							{
								cw.OwnerCW = ownerCW; //this is player
							}
						}
						GameManager.Combo_Add(ref cw.chrPos);
					}
					CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
					cw.chrDrawLayer = (int)Main.DrawLayer.Effect;
					CharWork tmpEffectCW = CWManager.GetWork();
					if (tmpEffectCW != null)
					{
						EFF_Hit.Init(tmpEffectCW);
						EFF_Hit.SetParm(tmpEffectCW, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
					}
				}
				else if (!cw.Prm_isDamageRegist)
				{
					CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Damage, ref cw.chrDir);
				}
				CWManager.Chr_SetHitStop(cw, Main.GAME_HIT_STOP_8FRAME);
			}
		}
	}
}
