/*
 * Sends hearts from a start point to a player, one at a time, and adds love points when each
 * arrives. New hearts are queued by CW_ID in the static LoveArray, with -1 marking empty slots.
 * They stay inactive until the queue's head, counting down cWaitTime, releases itself and shifts
 * the rest forward. Once active, a heart spirals inward around its target player. Init must run
 * before SetParm, and SetParm sets the start, target and points.
 */
using Microsoft.Xna.Framework;

using LanveNo.System;

namespace LanveNo.EnemyAlgo {
	public static class Love {
		private static int cWaitTime	= 3;
		private static int GENERATE_TIME = 3;
		public static int LoveCount = 0;

		private struct FBW {
			public int TargetPLIndex;
			public Vector2 StartPos;
			public float Reach;
			public float Rotate;
			public int LovePoint;
		}

		/// <summary>
		/// The -1 fill happens only on the first Init.
		/// </summary>
		private static int [] LoveArray = new int[512];
		private static bool isInitLoveArray = false;

		private static global::System.Random rnd = new global::System.Random();

		public unsafe static bool Init(CharWork cw) {
			if(!isInitLoveArray) {
				isInitLoveArray = true;
				for(int i = 0;i < LoveArray.Length; i++) {
					LoveArray[i] = -1;
				}
			}

			cw.Init(Main.CHAR_KIND.EF_LOVE);
			cw.CW_Group = CharWork.CW_GROUP.OBJECT;
			cw.chrDrawLayer = 6;
			// The ID is written at LoveCount before the shot check. If the check fails, LoveCount
			// is not advanced, so the next Init overwrites that slot.
			LoveArray[LoveCount] = cw.CW_ID;
			cw.isActive = false;

			// With an empty queue, the first heart is released on its second Update, as the wait
			// goes 1 → 0 → -1.
			if(LoveCount == 0) {
				cWaitTime = 1;
			}

			unsafe {
				fixed(uint* pFBW = cw.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					pfbw->Reach = 1f;
					pfbw->Rotate= 0;
					cw.SetUpdateFunction( Update );
				}
			}

			if(GameManager.PRN_LovePointShot()) {
				LoveCount++;
				return true;
			}else {
				CWManager.ReleaseWork(cw);
				return false;
			}
		}

		public unsafe static void SetParm(CharWork LoveCW, CharWork TargetCW, int LovePoint, Main main) {
			unsafe {
				fixed (uint* pFBW = LoveCW.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					pfbw->StartPos = Main.PRINCESS_POS;
					// The heart starts 16 pixels above the given point and stays parked at (-32,
					// -32) until it is activated.
					pfbw->StartPos.Y -= 16;
					pfbw->TargetPLIndex = Player.GetPLIndex(TargetCW);
					pfbw->LovePoint = LovePoint;
					LoveCW.chrPos = new Vector2(-32, -32);
				}
			}
		}

		public unsafe static void SetParm(CharWork LoveCW, CharWork TargetCW, int LovePoint, ref Vector2 PublishPos) {
			unsafe {
				fixed (uint* pFBW = LoveCW.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;
					pfbw->StartPos = PublishPos;
					pfbw->StartPos.Y -= 16;
					pfbw->TargetPLIndex = Player.GetPLIndex(TargetCW);
					pfbw->LovePoint = LovePoint;
					LoveCW.chrPos = new Vector2(-32, -32);
				}
			}
		}
		private unsafe static void Update(Main main, CharWork cw) {
			// Only the queue head counts down. After a release the wait resets to 3, which spaces
			// the following hearts four frames apart.
			if(!cw.isActive) {
				if(LoveArray[0] == cw.CW_ID) {
					cWaitTime--;
					if(cWaitTime < 0) {
						SoundManager.PlaySE(SoundManager.SEList.SE22_Heart, 1, 2);
						LoveCount--;
						cw.isActive = true;
						cWaitTime = GENERATE_TIME;
						// Each ID shifts one slot forward, and the shift stops once the first -1
						// has been copied.
						for(int i = 0;i < LoveArray.Length; i++) {
							LoveArray[i] = LoveArray[i+1];
							if(LoveArray[i] == -1) {
								break;
							}
						}
					}
				}
				return;
			}
			unsafe {
				fixed (uint* pFBW = cw.arrayFreeBuffer) {
					FBW* pfbw = (FBW*)pFBW;

					CWManager.Anm_UpdateAnimation(cw, 1);
					CharWork TargetCW = GameManager.PL_GetCW_byIndex(pfbw->TargetPLIndex);
					Vector2 TargetPos = TargetCW.chrPos;
					// The offset equals (StartPos - TargetPos) × Reach, measured from the player's
					// current position. At Reach 0.5 a start 100 pixels away becomes 50 pixels,
					// and that offset is then rotated around the player.
					Vector2 InitPos = pfbw->StartPos * pfbw->Reach + TargetPos * (1f - pfbw->Reach) - TargetPos;
					pfbw->Rotate -= rnd.Next(0,10) * 0.015f + 0.01f;
					// Reach shrinks by 0.0015 to 0.024 per frame, so a heart lives roughly 42 to
					// 667 frames while turning 0.01 to 0.145 radians per frame.
					pfbw->Reach -= rnd.Next(0,10) * 0.0025f + 0.0015f;
					Matrix Rot;
					Rot = Matrix.CreateRotationZ(pfbw->Rotate);

					cw.chrPos = TargetPos + Vector2.Transform(InitPos, Rot);
					// Once Reach drops below zero, the points go to the target player and the work
					// is released.
					if(pfbw->Reach < 0f) {
						GameManager.PL_AddLovePoint(pfbw->TargetPLIndex, pfbw->LovePoint);
						CWManager.ReleaseWork(cw);
					}
				}
			}
		}
	}
}
