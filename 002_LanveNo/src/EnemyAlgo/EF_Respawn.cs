/*
 * Runs a player-respawn effect held in a CharWork. Init makes the work an effect on draw layer 6
 * with the PL_RESPAWN animation and the Update callback, and sets the number-display ID to -1.
 * SetParm must follow. It stores the panel index, color and class in the work's free buffer and
 * creates a second work that shows the player number. Each Update advances both animations, moves
 * the effect onto the player panel and puts the number 16 units above it. Once the effect's
 * spLoopCounter is positive, Update releases both works.
 */
using Microsoft.Xna.Framework;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo {
	/// <summary>
	/// プレイヤー出現エフェクトおよびプレイヤー出現処理
	/// </summary>
	public static class EF_Respawn {
		// ワークバッファ
		private struct FBW {
			// 出現させるパネルのキャラワークIDのポインタ
			public int PlIndex;
			// プレイヤー番号のキャラワークワークID
			public int PlNum_CWID;
			// 0:青 1:赤 2:緑 3:黄 4:紫
			public Main.COLOR_KIND PlColor;
			// 0:DK 1:Swd
			public Main.CLASS_KIND PlClass;
		};

		// 乱数用
		private static int seed;

		/// <summary>
		/// 初期化
		/// </summary>
		/// <param name="cw">キャラワーク</param>
		public unsafe static void Init(CharWork cw) {
			cw.Init(Main.CHAR_KIND.EF_GAMEINFO);
			cw.CW_Group = CharWork.CW_GROUP.EFFECT;
			cw.chrDrawLayer = 6;
			CWManager.Anm_SetAnim_EFF(
				cw,
				(int)GameManager.GameInfo_Anim.PL_RESPAWN,
				null
			);
			cw.SetUpdateFunction(Update);

			// FBW is laid over the work's uint free buffer through a pinned pointer, so its fields
			// persist between calls only inside that buffer.
			fixed (uint* pWk = &cw.arrayFreeBuffer[0]) {
				FBW* FB = (FBW*)pWk;
				// 番号表示ワークはSetParmで作る
				FB->PlNum_CWID = -1;
			}
		}

		/// <summary>
		/// プレイヤー出現エフェクトを子のパラメータを設定
		/// </summary>
		/// <param name="cw">キャラワーク</param>
		/// <param name="PlIndex">出現させるパネルのキャラワークID</param>
		/// <param name="PlColor">色</param>
		/// <param name="PlClass">職業</param>
		public unsafe static void SetParm(
					CharWork cw,
					int PlIndex,
					Main.COLOR_KIND PlColor,
					Main.CLASS_KIND PlClass) {

			fixed (uint* pWk = &cw.arrayFreeBuffer[0]) {
				FBW* FB = (FBW*)pWk;
				FB->PlIndex = PlIndex;
				FB->PlColor = PlColor;
				FB->PlClass = PlClass;

				CharWork _cw;

				// プレイヤー番号表示ワークを作成
				_cw = CWManager.GetWork();
				// If no work is available, PlNum_CWID keeps the -1 set in Init.
				if (_cw != null) {
					_cw.Init(Main.CHAR_KIND.SYS_PLINFO);
					FB->PlNum_CWID = _cw.CW_ID;
					_cw.CW_Group =
						CharWork.CW_GROUP.EFFECT;
					_cw.chrDrawLayer = 6;
	
					// The animation index is PlIndex * 6 + color; for example, PlIndex 1 with
					// color 2 (green) gives 8.
					CWManager.Anm_SetAnim_EFF(
						_cw,
						(PlIndex * 6) +
							(int)(PlColor),
						null
					);
				}
			}
		}

		/// <summary>
		/// 更新
		/// </summary>
		/// <param name="main">メイン</param>
		/// <param name="cw">キャラワーク</param>
		private unsafe static void Update(Main main, CharWork cw) {
			CharWork _cwPL, _cwNum;

			CWManager.Anm_UpdateAnimation(cw, 1);

			fixed (uint* pWk = &cw.arrayFreeBuffer[0]) {
				FBW* FB = (FBW*)pWk;

				_cwPL = GameManager.PL_GetCW_byIndex(FB->PlIndex);
				// 元となるパネルが消えていなければプレイヤー位置修正
				if (_cwPL != null) {
					// Copying the panel's position each frame makes the effect follow the player;
					// if the panel is gone, the effect stays where it was.
					cw.chrPos = _cwPL.chrPos;
				}

				// プレイヤー番号表示ワーク
				_cwNum = CWManager.GetCharWorkByID(FB->PlNum_CWID);
				if (_cwNum != null) {
					CWManager.Anm_UpdateAnimation(_cwNum, 1);
					_cwNum.chrPos = cw.chrPos;
					// Subtracting 16 from Y places the number above the effect's position.
					_cwNum.chrPos.Y -= 16;
				}

				// 出現終了
				if (cw.spLoopCounter > 0) {
					// The number work and the effect are released in the same frame.
					CWManager.ReleaseWork(_cwNum);
					CWManager.ReleaseWork(cw);
				}
			}
		}



	} // public static class EF_Respawn
} // namespace LanveNo.EnemyAlgo
