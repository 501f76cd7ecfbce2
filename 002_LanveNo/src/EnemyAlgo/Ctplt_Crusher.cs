/*
 * Drives a thrown effect that flies from a start point to a target along an arc, explodes there
 * with an attack hit, and then shows a wall animation before its work is released. Init sets up
 * the work and starts the ball animation. SetParm must then fill the flight data in the work's
 * free buffer, which Update reads every frame. Update picks the current phase from the animation
 * number that is playing.
 */
using System;
using Microsoft.Xna.Framework;


namespace LanveNo.EnemyAlgo
{
	#region Ctplt_Crusher Class
	// 2007 一周年改修
	public static partial class Ctplt_Crusher
	{
		/// <summary>
		/// キャラ番号定数（演出）
		/// </summary>
		public enum AnimList
		{
			_00_Flame = 0,		// 演出：炎
			_01_FireWall,		// 演出：火の壁
			_02_FireBall_L,		// 演出：大ファイヤーボール
			_03_FireBall_S,		// 演出：小ファイヤーボール
			_04_Bomb,		// 演出： ボンバー爆発
			_05_EnergyBall,		// 演出：エナジーボール
			_06_GrndBomb,		// 演出：グラウンドボム
			_07_EnergyBallHit,	// 演出：エナジーボール着弾


			_08_Scbs_Ball,		// 演出：SCBS弾

			// PLTクラッシャー
			_09_CtpltCrusher_Ball,		// 演出：クラッシャー弾
			_10_CtpltCrusher_Bomb,		// 演出：クラッシャー爆発
			_11_CtpltCrusher_Wall,    // 演出：クラッシャー壁

			MAX
		}

		private static int seed = 0;//new Random()内で実行時にばらばらのseed値を取得できるよう

		/// <summary>
		/// PLT_Crusher用のCW_Freeworkの領域割当て
		/// </summary>
		private struct FBW
		{
			/// <summary>
			/// These fields are laid over the start of the work's free buffer through a pointer
			/// cast, so the struct must fit inside that buffer.
			/// </summary>
			public Vector2 CurrentPoint;
			public Vector2 ThrowVec;// 移動ベクトル
			public Vector2 StartPos;
			public Vector2 TargetPos;
			public Int32 LoopCounter;
			public Single Length;
		}
		private static float BallSpeed = 3.0f;
		/// <summary>
		/// The arc's peak is the distance times this value; a 120-unit throw peaks 30 units off the
		/// straight line.
		/// </summary>
		private static float BallHeight = 0.25f;	// 飛距離に対する放物線の高さ
		/// <summary>
		/// One shared attack setting is used by every crusher, and each Init writes the same values
		/// into it again.
		/// </summary>
		private static LanveNo.Action.Act BombAct = new LanveNo.Action.Act();

		//--------Ctplt_Crusher初期化処理
		public static void Init( LanveNo.System.CharWork cw )
		{
			new Random( seed++ );
			
			cw.Init( Main.CHAR_KIND.EF_FIRE );

			cw.CW_Group = LanveNo.System.CharWork.CW_GROUP.EFFECT; 
			cw.SetUpdateFunction( Update );


			// The explosion can deal a hit but cannot take one.
			Ctplt_Crusher.BombAct.DmgCol_HasDmgCol = false;
			Ctplt_Crusher.BombAct.AtkCol_HasAtkCol = true;
			Ctplt_Crusher.BombAct.AtkCol_KnockBack = 1.25f;
			Ctplt_Crusher.BombAct.AtkCol_Lv = 20;
			Ctplt_Crusher.BombAct.AtkCol_Prop = Action.Act.COL_GROUP.ENEMY;
			Ctplt_Crusher.BombAct.AtkCol_Damage = 50;
			Ctplt_Crusher.BombAct.AtkCol_Size = 6;
			Ctplt_Crusher.BombAct.AtkCol_EndFrame = 3;


			unsafe
			{
				fixed( uint* buf = cw.arrayFreeBuffer )
				{
					FBW* pFreeWork = (FBW*)buf;

					// Resets the frame count so the distance flown starts from zero.
					pFreeWork->LoopCounter = 0;

					cw.CW_Group					= LanveNo.System.CharWork.CW_GROUP.EFFECT;
					cw.chrDrawLayer				= 6;
					LanveNo.System.CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._09_CtpltCrusher_Ball, null );
				}
			}
		}
		public static void SetParm( LanveNo.System.CharWork cw, ref Vector2 StartPos, ref Vector2 TargetPos)
		{
			unsafe
			{
				fixed( uint* buf = cw.arrayFreeBuffer )
				{
					FBW* pFreeWork = (FBW*)buf;

					pFreeWork->CurrentPoint = cw.chrPos = StartPos;
					pFreeWork->TargetPos = TargetPos;
					// The full offset is measured before Normalize, so Length keeps the distance
					// to the target.
					pFreeWork->ThrowVec = ( TargetPos - cw.chrPos );
					pFreeWork->Length = pFreeWork->ThrowVec.Length();
					pFreeWork->ThrowVec.Normalize();	// 単位ベクトル化
				}
			}
		}

		//--------Ctplt_Crusher更新処理
		private static void Update( Main main, LanveNo.System.CharWork cw )
		{
			unsafe
			{
				fixed( uint* buf = cw.arrayFreeBuffer )
				{
					FBW* pFreeWork = (FBW*)buf;

					LanveNo.System.CWManager.Anm_UpdateAnimation( cw, 1 );

					switch( cw.spAnmNum )
					{
						case (int)AnimList._09_CtpltCrusher_Ball:	// 目標へ放物線を描いて飛ぶ
							pFreeWork->LoopCounter++;
							// Distance flown is frames times speed; with Length 30 and speed 3,
							// the ball lands on frame 10.
							float flown = pFreeWork->LoopCounter * BallSpeed;
							if( flown >= pFreeWork->Length )
							{
								// 着弾して爆発
								cw.chrPos = pFreeWork->TargetPos;
								LanveNo.System.CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._10_CtpltCrusher_Bomb, BombAct );
								LanveNo.System.SoundManager.PlaySE( LanveNo.System.SoundManager.SEList.SE28_BreakRock, 1, 1 );
							}
							else
							{
								pFreeWork->CurrentPoint += pFreeWork->ThrowVec * BallSpeed;
								cw.chrPos = pFreeWork->CurrentPoint;
								// The sine is zero at both ends and peaks at the midpoint, and
								// this offset is subtracted from Y.
								cw.chrPos.Y -= (float)Math.Sin( Math.PI * flown / pFreeWork->Length ) * pFreeWork->Length * BallHeight;
							}
							break;

						case (int)AnimList._10_CtpltCrusher_Bomb:	// 爆発のあとに残骸
							// Switches to the wall animation once spLoopCounter turns positive.
							if( cw.spLoopCounter > 0 )
							{
								LanveNo.System.CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._11_CtpltCrusher_Wall, null );
							}
							break;

						default:	// 残骸が消えたら終わり
							if( cw.spLoopCounter > 0 )
							{
								// The work is freed once the wall animation's spLoopCounter turns
								// positive.
								LanveNo.System.CWManager.ReleaseWork( cw );
							}
							break;
					}
				}
			}
		}
	}
	#endregion

}
