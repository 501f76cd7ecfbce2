/*
 * Each test starts from ToStage, which returns player 4's work, then drives it with held keys and
 * checks position, animation kind, HP, MP, player state and field cell owners. Helpers find works
 * by scanning every slot: Count counts works by kind, and the reticle and the rock are found as
 * EF_CATAPULT works other than the catapult itself. Goblins are built with their own Init and
 * placed on a chosen cell, as in the monster tests.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
using LanveNo.EnemyAlgo;
using Xunit;
using static LanveNo.Tests.GameHost;
using GS = LanveNo.System.GameManager.GAME_State;
using PS = LanveNo.System.GameManager.PL_State;
using Msg = LanveNo.GameSystem.Interface.WndMsg;

namespace LanveNo.Tests
{
	// The player's loop, the princess, the catapult and its rock, in stage 1 played from the keyboard.
	public class PlayerTests
	{
		// A goblin as the game makes one (its own Init), moved onto a free field cell.
		static CharWork Goblin(float x, float y)
		{
			CharWork cw = CWManager.GetWork();
			Assert.True(LanveNo.EnemyAlgo.Goblin.Init(cw));
			FieldManager.RemoveAll(cw.CW_ID);
			MonsterBase.SetCharaPosition(cw, new Vector2(x, y));
			// Fails if SetCharaPosition moved the goblin off the requested point.
			Assert.Equal(new Vector2(x, y), cw.chrPos);
			GameManager.MON_RegistMonsterCW(cw);
			return cw;
		}

		static int Count(Main.CHAR_KIND kind)
		{
			int n = 0;
			// Counts inactive works too; only null slots are skipped.
			for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork cw = CWManager.GetCharWorkByID(i); if (cw != null && cw.kind == kind) n++; }
			return n;
		}

		// The catapult's reticle: the other active work of its kind.
		static CharWork Reticle(CharWork cat)
		{
			CharWork ret = null;
			// The last active match wins. The rock is also an EF_CATAPULT work, so the reticle is
			// looked up before any rock is fired.
			for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork c = CWManager.GetCharWorkByID(i); if (c != null && c != cat && c.kind == Main.CHAR_KIND.EF_CATAPULT && c.isActive) ret = c; }
			return ret;
		}

		[Fact]
		public void WalkedPlayerAttackHitsTheGoblinInFrontNotTheOneBehind()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				// A longer direction means a longer hold: Up and Left for 10 frames, Right for 40,
				// Down for 50.
				foreach (var (key, dir) in new[] { (Keys.Up, -Vector2.UnitY), (Keys.Left, -Vector2.UnitX), (Keys.Right, Vector2.UnitX * 4), (Keys.Down, Vector2.UnitY * 5) })
				{
					Vector2 from = pl.chrPos;
					HoldFor(game, (int)(10 * dir.Length()), key);
					Vector2 moved = pl.chrPos - from;
					// The dot product asks for more than 15 units along the key's direction, and
					// the cross product near zero allows no sideways drift. For Right, dir is (4,
					// 0), so the move passes when moved.X > 15 and |4·moved.Y| < 0.01.
					Assert.True(Vector2.Dot(moved, dir) > 15 * dir.Length() && Math.Abs(moved.X * dir.Y - moved.Y * dir.X) < 0.01f, key + " moved " + moved);
				}
				// A one-frame tap turns the player to face right before the goblins are placed.
				HoldFor(game, 1, Keys.Right);
				CharWork front = Goblin(pl.chrPos.X + 32, pl.chrPos.Y);
				CharWork back = Goblin(pl.chrPos.X - 56, pl.chrPos.Y);
				int hp = front.Prm_HP;
				game.Press(Keys.Z);
				Assert.Equal(CWManager.AnmKind.Atk01, pl.Act_cAct.Act_ActKind);
				// Waits until the swing's collision window has ended, so the hit has already been
				// dealt.
				Until(game, () => pl.spAnmFrame > pl.Act_cAct.AtkCol_EndFrame, 60, "swing");
				Assert.True(front.Prm_HP < hp, "front goblin not hit");
				Assert.Equal(hp, back.Prm_HP);
			});
		}

		[Fact]
		public void SpecialSpendsMpAndMpComesBack()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				Assert.Equal(pl.Prm_MaxMP, pl.Prm_MP);
				HoldFor(game, 8, Keys.X);	// the Fighter's tomahawk: hold B, let go to throw
				Assert.Equal(CWManager.AnmKind.Sp02, pl.Act_cAct.Act_ActKind);
				int spent = pl.Prm_MP;
				// The spend equals the Fighter's cost in SP_MagicCost.
				Assert.Equal(pl.Prm_MaxMP - Main.SP_MagicCost[(int)Main.CLASS_KIND.FIGHTER], spent);
				// Four regeneration periods plus 4 frames must return at least 3 MP.
				game.Frames(Main.GAME_MP_REGENERATE_TIME[Main.GAME_Difficulty] * 4 + 4);
				Assert.True(pl.Prm_MP >= spent + 3, "MP " + spent + " -> " + pl.Prm_MP);
				Until(game, () => pl.Prm_MP == pl.Prm_MaxMP, 60 * 30, "MP full");
				// A further 60 frames must not push MP past the maximum.
				game.Frames(60);
				Assert.Equal(pl.Prm_MaxMP, pl.Prm_MP);
			});
		}

		[Fact]
		public void KilledPlayerRespawnsFullAfterTheDelay()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				// Moves away first, so the respawn position check cannot pass just because the
				// player never moved.
				HoldFor(game, 20, Keys.Right);
				pl.Prm_GetDmg_Point = pl.Prm_HP;	// a lethal hit, as the collision pass deals it
				game.Frames(1);
				Assert.Equal(CWManager.AnmKind.Dead, pl.Act_cAct.Act_ActKind);
				Until(game, () => GameManager.PL_StateArray[3] == PS.NoDisplay, 200, "gone");
				Assert.False(pl.isVisible);
				// The delay is in seconds at 60 frames each; checking 5 frames before and 5 after
				// brackets the respawn moment.
				game.Frames(Main.GAME_RESPARWN_DELAY * 60 - 5);
				Assert.Equal(PS.NoDisplay, GameManager.PL_StateArray[3]);
				game.Frames(10);
				Assert.Equal(PS.Playing, GameManager.PL_StateArray[3]);
				Assert.True(pl.isVisible && pl.isActive);
				Assert.Equal(pl.Prm_MaxHP, pl.Prm_HP);
				Assert.Equal(Main.PRINCESS_POS + new Vector2(32, 32), pl.chrPos);
			});
		}

		// A catapult as the stage map places one, where player 4 stands.
		[Fact]
		public void RiddenCatapultRefusesAnotherRider_ItsReticleTurnsBackFromTheEdge_AndLeavingFreesItAfterALift()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				CharWork cat = CWManager.GetWork();
				Catapult.Init(cat);
				Vector2 pos = pl.chrPos;
				// SetParm takes the position by ref and must accept the player's own spot.
				Assert.True(Catapult.SetParm(cat, ref pos));
				game.Frames(12);
				game.Press(Keys.A);
				Assert.Equal(PS.RideOn, GameManager.PL_StateArray[3]);
				Assert.False(pl.isActive);
				CharWork other = CWManager.GetWork();
				other.Init(Main.CHAR_KIND.PL_FIG_BLU);
				// Refused while player 4 rides.
				Assert.False(Catapult.RideOnCatapult(cat, other, 0, true));
				HoldFor(game, 200, Keys.Right);
				CharWork ret = Reticle(cat);
				// After 200 frames of Right, the reticle is clamped at x = 480.
				Assert.Equal(480, ret.chrPos.X);	// held at the right edge
				HoldFor(game, 40, Keys.Left);
				Assert.True(ret.chrPos.X < 470, "reticle " + ret.chrPos);	// and turns back at once
				game.Frames(15);
				game.Press(Keys.A);	// leave
				Assert.Equal(PS.Playing, GameManager.PL_StateArray[3]);
				Assert.True(pl.isActive);
				// Another rider is still refused just after player 4 leaves; after 15 more frames
				// player 4 may ride again.
				Assert.False(Catapult.RideOnCatapult(cat, other, 0, true));	// just left: still lifting
				game.Frames(15);
				game.Press(Keys.A);
				Assert.Equal(PS.RideOn, GameManager.PL_StateArray[3]);
			});
		}

		[Fact]
		public void HeldSBuildsUpToACatapultWhoseRockLandsOnTheReticleAndHitsTheGoblinThere()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				// A one-frame tap faces up, so each build lands in the cell above.
				HoldFor(game, 1, Keys.Up);	// the cell above is free
				int love = GameManager.PL_LovePoint[3];
				int bars = Count(Main.CHAR_KIND.EF_BARRICADE);
				// A 62-frame hold of S builds one barricade and costs love points.
				HoldFor(game, 62, Keys.S);
				Assert.Equal(bars + 1, Count(Main.CHAR_KIND.EF_BARRICADE));
				Assert.True(GameManager.PL_LovePoint[3] < love);
				HoldFor(game, 62, Keys.S);	// super barricade
				HoldFor(game, 62, Keys.S);	// catapult
				// The upgrades replace that barricade, so the barricade count is back to its
				// starting value.
				Assert.Equal(bars, Count(Main.CHAR_KIND.EF_BARRICADE));
				// The offset (+16, −16) from the player's position looks up the cell above.
				int catID = FieldManager.GetCharIDFromPosition((int)pl.chrPos.X + 16, (int)pl.chrPos.Y - 16);
				CharWork cat = CWManager.GetCharWorkByID(catID);
				Assert.Equal(Main.CHAR_KIND.EF_CATAPULT, cat.kind);
				HoldFor(game, 20, Keys.Up);
				game.Press(Keys.A);
				Assert.Equal(PS.RideOn, GameManager.PL_StateArray[3]);
				HoldFor(game, 40, Keys.Down, Keys.Right);	// aim
				game.Frames(30);
				CharWork ret = Reticle(cat);
				Assert.True(ret.chrPos.X > cat.chrPos.X + 20 && ret.chrPos.Y > cat.chrPos.Y + 20, "reticle " + ret.chrPos);
				// Rounds the reticle to the nearest multiple of 32: x = 203 gives (203 + 16) / 32
				// × 32 = 192.
				CharWork gob = Goblin(((int)ret.chrPos.X + 16) / 32 * 32, ((int)ret.chrPos.Y + 16) / 32 * 32);
				Vector2 aim = ret.chrPos;
				game.Press(Keys.Z);
				CharWork rock = null;
				// The rock is the remaining EF_CATAPULT work, neither the catapult nor its
				// reticle.
				for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork c = CWManager.GetCharWorkByID(i); if (c != null && c != cat && c != ret && c.kind == Main.CHAR_KIND.EF_CATAPULT) rock = c; }
				Assert.NotNull(rock);
				// Ends once the goblin's HP is at or below zero, or once its work has been freed.
				Until(game, () => gob.Prm_HP <= 0 || gob.kind != Main.CHAR_KIND.ENE_GOBLIN, 200, "rock hits");
				Assert.True(Vector2.Distance(aim, rock.chrPos) < 1, "aim " + aim + " rock " + rock.chrPos);
				// The rock's work must be freed afterwards.
				Until(game, () => rock.kind == Main.CHAR_KIND.CK_NOP, 200, "rock gone");
			});
		}
	}
}
