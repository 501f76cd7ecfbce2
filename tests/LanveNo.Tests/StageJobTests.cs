/*
 * Drives the game through stage play with simulated key presses and frame steps, and checks game
 * state, stage number, monster counts and player stats after each step. Every test runs inside
 * GameHost.Run and enters a stage with ToStage. The local Slay and FightToClear helpers stand in
 * for combat: they set each live monster's pending damage to its remaining HP, so that monster's
 * own update removes it. Tests read and change the static GameManager and CWManager state, so each
 * assertion depends on the inputs sent before it in the same test.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
using LanveNo.Stage;
using Xunit;
using static LanveNo.Tests.GameHost;
using GS = LanveNo.System.GameManager.GAME_State;
using Msg = LanveNo.GameSystem.Interface.WndMsg;

namespace LanveNo.Tests
{
	public class StageJobTests
	{
		/// <summary>
		/// Checks cond before each press, so it returns without pressing if cond already holds.
		/// After max presses it throws, naming the current mode and state to show where the flow
		/// stopped.
		/// </summary>
		static void PressUntil(Main game, Keys key, Func<bool> cond, int max, string what)
		{
			for (int i = 0; i < max; i++) { if (cond()) return; game.Press(key); }
			throw new Exception("timed out: " + what + " mode=" + game.gameMode + " state=" + GameManager.GameState);
		}

		// Deals each monster on the field a lethal hit, as the collision pass would: its own Update takes it.
		static int Slay()
		{
			int n = 0;
			for (int i = 0; i < Main.CHARWORK_MAX; i++)
			{
				CharWork cw = CWManager.GetCharWorkByID(i);
				// Damage equal to current HP is exactly lethal. n counts each monster that still
				// had HP above zero when this pass ran.
				if (cw != null && cw.CW_Group == CharWork.CW_GROUP.MONSTER && cw.Prm_HP > 0) { cw.Prm_GetDmg_Point = cw.Prm_HP; n++; }
			}
			return n;
		}

		/// <summary>
		/// Scans all CHARWORK_MAX slots. Tests compare the count before and after an action to
		/// prove that exactly one effect of a kind appeared.
		/// </summary>
		static int Count(Main.CHAR_KIND kind)
		{
			int n = 0;
			for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork cw = CWManager.GetCharWorkByID(i); if (cw != null && cw.kind == kind) n++; }
			return n;
		}

		static CharWork Princess { get { return GameManager.PL_GetCW_byIndex(4); } }

		// Lets the stage run, slaying what it sends, until it is cleared; returns the frames it took.
		static int FightToClear(Main game, int max)
		{
			int f = 0;
			// Slays, then steps 10 frames, so f grows in tens; a max of 6000 allows 600 passes.
			// The assert below fails on a timeout and also when play ends any other way, such as
			// game over.
			for (; GameManager.GameState == GS.MG_PLAYING && f < max; f += 10) { Slay(); game.Frames(10); }
			Assert.Equal(GS.MG_STAGECLEAR, GameManager.GameState);
			return f;
		}

		[Fact]
		public void StageOne_SpawnsFightsBuildsRidesAndClearsToTheNextScreen()
		{
			GameHost.Run(game =>
			{
				CharWork pl = ToStage(game);
				Assert.Equal(1, GameManager.GM_CurrentStage);
				// The remaining-monster count starts at the listed total for stage 1.
				Assert.Equal(StageManager.StgMonsterCountList[1], GameManager.GM_LastMonsterCount);
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "first spawn");

				game.Press(Keys.Z);
				Assert.Equal(CWManager.AnmKind.Atk01, pl.Act_cAct.Act_ActKind);
				Until(game, () => pl.Act_cAct.Act_ActKind == CWManager.AnmKind.Stand, 300, "stand");
				// MP and the special-effect count are taken first, so the check after the hold
				// shows MP spent and one new EF_SP_ATK.
				int mp = pl.Prm_MP, sp = Count(Main.CHAR_KIND.EF_SP_ATK);
				HoldFor(game, 10, Keys.X);	// the Fighter's special: hold B, let go, the tomahawk flies
				Assert.True(pl.Prm_MP < mp && Count(Main.CHAR_KIND.EF_SP_ATK) == sp + 1);

				Until(game, () => pl.Act_cAct.Act_ActKind == CWManager.AnmKind.Stand, 300, "stand");
				HoldFor(game, 1, Keys.Left);	// face the free cell inside the ring round the princess
				int bars = Count(Main.CHAR_KIND.EF_BARRICADE), love = GameManager.PL_LovePoint[3];
				// A 62-frame hold of S builds one barricade; the next two holds turn it into a
				// super barricade and then a catapult, and building spends love points.
				HoldFor(game, 62, Keys.S);
				Assert.Equal(bars + 1, Count(Main.CHAR_KIND.EF_BARRICADE));
				HoldFor(game, 62, Keys.S);	// super barricade
				HoldFor(game, 62, Keys.S);	// catapult
				Assert.Equal(1, GameManager.GM_CurrentCatapultCount);
				Assert.True(GameManager.PL_LovePoint[3] < love);

				GameHost.Hold(Keys.Left);
				Until(game, () => pl.chrPos.X < 270, 100, "onto the catapult");
				// Releasing all keys and stepping one frame clears Left before A is pressed to
				// mount.
				GameHost.Hold(); game.Frames(1);
				game.Press(Keys.A);
				Assert.Equal(GameManager.PL_State.RideOn, GameManager.PL_StateArray[3]);
				game.Frames(12);
				int cat = Count(Main.CHAR_KIND.EF_CATAPULT);
				game.Press(Keys.Z);
				// Z while riding adds one EF_CATAPULT effect, and A dismounts.
				Assert.Equal(cat + 1, Count(Main.CHAR_KIND.EF_CATAPULT));	// the rock
				game.Press(Keys.A);
				Assert.Equal(GameManager.PL_State.Playing, GameManager.PL_StateArray[3]);

				FightToClear(game, 6000);
				Assert.Equal(0, GameManager.GM_LastMonsterCount);
				Assert.True(Princess.Prm_HP > 0);
				Until(game, () => game.gameMode == Main.GAMEMODE.SkillSetup, 600, "skill setup");
				Assert.Equal(3, GameManager.GM_CurrentStage);	// the trial plays stages 1, 3, 5
			});
		}

		[Fact]
		public void PauseMenu_ResumesRestartsAndGoesBackToTheTitle()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "first spawn");
				game.Press(Keys.Enter);
				Assert.Equal(GS.MG_PAUSE_PUSHBACK, GameManager.GameState);
				CharWork mon = null;
				// Takes the first monster found in the first 512 slots, so its position can be
				// compared across paused frames.
				for (int i = 0; i < 512 && mon == null; i++) { var c = CWManager.GetCharWorkByID(i); if (c != null && c.CW_Group == CharWork.CW_GROUP.MONSTER) mon = c; }
				Vector2 at = mon.chrPos;
				game.Frames(30);
				Assert.Equal(at, mon.chrPos);	// the field stands still
				game.Press(Keys.Enter);
				Assert.Equal(GS.MG_PLAYING, GameManager.GameState);

				game.Press(Keys.Enter);
				// From the pause menu, S asks to confirm a restart; X backs out and Z confirms,
				// which goes through MG_GETREADY.
				game.Press(Keys.S);
				Assert.Equal(GS.MG_PAUSE_SURE_RESTART, GameManager.GameState);
				game.Press(Keys.X);	// not sure: back to the pause menu
				Assert.Equal(GS.MG_PAUSE_PUSHBACK, GameManager.GameState);
				game.Press(Keys.S);
				game.Press(Keys.Z);
				Assert.Equal(GS.MG_GETREADY, GameManager.GameState);
				Until(game, () => GameManager.GameState == GS.MG_PLAYING, 300, "restarted");
				Assert.Equal(1, GameManager.GM_CurrentStage);
				Assert.Equal(StageManager.StgMonsterCountList[1], GameManager.GM_LastMonsterCount);
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "spawn after restart");

				game.Press(Keys.Enter);
				// Escape from the pause menu asks to confirm going to the title; Z switches mode
				// at once and clears the monsters.
				game.Press(Keys.Escape);
				Assert.Equal(GS.MG_PAUSE_SURE_TO_TITLE, GameManager.GameState);
				game.Press(Keys.Z);
				Assert.Equal(Main.GAMEMODE.Title, game.gameMode);
				Until(game, () => GameManager.GameState == GS.TITLE, 300, "title again");
				Assert.Equal(0, GameManager.MON_MonsterCount);
			});
		}

		[Fact]
		public void PrincessFalls_GameOver_ThenContinueReplaysTheStage()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				int love = GameManager.PL_LovePoint[3];
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "first spawn");
				Princess.Prm_GetDmg_Point = Princess.Prm_HP;	// a hit as the collision pass deals it
				game.Frames(1);
				// One frame after lethal damage to the princess is enough to reach MG_GAMEOVER.
				Assert.Equal(GS.MG_GAMEOVER, GameManager.GameState);
				// the words fly off, GAME OVER drops in, then the continue prompt answers Enter
				PressUntil(game, Keys.Enter, () => GameManager.GameState != GS.MG_GAMEOVER, 300, "continue");
				Assert.Equal(GS.MG_GETREADY, GameManager.GameState);
				Until(game, () => GameManager.GameState == GS.MG_PLAYING, 300, "continued");
				Assert.Equal(1, GameManager.GM_CurrentStage);
				// Continuing keeps the love points read at stage start and refills the princess to
				// full HP.
				Assert.Equal(love, GameManager.PL_LovePoint[3]);
				Assert.True(Princess.Prm_HP > 0 && Princess.Prm_HP == Princess.Prm_MaxHP);
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "spawn after continue");
			});
		}

		[Fact]
		public void SkillSetup_BuysASkillAndStartsStageTwo_WhichSpawnsAndClears()
		{
			// Set before Run; with it, the next stage is 2, not the 3 that the trial run reaches.
			GameHost.SetPaid(true);
			GameHost.Run(game =>
			{
				ToStage(game);
				FightToClear(game, 6000);
				Until(game, () => game.gameMode == Main.GAMEMODE.SkillSetup, 600, "skill setup");
				Assert.Equal(GS.SKL_SETUP, GameManager.GameState);
				// Input is sent only after the mode-change timer reaches zero.
				Until(game, () => game.cModeChangeTimer == 0, 100, "fade");
				int love = GameManager.PL_LovePoint[3];
				Assert.True(love >= Main.SKL_SkillReqLovePoint[0, 0, 1], "love " + love);
				game.Press(Keys.Z);	// buy the first skill's next level
				// Love drops by exactly the level-1 price of the first skill.
				Assert.Equal(love - Main.SKL_SkillReqLovePoint[0, 0, 1], GameManager.PL_LovePoint[3]);
				game.Press(Keys.Enter);	// ready
				Until(game, () => game.gameMode == Main.GAMEMODE.Dungeon, 300, "next stage");
				Assert.Equal(1, GameManager.SKL_cSkillLevel[3, 0]);
				Until(game, () => GameManager.GameState == GS.MG_PLAYING, 300, "stage 2");
				Assert.Equal(2, GameManager.GM_CurrentStage);
				// Stage 2's count comes from its event list, not from StgMonsterCountList.
				Assert.Equal(StageManager.CountMonster(Stage02.EventList), GameManager.GM_LastMonsterCount);
				Until(game, () => GameManager.MON_MonsterCount > 0, 120, "stage 2 spawns");
				FightToClear(game, 6000);
			});
		}

		[Fact]
		public void SurviveMode_ClearedFieldMovesLevelZeroToLevelOne()
		{
			GameHost.Run(game =>
			{
				ToStage(game, survive: true);
				Assert.True(Main.GAME_isSURVIVEMODE);
				Assert.Equal(1, GameManager.GM_CurrentStage);
				Until(game, () => GameManager.MON_MonsterCount > 0, 300, "first spawn");
				int f = 0;
				// Survive mode is tracked by the stage number, not by a clear state: the state
				// stays MG_PLAYING while stage 1 becomes 2.
				for (; GameManager.GM_CurrentStage == 1 && f < 6000; f += 10) { Slay(); game.Frames(10); }
				Assert.Equal(2, GameManager.GM_CurrentStage);
				Assert.Equal(GS.MG_PLAYING, GameManager.GameState);
				Until(game, () => GameManager.MON_MonsterCount > 0, 1200, "level 1 spawns");
			});
		}
	}
}
