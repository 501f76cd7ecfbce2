/*
 * Shared helpers for enemies on a 32-pixel grid over a field spanning 0..512 by 0..352.
 * Calc_Damage turns the pending damage point into HP loss, death or a flinch, but does not clear
 * it; the caller clears it after the update, as Lych does. The Algo_ helpers probe nearby cells,
 * choose one-axis directions and reserve cells through FieldManager. Walker_Update and
 * Walker_Think combine them into a walking enemy's state machine. The subclass stores
 * FinalTargetPos, CurrentTargetPos and WaitTimer and passes them by ref each frame.
 */
using System;
using Microsoft.Xna.Framework;

namespace LanveNo.EnemyAlgo
{
	public class MonsterBase
	{
		private static Random rnd = new Random ();

		/// <summary>
		/// At HP &lt;= 0 the Dead animation starts, field cells are freed, the body is drawn on
		/// layer 6 and a death hit effect spawns. Later hits on the dead body repeat all of this
		/// and raise Prm_DeadDmg_Count. Only while that count stays under
		/// GAME_MAX_ENEMY_BOUNDinDEAD do they credit the attacker and add a combo. A surviving
		/// enemy flinches unless Prm_isDamageRegist is set. Hit stop applies in both cases.
		/// </summary>
		protected static void Calc_Damage (System.CharWork cw)
		{
			if (cw.Prm_GetDmg_Point > 0) {
				cw.Prm_HP -= cw.Prm_GetDmg_Point;

				if (cw.Prm_HP <= 0) {
					cw.Prm_DeadDmg_Count++;
					if (cw.Prm_DeadDmg_Count < Main.GAME_MAX_ENEMY_BOUNDinDEAD) {
						// Ownership passes only when the last attacker resolves to a player
						// character by ID, and not while the Dead action is already current.
						if (cw.Prm_GetDmg_LastAttackerCW != null 
							&& cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Dead) {
							System.CharWork lastAttacker = System.GameManager.PL_GetCW_byCWID (cw.Prm_GetDmg_LastAttackerCW.CW_ID);
							if (lastAttacker != null) {
								cw.OwnerCW = lastAttacker;
							}
						}

						System.GameManager.Combo_Add (ref cw.chrPos);
					}

					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Dead, ref cw.chrDir);
					System.FieldManager.RemoveAll (cw.CW_ID);

					cw.chrDrawLayer = 6;
					System.CharWork efWork = System.CWManager.GetWork ();
					if (efWork != null) {
						EFF_Hit.Init (efWork);
						EFF_Hit.SetParm (efWork, ref cw.chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
					}

				} else if (cw.Prm_isDamageRegist == false) {
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Damage, ref cw.chrDir);
				}

				System.CWManager.Chr_SetHitStop (cw, Main.GAME_HIT_STOP_8FRAME);
			}
		}

