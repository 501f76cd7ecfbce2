/*
 * Plays a one-shot hit spark. Init registers it as an effect on draw layer 6, and SetParm places
 * it and starts the animation whose number is the HIT_TYPE value. Update releases the work once
 * that animation has looped.
 */
using System;
using Microsoft.Xna.Framework;

using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
	public static class EFF_Hit
	{
		/// <summary>
		/// Incremented on every SetParm call, so each effect seeds its Random with a new value.
		/// </summary>
		private static int seed = 0;

		//------------------------
		// Hit種類一覧
		//------------------------
		public enum HIT_TYPE
		{
			NORMAL_HIT,	   // 通常のヒット
			BARRICADE_REP,   // バリケードの修理
			BARRICADE_HIT,   // バリケードを殴った時
			DEATH_HIT,	   // 死亡時
			SHIELD_BREAK_DARK,	// シールドブレイクのヒットエフェクト
			SHIELD_BREAK_BLOOD,	// シールドブレイクのヒットエフェクト
			SHIELD_BREAK_GOLD,	// シールドブレイクのヒットエフェクト
		};

		public static void Init(CharWork cw)
		{
			cw.Init(Main.CHAR_KIND.EF_HIT);
			cw.CW_Group = CharWork.CW_GROUP.EFFECT;
			cw.chrDrawLayer = 6;
			cw.SetUpdateFunction(Update);
		}

		// アニメーションが一周したら消える
		static void Update(Main main, CharWork cw)
		{
			CWManager.Anm_UpdateAnimation(cw, 1);
			if (cw.spLoopCounter > 0)
			{
				CWManager.ReleaseWork(cw);
			}
		}

		public static void SetParm(CharWork cw, ref Vector2 Pos, HIT_TYPE type)
		{
			cw.chrPos = Pos;
			
			Random rnd = new Random(seed++);
		
			if (type == HIT_TYPE.NORMAL_HIT)
			{
				// Normal hits pick one of four flip combinations at equal odds; other types are
				// never flipped.
				int n = rnd.Next(4);
				if (n == 0)
				{
					cw.spYrev = false;
					cw.spXrev = false;
				}
				else if (n == 1)
				{
					cw.spYrev = true;
					cw.spXrev = false;
				}
				else if (n == 2)
				{
					cw.spYrev = true;
					cw.spXrev = true;
				}
				else if (n == 3)
				{
					cw.spYrev = false;
					cw.spXrev = true;
				}
			}
			else
			{
				cw.spYrev = false;
				cw.spXrev = false;
			}
			
			// 標準の動作レイヤーを指定
			CWManager.Anm_SetAnim_EFF(cw,(int)type,null,true,false,false);
		}
	}
}
