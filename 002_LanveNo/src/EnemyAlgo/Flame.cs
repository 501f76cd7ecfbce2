/*
 * Sets up a flame work. SetParm stores in the work's free buffer whether the flame is an enemy's.
 * It sets the owner, the position and the velocity scaled by five, then takes its animation with
 * either the enemy or the player action object. The animation starts at a random frame.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo {
	/// <summary>
	/// 炎
	/// </summary>
	public static class Flame {
		private struct FBW {
			// 敵の攻撃
			public bool isEnemy;
		};

		// 炎の種類
		public enum FIRE_TYPE {
			FIRE,	// 消える炎
			FIRE_WALL,	// 壁になる炎
			FIRE_BALL,	// 燃えて消滅する炎
			MAX
		};

		// 乱数用
		private static Random rnd = new Random();

		// プレイヤーのアクション情報
		private static Action.Act PlAct = new Action.Act();
		// エネミーのアクション情報
		private static Action.Act EnAct = new Action.Act();

		/// <summary>
		/// 炎の設定
		/// </summary>
		public unsafe static void SetParm(
							CharWork cw,
							ref Vector2 Pos,
							ref Vector2 Velocity,
							int Damage,
							CharWork OwnerChar,
							bool isEnemy) {
			fixed (uint* pWk = &cw.arrayFreeBuffer[0]) {
				FBW* FB = (FBW*)pWk;

				FB->isEnemy = isEnemy;
				cw.OwnerCW = OwnerChar;
				cw.chrPos = Pos;
				// The given velocity is multiplied by 5, so (1, 0) becomes (5, 0).
				cw.chrVelocity = Velocity * 5f;
				if (isEnemy) {
					CWManager.Anm_SetAnim_EFF(cw, 0, EnAct);
				} else {
					CWManager.Anm_SetAnim_EFF(cw, 0, PlAct);
				}
				// rnd.Next(4) yields 0 to 3, so flames created together start on different frames.
				cw.spAnmFrame = rnd.Next(4);

				// ダメージが無ければ炎のサウンドも行わない
				if (Damage <= 0) {
					// When damage is zero or negative, the work's action reference is cleared.
					cw.Act_cAct = null;
				} else {
					SoundManager.PlaySE(SoundManager.SEList.SE08_Fire_S,
						0, -1);
				}
			}
		} 
	} // public static class Flame
} // namespace LanveNo.EnemyAlgo