		public static bool Algo_CheckInsideScreen (System.CharWork cw,
			ref Vector2 FinalTargetPos,
			ref Vector2 CurrentTargetPos)
		{
			// Only the first out-of-bounds edge found is handled, checking left, right, top, then
			// bottom. The target is one cell inside, and only the crossed axis is snapped. X = -40
			// gives (int)-40 / 32 = -1, so -32 + 32 = 0. X = 530 gives 16 * 32 - 32 = 480.
			CurrentTargetPos = cw.chrPos;

			//左(X:0)から出ているか？
			if (cw.chrPos.X < 0) {
				cw.chrDir.X = 1;
				cw.chrDir.Y = 0;
				//座標微調整
				CurrentTargetPos.X = ((int)cw.chrPos.X / 32 * 32 + 32);
				// Walk starts only if that cell could be reserved. Otherwise CurrentTargetPos
				// falls back to the current position and false is returned.
				if (System.FieldManager.SetPosition ((int)CurrentTargetPos.X, (int)CurrentTargetPos.Y, cw.CW_ID)) {
					//やり直し
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir);
					return true;
				}
			}
			//右(X:512)から出ているか？
			else if (cw.chrPos.X > 512) {
				cw.chrDir.X = -1;
				cw.chrDir.Y = 0;
				//座標微調整
				CurrentTargetPos.X = ((int)cw.chrPos.X / 32 * 32 - 32);
				if (System.FieldManager.SetPosition ((int)CurrentTargetPos.X, (int)CurrentTargetPos.Y, cw.CW_ID)) {
					//やり直し
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir);
					return true;
				}
			}

			//上(Y:0)から出ているか？
			else if (cw.chrPos.Y < 0) {
				cw.chrDir.X = 0;
				cw.chrDir.Y = 1;
				//座標微調整
				CurrentTargetPos.Y = ((int)cw.chrPos.Y / 32 * 32 + 32);
				if (System.FieldManager.SetPosition ((int)CurrentTargetPos.X, (int)CurrentTargetPos.Y, cw.CW_ID)) {
					//やり直し
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir);
					return true;
				}
			}
			//下(Y:352)から出ているか？
			else if (cw.chrPos.Y > 352) {
				cw.chrDir.X = 0;
				cw.chrDir.Y = -1;
				//座標微調
				CurrentTargetPos.Y = ((int)cw.chrPos.Y / 32 * 32 - 32);
				if (System.FieldManager.SetPosition ((int)CurrentTargetPos.X, (int)CurrentTargetPos.Y, cw.CW_ID)) {
					//やり直し
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir);
					return true;
				}
			}
			CurrentTargetPos = cw.chrPos;
			return false;
		}

		/// <summary>
		/// Compares the GetNearerAxis value of the gap to the nearest player with 33, one more than
		/// the 32-pixel cell. Within that limit the enemy turns toward the player along the larger
		/// axis, with ties choosing X.
		/// </summary>
		public static bool Algo_CheckDistanceToAttackPlayer (System.CharWork cw)
		{
			//プレイヤーとの距離を調べる
			Vector2 Dir;
			System.GameManager.PL_GetNearestPlayerPos (out Dir, ref cw.chrPos);
			Dir = Dir - cw.chrPos;

			float l = System.Library.GetNearerAxis (ref Dir);

			if (l < 33) {
				if (Math.Abs (Dir.X) < Math.Abs (Dir.Y)) {
					if (Dir.Y > 0) {
						cw.chrDir = Vector2.UnitY;
					} else {
						cw.chrDir.X = 0;
						cw.chrDir.Y = -1;
					}
				} else {
					if (Dir.X > 0) {
						cw.chrDir = Vector2.UnitX;
					} else {
						cw.chrDir.X = -1;
						cw.chrDir.Y = 0;
					}
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// Nothing is probed outside the field. The probed cell is one step along chrDir with each
		/// component truncated to int, so only a unit component moves the probe. A barricade or
		/// catapult counts when GetNearerAxis of the gap is under 34.
		/// </summary>
		public static bool Algo_CheckFrontIsBarricade (System.CharWork cw)
		{
			//範囲チェック
			if ((cw.chrPos.X < 0)||(cw.chrPos.X > 512) || 
				(cw.chrPos.Y < 0)||(cw.chrPos.Y > 352)) {
				//範囲外なので即抜ける
				return false;
			}

			int cwID = System.FieldManager.GetCharIDFromPosition (
				          (int)(cw.chrPos.X + ((int)cw.chrDir.X * 32)),
				          (int)(cw.chrPos.Y + ((int)cw.chrDir.Y * 32)));
			if (cwID == -1) {
				return false;
			}
			System.CharWork frontCW = System.CWManager.GetCharWorkByID (cwID);
			if (frontCW == null) {
				return false;
			}

			if ((frontCW.kind == Main.CHAR_KIND.EF_BARRICADE) ||
				(frontCW.kind == Main.CHAR_KIND.EF_CATAPULT)) {
				Vector2 Dis = cw.chrPos - frontCW.chrPos;
				if (System.Library.GetNearerAxis (ref Dis) < 34) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The side cells come from swapping chrDir's components: facing (1, 0) probes (0, +32)
		/// first and then (0, -32). The first side that matches wins and its position is written to
		/// BarricadePos, which is untouched when false is returned.
		/// </summary>
		public static bool Algo_CheckSideIsBarricade (System.CharWork cw, ref Vector2 BarricadePos)
		{
			//左側
			int cwID = System.FieldManager.GetCharIDFromPosition (
				           (int)(cw.chrPos.X + ((int)cw.chrDir.Y * 32)),
				           (int)(cw.chrPos.Y + ((int)cw.chrDir.X * 32)));
			if (cwID != -1) {
				System.CharWork leftCW = System.CWManager.GetCharWorkByID (cwID);
				if (leftCW != null) {
					if ((leftCW.kind == Main.CHAR_KIND.EF_BARRICADE) ||
						(leftCW.kind == Main.CHAR_KIND.EF_CATAPULT)) {
						Vector2 Dis = cw.chrPos - leftCW.chrPos;
						if (System.Library.GetNearerAxis (ref Dis) < 34) {
							BarricadePos.X = cw.chrPos.X + ((int)cw.chrDir.Y * 32);
							BarricadePos.Y = cw.chrPos.Y + ((int)cw.chrDir.X * 32);
							return true;
						}
					}
				}
			}
			//右側
			cwID = System.FieldManager.GetCharIDFromPosition (
				(int)(cw.chrPos.X + ((int)cw.chrDir.Y * 32 * -1)),
				(int)(cw.chrPos.Y + ((int)cw.chrDir.X * 32 * -1)));
			if (cwID == -1) {
				return false;
			}
			System.CharWork rightCW = System.CWManager.GetCharWorkByID (cwID);
			if (rightCW == null) {
				return false;
			}
			if ((rightCW.kind == Main.CHAR_KIND.EF_BARRICADE) ||
				(rightCW.kind == Main.CHAR_KIND.EF_CATAPULT)) {
				Vector2 Dis = cw.chrPos - rightCW.chrPos;
				if (System.Library.GetNearerAxis (ref Dis) < 34) {
					BarricadePos.X = cw.chrPos.X + ((int)cw.chrDir.Y * 32 * -1);
					BarricadePos.Y = cw.chrPos.Y + ((int)cw.chrDir.X * 32 * -1);
					return true;
				}
			}
			return false;
		}

		public static bool Algo_GoRandomPosition (System.CharWork cw,
			ref Vector2 FinalTargetPos,
			ref Vector2 CurrentTargetPos)
		{
			//一番近いプレイヤーをターゲットにする
			Vector2 dis;
			// d is the distance to the nearest player and sets the scatter. Each axis gets an
			// offset of d times (0.5 - U), with U in [0, 1), and is then snapped to the grid by
			// integer division. Example: X = 160, d = 100, U = 0.2 gives 190, which snaps to 5 *
			// 32 = 160.
			float d = System.GameManager.PL_GetNearestPlayerPos (out dis, ref cw.chrPos);

			//位置をオフセットしてランダムに決定
			FinalTargetPos.X = (int)(d * (0.5f - (float)rnd.NextDouble ()) + cw.chrPos.X) / 32;
			FinalTargetPos.X = FinalTargetPos.X * 32;

			FinalTargetPos.Y = (int)(d * (0.5f - (float)rnd.NextDouble ()) + cw.chrPos.Y) / 32;
			FinalTargetPos.Y = FinalTargetPos.Y * 32;

			//範囲チェック
			if (FinalTargetPos.X < 0) {
				FinalTargetPos.X = 0;
			}
			if (FinalTargetPos.X > 512) {
				FinalTargetPos.X = 512;
			}
			if (FinalTargetPos.Y < 0) {
				FinalTargetPos.Y = 0;
			}
			if (FinalTargetPos.Y > 352) {
				FinalTargetPos.Y = 352;
			}

			//位置チェックして移動先設定
			if (System.CWManager.ChrAlgo_WhereWillIGo (ref cw.chrPos,
				    ref FinalTargetPos,
				    out CurrentTargetPos,
				    cw.CW_ID)) {
				//移動アニメに切り替え
				System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref cw.chrDir);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Snaps an off-grid character onto a neighbouring cell and reserves it. X is handled
		/// first: the neighbour toward tPos is tried before the other, so X = 70 heading right
		/// tries 96 and then 64. Y is only considered when X is already aligned, and a failed X
		/// attempt returns false without trying Y. The limits -64..576 and -64..416 allow cells up
		/// to two beyond the field. False is also returned when both axes are already aligned.
		/// </summary>
		public static bool Algo_CheckIllegalPos (System.CharWork cw,
			ref Vector2 tPos, 
			out Vector2 nextPos)
		{
			Vector2 CurrentPos = cw.chrPos;
			Vector2 f = (tPos) - CurrentPos;
			nextPos = CurrentPos;
			float d = Math.Abs (CurrentPos.X % 32);
			if (d > 0) {
				if (f.X > 0) {
					nextPos.X = (int)(CurrentPos.X / 32) * 32 + 32;
					//右フチを越えていないか
					if (nextPos.X <= 576) {
						if (System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
							//おけるなら抜ける
							return true;
						}
						nextPos.X = (int)(CurrentPos.X / 32) * 32;
						if (System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
							//おけるなら抜ける
							return true;
						}
					}
				} else {
					nextPos.X = (int)(CurrentPos.X / 32) * 32;
					//左フチを越えていないか
					if (nextPos.X >= -64) {
						if (System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
							//おけるなら抜ける
							return true;
						}
						nextPos.X = (int)(CurrentPos.X / 32) * 32 + 32;
						if (System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
							//おけるなら抜ける
							return true;
						}
					}
				}
				//おけないのでやり直し
				return false;
			}
			d = Math.Abs (CurrentPos.Y % 32);
			if (d > 0) {
				if (f.Y > 0) {
					//下フチを越えていないか
					nextPos.Y = (int)(CurrentPos.Y / 32) * 32 + 32;
					if ((nextPos.Y <= 416) && System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
						//おけるなら抜ける
						return true;
					}
					//上フチを越えていないか
					nextPos.Y = (int)(CurrentPos.Y / 32) * 32;
					if ((nextPos.Y >= -64) && System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
						//おけるなら抜ける
						return true;
					}
				} else {
					//上フチを越えていないか
					nextPos.Y = (int)(CurrentPos.Y / 32) * 32;
					if ((nextPos.Y >= -64) && System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
						//おけるなら抜ける
						return true;
					}
					//下フチを越えていないか
					nextPos.Y = (int)(CurrentPos.Y / 32) * 32 + 32;
					if ((nextPos.Y <= 416) && System.FieldManager.SetPosition ((int)nextPos.X, (int)nextPos.Y, cw.CW_ID)) {
						//おけるなら抜ける
						return true;
					}
				}
				//おけないのでやり直し
				return false;
			}
			return false;
		}

		/// <summary>
		/// Picks a one-axis step toward FinalTargetPos. Half the time it takes the axis with the
		/// larger gap, with ties taking Y. Otherwise it takes Y when X dominates but Y still
		/// differs by a cell or more, or when Y dominates and X is within a cell; in every other
		/// case it takes X. Example: gap (100, 40) gives X on the first path and Y on the second,
		/// while (100, 10) gives X on both.
		/// </summary>
		public static void Algo_GetNearestWay (System.CharWork cw,
			ref Vector2 FinalTargetPos,
			ref Vector2 NearestDir)
		{
			Vector2 Vec = FinalTargetPos - cw.chrPos;
			NearestDir = Vector2.Zero;
			if (rnd.Next (2) == 0) {
				//先に差分の多い最短経路を取る
				if (Math.Abs (Vec.X) > Math.Abs (Vec.Y)) {
					if (Vec.X > 0) {
						NearestDir.X = 1;
					} else {
						NearestDir.X = -1;
					}
				} else {
					if (Vec.Y > 0) {
						NearestDir.Y = 1;
					} else {
						NearestDir.Y = -1;
					}
				}
			} else {
				//別ルートを通る
				if (((Math.Abs (Vec.X) > Math.Abs (Vec.Y)) && (Math.Abs (Vec.Y) >= 32))
					|| ((Math.Abs (Vec.X) < Math.Abs (Vec.Y)) && (Math.Abs (Vec.X) < 32))) {
					if (Vec.Y > 0) {
						NearestDir.Y = 1;
					} else {
						NearestDir.Y = -1;
					}
				} else {
					if (Vec.X > 0) {
						NearestDir.X = 1;
					} else {
						NearestDir.X = -1;
					}
				}

			}
		}

		/// <summary>
		/// True when the remaining distance is shorter than one step, so the caller can snap onto
		/// the target instead of stepping past it.
		/// </summary>
		public static bool Algo_CheckReachCurrentTarget (System.CharWork cw, ref Vector2 CurrentTargetPos)
		{
			Vector2 Dis = CurrentTargetPos - cw.chrPos;
			float l = Dis.Length ();
			if (l < cw.Prm_WalkSpeed) {
				//目的地まで移動できる距離なら行けるところ
				return true;
			}
			return false;
		}

		//縦か横か、移動できるベクトルを出す
		public static void CharaMove2Way (System.CharWork cw, ref Vector2 CurrentTargetPos)
		{
			// Keeps only the dominant axis, so ties move along Y. Walker_Update calls this only
			// while the target is at least WalkSpeed away.
			cw.chrDir = CurrentTargetPos - cw.chrPos;
			float p = Math.Abs (cw.chrDir.X);
			float q = Math.Abs (cw.chrDir.Y);
			if (p > q) {
				cw.chrDir.Y = 0;
			} else {
				cw.chrDir.X = 0;
			}
			cw.chrDir.Normalize ();
			cw.chrPos += cw.chrDir * cw.Prm_WalkSpeed;
			//アニメ方向だけは変更する
			System.CWManager.Anm_SetAnim_CHR (
				cw,
				System.CWManager.AnmKind.Walk,
				ref cw.chrDir,
				false,
				true,
				true,
				false,
				true);
		}

		public static void SetCharaPosition (System.CharWork cw, Vector2 NewPos)
		{
			// The position changes only if FieldManager.SetNewPosition accepts the new cell;
			// otherwise the character stays where it is.
			if (System.FieldManager.SetNewPosition ((int)NewPos.X, (int)NewPos.Y, cw.CW_ID)) {
				cw.chrPos = NewPos;
			}
		}

		//お姫様を目指し、近くのプレイヤーには寄り道する距離
		private const float WALKER_PLAYER_REACH = 96;

		//歩くモンスター共通の行動（Stand/Walk/攻撃/Damage/Dead）
		//PlayerAtk：プレイヤー（お姫様）への攻撃、BarricadeAtk：バリケードへの攻撃
		protected static void Walker_Update (System.CharWork cw,
			ref Vector2 FinalTargetPos,
			ref Vector2 CurrentTargetPos,
			ref int WaitTimer,
			System.CWManager.AnmKind PlayerAtk,
			System.CWManager.AnmKind BarricadeAtk)
		{
			// After Damage, WaitTimer is set to 0, so the next Stand frame takes it to -1 and a
			// new plan is made at once. Other finished actions wait 0..29 frames.
			switch (cw.Act_cAct.Act_ActKind) {
			case System.CWManager.AnmKind.Stand:
				if (cw.Act_newAct) {
					cw.Act_newAct = false;
				}
				WaitTimer--;
				if (WaitTimer < 0) {
					Walker_Think (cw, ref FinalTargetPos, ref CurrentTargetPos, ref WaitTimer, PlayerAtk, BarricadeAtk);
				}
				break;

			case System.CWManager.AnmKind.Walk:
				if (cw.Act_newAct) {
					cw.Act_newAct = false;
				}
				//予約していないマスへは行かない（ダメージ等で予約がずれた時）
				if (System.FieldManager.GetCharIDFromPosition ((int)CurrentTargetPos.X, (int)CurrentTargetPos.Y) != cw.CW_ID) {
					Walker_Think (cw, ref FinalTargetPos, ref CurrentTargetPos, ref WaitTimer, PlayerAtk, BarricadeAtk);
				} else if (Algo_CheckReachCurrentTarget (cw, ref CurrentTargetPos)) {
					//マスに着いたら次を決める
					cw.chrPos = CurrentTargetPos;
					// Snapping onto the reached cell keeps the character exactly on the grid for
					// the next decision.
					Walker_Think (cw, ref FinalTargetPos, ref CurrentTargetPos, ref WaitTimer, PlayerAtk, BarricadeAtk);
				} else {
					CharaMove2Way (cw, ref CurrentTargetPos);
				}
				break;

			case System.CWManager.AnmKind.Damage:
				if (cw.Act_newAct) {
					cw.Act_newAct = false;
				}
				if (cw.spLoopCounter > 0) {
					WaitTimer = 0;
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
				}
				break;

			case System.CWManager.AnmKind.Dead:
				if (cw.Act_newAct) {
					cw.Act_newAct = false;
					System.FieldManager.RemoveAll (cw.CW_ID);
					// The blow strength is twice the damage still pending on the first Dead frame,
					// so it depends on that value not having been cleared yet.
					System.CWManager.BlowChara (cw, ref cw.Prm_GetDmg_EnemyPos, cw.Prm_GetDmg_Point * 2);
				}
				//吹っ飛び
				cw.chrVelocity *= 1.1f;
				// Each frame the velocity grows by 10% and gains 0.2 along +Y, which bends the
				// flight into an accelerating arc.
				cw.chrVelocity.Y += 0.2f;
				if (cw.spLoopCounter > 0) {
					System.FieldManager.RemoveAll (cw.CW_ID);
					//ラスボスの子分（MasterGoblinが投げる）は管理に登録されていないので自分で消える
					if (cw.CW_Group == System.CharWork.CW_GROUP.LASTBOSS_CHILD)
						System.CWManager.ReleaseWork (cw);
					else
						System.GameManager.MON_unRegistMonster (cw);
				}
				break;

			default:	//攻撃など：アニメが終わったら待機へ
				if (cw.Act_newAct) {
					cw.Act_newAct = false;
				}
				if (cw.spLoopCounter > 0) {
					WaitTimer = rnd.Next (30);
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
				}
				break;
			}
		}

		//次の行動を決める：攻撃、バリケード破壊、移動、待ち
		private static void Walker_Think (System.CharWork cw,
			ref Vector2 FinalTargetPos,
			ref Vector2 CurrentTargetPos,
			ref int WaitTimer,
			System.CWManager.AnmKind PlayerAtk,
			System.CWManager.AnmKind BarricadeAtk)
		{
			//プレイヤー（お姫様）が届くところにいれば攻撃
			if (Algo_CheckDistanceToAttackPlayer (cw)) {
				// The checks run in a fixed priority and each returns once it acts: attack a
				// player, break the front barricade, re-enter the field, break a barricade toward
				// the target, walk a path, break a side barricade, detour, and finally wait.
				System.CWManager.Anm_SetAnim_CHR (cw, PlayerAtk, ref cw.chrDir);
				return;
			}
			//正面のバリケードを壊す
			if (Algo_CheckFrontIsBarricade (cw)) {
				System.CWManager.Anm_SetAnim_CHR (cw, BarricadeAtk, ref cw.chrDir);
				return;
			}
			//画面外なら中へ
			if (Algo_CheckInsideScreen (cw, ref FinalTargetPos, ref CurrentTargetPos)) {
				return;
			}

			//近くのプレイヤーへ、いなければお姫様へ
			Vector2 plPos;
			float d = System.GameManager.PL_GetNearestPlayerPos (out plPos, ref cw.chrPos);
			// A distance of 0..95 (under three cells) targets that player. A negative distance or
			// a farther player falls back to the character at player index 4, or to PRINCESS_POS
			// when that lookup is null.
			if (d >= 0 && d < WALKER_PLAYER_REACH) {
				FinalTargetPos = plPos;
			} else {
				System.CharWork prnCW = System.GameManager.PL_GetCW_byIndex (4);
				FinalTargetPos = (prnCW != null) ? prnCW.chrPos : Main.PRINCESS_POS;
			}
			//目的地への向きをバリケードがふさいでいれば壊す（回り道で行き来し続けないように）
			Vector2 lastDir = cw.chrDir;
			Algo_GetNearestWay (cw, ref FinalTargetPos, ref cw.chrDir);
			if (Algo_CheckFrontIsBarricade (cw)) {
				System.CWManager.Anm_SetAnim_CHR (cw, BarricadeAtk, ref cw.chrDir);
				return;
			}
			cw.chrDir = lastDir;
			if (System.CWManager.ChrAlgo_WhereWillIGo (ref cw.chrPos, ref FinalTargetPos, out CurrentTargetPos, cw.CW_ID)) {
				// Walk is restarted, facing the new cell, only when the enemy is not already
				// walking, so an ongoing walk keeps its animation.
				if (cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Walk) {
					Vector2 dir = CurrentTargetPos - cw.chrPos;
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Walk, ref dir);
				}
				return;
			}

			//進めない：横のバリケードを壊す
			Vector2 barPos = Vector2.Zero;
			if (Algo_CheckSideIsBarricade (cw, ref barPos)) {
				// Faces the side barricade using the normalised vector from the current position
				// before attacking it.
				cw.chrDir = barPos - cw.chrPos;
				cw.chrDir.Normalize ();
				System.CWManager.Anm_SetAnim_CHR (cw, BarricadeAtk, ref cw.chrDir);
				return;
			}
			//適当な場所へ回り込む
			if (Algo_GoRandomPosition (cw, ref FinalTargetPos, ref CurrentTargetPos)) {
				return;
			}
			//何もできなければ少し待つ
			WaitTimer = 10 + rnd.Next (20);
			if (cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Stand) {
				System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Stand, ref cw.chrDir);
			}
		}

		//死んだ時に一度だけ、その場から愛を出す
		protected static void Walker_PublishLove (System.CharWork cw, ref bool wasLovePublish, int LoveCount)
		{
			// The caller must keep wasLovePublish across frames so that love is published once
			// rather than on every Dead frame.
			if (!wasLovePublish && cw.Act_cAct.Act_ActKind == System.CWManager.AnmKind.Dead) {
				wasLovePublish = true;
				System.GameManager.Love_Publish (LoveCount, ref cw.chrPos);
			}
		}

		//盾：最初の一撃を防いで壊れ（盾なしの絵に）、その後はのけぞる。RepairTimeで直る
		protected static void Walker_Shield (System.CharWork cw,
			ref bool hasShield,
			ref int ShieldRepair,
			int RepairTime,
			Main.CHAR_KIND NoShieldKind,
			EFF_Hit.HIT_TYPE BreakHit)
		{
			// While the shield is up, a pending hit is absorbed by zeroing Prm_GetDmg_Point, which
			// only works if this runs before Calc_Damage. Breaking the shield clears
			// Prm_isDamageRegist so later hits flinch. After that the repair timer counts down on
			// every call, and at 0 or below it restores the shield and the normal sprite.
			if (cw.Act_cAct.Act_ActKind == System.CWManager.AnmKind.Dead) {
				return;
			}
			if (hasShield) {
				if (cw.Prm_GetDmg_Point > 0) {
					cw.Prm_GetDmg_Point = 0;
					hasShield = false;
					ShieldRepair = RepairTime;
					cw.Prm_isDamageRegist = false;
					cw.LoadSp (NoShieldKind);
					System.SoundManager.PlaySE (System.SoundManager.SEList.SE26_BarBreak, 1, 1);
					System.CharWork efWork = System.CWManager.GetWork ();
					if (efWork != null) {
						EFF_Hit.Init (efWork);
						EFF_Hit.SetParm (efWork, ref cw.chrPos, BreakHit);
					}
				}
			} else {
				ShieldRepair--;
				if (ShieldRepair <= 0) {
					hasShield = true;
					cw.Prm_isDamageRegist = true;
					cw.LoadSp (cw.kind);
				}
			}
		}

		//溜まったダメージが限界を超えた時だけのけぞる（RegistTimeごとに1ずつ回復）
		protected static void Walker_RegistDamage (System.CharWork cw,
			ref int RegistDamageLimit,
			ref int RegistDamageTime,
			int MaxLimit,
			int MaxTime)
		{
			// Every MaxTime + 1 calls the limit regains 1, up to MaxLimit. Each hit subtracts its
			// damage, and reaching 0 or below refills the limit and forces Damage. Example:
			// MaxLimit 10 with hits of 4 goes 6, 2, -2, flinching on the third hit.
			RegistDamageTime--;
			if (RegistDamageTime < 0) {
				RegistDamageTime = MaxTime;
				if (RegistDamageLimit < MaxLimit) {
					RegistDamageLimit++;
				}
			}
			if (cw.Prm_GetDmg_Point > 0 && cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Dead) {
				RegistDamageLimit -= cw.Prm_GetDmg_Point;
				if (RegistDamageLimit <= 0) {
					RegistDamageLimit = MaxLimit;
					System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Damage, ref cw.chrDir);
				}
			}
		}

		//火吹き：待ち時間が過ぎ、近くに敵がいれば攻撃２を始める。FireDirは敵への向き
		protected static bool Walker_StartFire (System.CharWork cw, ref int FireWait, int WaitTime, out Vector2 FireDir)
		{
			// FireDir keeps chrDir on every false return, and a positive FireWait is only counted
			// down. Firing needs Stand or Walk and a nearest player more than 0 and at most 192
			// away. The body then faces the larger axis of the aim, with ties facing Y. The next
			// cooldown is WaitTime..2*WaitTime-1.
			FireDir = cw.chrDir;
			if (FireWait > 0) {
				FireWait--;
				return false;
			}
			if (cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Stand
				&& cw.Act_cAct.Act_ActKind != System.CWManager.AnmKind.Walk) {
				return false;
			}
			Vector2 plPos;
			float d = System.GameManager.PL_GetNearestPlayerPos (out plPos, ref cw.chrPos);
			if (d <= 0 || d > WALKER_PLAYER_REACH * 2) {
				return false;
			}
			FireDir = plPos - cw.chrPos;
			FireDir.Normalize ();
			//体の向きは縦横
			cw.chrDir = FireDir;
			if (Math.Abs (FireDir.X) > Math.Abs (FireDir.Y)) {
				cw.chrDir.Y = 0;
			} else {
				cw.chrDir.X = 0;
			}
			cw.chrDir.Normalize ();
			FireWait = WaitTime + rnd.Next (WaitTime);
			System.CWManager.Anm_SetAnim_CHR (cw, System.CWManager.AnmKind.Atk02, ref cw.chrDir);
			return true;
		}

		//Dir方向へWay発の火の玉を扇状に撃つ
		internal static void Walker_ShootFire (System.CharWork cw, Vector2 Dir, EF_FireBall.FIREBALL_TYPE Type, float Speed, int Way)
		{
			// Shots fan around Dir with offsets of 0.35 along its perpendicular: Way 3 gives s =
			// -0.35, 0 and 0.35, and Way 2 gives ±0.175. Shooting stops at the first null GetWork,
			// so fewer shots may leave.
			if (Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
				Speed *= 2;
			}
			for (int i = 0; i < Way; i++) {
				float s = (i - (Way - 1) * 0.5f) * 0.35f;
				Vector2 d = new Vector2 (Dir.X - Dir.Y * s, Dir.Y + Dir.X * s);
				System.CharWork efWork = System.CWManager.GetWork ();
				if (efWork == null) {
					return;
				}
				EF_FireBall.Init (efWork);
				EF_FireBall.SetParm (efWork, ref cw.chrPos, ref d, Speed, Type, 3, 1.0f, 1);
			}
		}
	}
}
