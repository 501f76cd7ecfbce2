using System;
using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
using LanveNo.GameSystem;
using Xunit;

namespace LanveNo.Tests
{
	// The game's end: the trial's last stage, the full game's last boss, Result, Ending; and the
	// two monsters of the last stages that ride on other monsters' paths (Centipede, MonsterShoot).
	public class EndJobTests
	{
		// Main's frames, most of them without Draw (Draw is nearly all of a frame's cost, and the
		// Result and Ending screens run thousands of frames); every 32nd frame is drawn.
		static int frame;
		static void Step(Main game, int n = 1)
		{
			for (int i = 0; i < n; i++) { if (++frame % 32 != 0) game.SuppressDraw(); game.RunOneFrame(); }
		}

		static int Until(Main game, Func<bool> cond, int max, string what, global::System.Action each = null)
		{
			for (int i = 0; i < max; i++) { if (cond()) return i; each?.Invoke(); Step(game); }
			Assert.Fail("timed out: " + what + " mode=" + game.gameMode + " state=" + GameManager.GameState);
			return -1;
		}

		// Title_BugScreen reads its keys in Draw: key presses are drawn frames.
		static void Key(Main game, Keys key) { game.Press(key); }

		static Interface.WndMsg Msg() { return Interface.GetMessage(3); }

		// Player 4 (the keyboard) joins on the title; its class starts at Mage; each Right steps one class on.
		static void ToClassSelect(Main game)
		{
			game.Frames(30);
			Key(game, Keys.Enter);
			Until(game, () => GameManager.GameState == GameManager.GAME_State.TITLE, 300, "title");
			Key(game, Keys.Enter);
			Until(game, () => Msg() == Interface.WndMsg.SELECT_CLASS, 300, "class select");
		}

		static void Join(Main game, int rights)
		{
			ToClassSelect(game);
			for (int i = 0; i < rights; i++) Key(game, Keys.Right);
			Key(game, Keys.Enter);
			Until(game, () => Msg() == Interface.WndMsg.SELECT_COLOR, 300, "colour select");
			Key(game, Keys.Enter);
			Until(game, () => GameManager.PL_GetCW_byIndex(3) != null, 300, "player");
		}

		// START through the menus (mode select, difficulty, before playing, skill setup) into a stage.
		static void ToPlaying(Main game)
		{
			for (int k = 0; k < 100 && game.gameMode != Main.GAMEMODE.Dungeon; k++)
			{
				Until(game, () => game.cModeChangeTimer == 0, 300, "mode change");
				Key(game, Keys.Enter);
			}
			Until(game, () => GameManager.GameState == GameManager.GAME_State.MG_PLAYING, 600, "playing");
		}

		static IEnumerable<CharWork> Works()
		{
			for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork cw = CWManager.GetCharWorkByID(i); if (cw != null) yield return cw; }
		}
		static CharWork Find(Func<CharWork, bool> f) { foreach (CharWork cw in Works()) if (f(cw)) return cw; return null; }

		// A hit as the collision pass hands it on: the damage a monster's Update reads next frame.
		static void Hit(CharWork cw) { cw.Prm_GetDmg_Point = cw.Prm_HP + 1; }

		static bool ExitRequested(Main game)
		{
			object platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
			FieldInfo f = platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance);
			return Convert.ToInt32(f.GetValue(platform)) > 0;
		}

		[Fact]
		public void TrialPlaysStagesOneThreeFiveThenDemoOverWhereBuyingSellsNothingAndBackQuits()
		{
			GameHost.Run(game =>
			{
				Join(game, 1);	// Mage -> Fighter, the trial's only class
				var stages = new List<int>();
				while (game.gameMode != Main.GAMEMODE.DemoOver_InGame)
				{
					ToPlaying(game);
					stages.Add(GameManager.GM_CurrentStage);
					// What StageManager does when a stage's last event is done.
					GameManager.SetGameState(GameManager.GAME_State.MG_STAGECLEAR);
					Until(game, () => game.gameMode != Main.GAMEMODE.Dungeon, 2000, "stage clear");
				}
				Assert.Equal(new[] { 1, 3, 5 }, stages);

				Step(game, 40);
				Key(game, Keys.Z);	// buy: nobody is signed in, so the sign-in pane; nothing is sold
				Key(game, Keys.Enter);
				Step(game, 5);
				Assert.Equal(Main.GAMEMODE.DemoOver_InGame, game.gameMode);
				Assert.True(Main.isTRIAL_MODE);
				Assert.False(ExitRequested(game));
				Key(game, Keys.Escape);
				Assert.True(ExitRequested(game));
			});
		}

		[Fact]
		public void BuyingOnTheTrialOverScreenCarriesOnWithTheNextStage()
		{
			GameHost.Run(game =>
			{
				Join(game, 1);
				ToPlaying(game);
				GameManager.GM_CurrentStage = Main.TrialMode_StageLimit - 1;	// the trial's last stage, 5
				GameManager.SetGameState(GameManager.GAME_State.MG_STAGECLEAR);
				Until(game, () => game.gameMode == Main.GAMEMODE.DemoOver_InGame, 2000, "trial over");
				Step(game, 40);
				Assert.Equal(Main.GAMEMODE.DemoOver_InGame, game.gameMode);
				GameHost.SetPaid(true);	// the marketplace sold it
				Until(game, () => game.gameMode == Main.GAMEMODE.SkillSetup, 3, "skill setup");
				ToPlaying(game);
				Assert.Equal(7, GameManager.GM_CurrentStage);	// the trial's odd stages, on from 5
			});
		}

		[Fact]
		public void PaidGameGoesFromTheLastBossThroughResultAndEndingToTheTitle()
		{
			GameHost.Run(game =>
			{
				GameHost.SetPaid(true);
				Join(game, 0);	// Mage: refused in the trial
				Assert.Equal(Main.CLASS_KIND.MAGE, GameManager.PL_ClassArray[3]);
				ToPlaying(game);
				// The stage advance as the game runs it after a clear: 9 -> 10, the last stage.
				GameManager.GM_CurrentStage = Main.MAX_STAGE_COUNT - 2;
				GameManager.SetGameState(GameManager.GAME_State.MG_STAGECLEAR);
				Until(game, () => game.gameMode == Main.GAMEMODE.SkillSetup, 2000, "skill setup");
				ToPlaying(game);
				Assert.Equal(Main.MAX_STAGE_COUNT - 1, GameManager.GM_CurrentStage);

				// Stage 10's own waves, every monster but the boss falling at once; then the boss
				// throws its goblins, and dies.
				global::System.Action killAllButBoss = () =>
				{
					foreach (CharWork cw in Works())
						if (cw.CW_Group == CharWork.CW_GROUP.MONSTER && cw.kind.ToString().StartsWith("ENE_") && cw.Prm_HP > 0) Hit(cw);
				};
				Until(game, () => Find(c => c.kind == Main.CHAR_KIND.ENE_MASTER_GOBLIN) != null, 20000, "last boss", killAllButBoss);
				// (A goblin still in the air when the boss falls lands alive: wait until all have landed.)
				Until(game, () => Find(c => c.CW_Group == CharWork.CW_GROUP.LASTBOSS_CHILD) != null
					&& Find(c => c.CW_Group == CharWork.CW_GROUP.LASTBOSS_CHILD && c.Act_cAct.Act_ActKind == CWManager.AnmKind.Dead) == null,
					3000, "boss's goblins", killAllButBoss);
				Hit(Find(c => c.kind == Main.CHAR_KIND.ENE_MASTER_GOBLIN));

				// Its goblins die with it, and the stage clears once it has gone.
				Until(game, () => GameManager.GameState == GameManager.GAME_State.MG_STAGECLEAR, 1000, "stage clear");
				// (One blown late may still be flying off: the game frees them all on leaving the clear.)
				Assert.Null(Find(c => (c.CW_Group == CharWork.CW_GROUP.LASTBOSS_CHILD && c.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead)
					|| c.kind == Main.CHAR_KIND.ENE_MASTER_GOBLIN));
				Assert.Equal(0, GameManager.GM_LastMonsterCount);

				Until(game, () => game.gameMode == Main.GAMEMODE.Result, 1000, "result");
				// Result lets START skip once its counters have run.
				for (int n = 0; n < 100 && game.gameMode == Main.GAMEMODE.Result; n++) { Step(game, 48); Key(game, Keys.Enter); }
				Assert.Equal(Main.GAMEMODE.Ending, game.gameMode);
				// The ending plays its song through; START after its last word goes to the title.
				Until(game, () => game.gameMode != Main.GAMEMODE.Ending, 8000, "title",
					() => GameHost.Hold(frame % 2 == 0 ? Keys.Enter : Keys.None));
				GameHost.Hold();
				Assert.Equal(Main.GAMEMODE.Title, game.gameMode);
				game.Frames(30);	// the title opens again, drawn
				Assert.Equal(GameManager.GAME_State.TITLE, GameManager.GameState);
			});
		}

		[Fact]
		public void CentipedeBodySegmentsRetraceTheHeadsPath()
		{
			GameHost.Run(game =>
			{
				Join(game, 1);
				ToPlaying(game);
				// Stage events spawn it so; body segment n starts 12*n frames after the head.
				Assert.True(GameManager.MON_RegistMonster(Main.CHAR_KIND.ENE_CENTIPEDE, GameManager.MonsterSpawnPoint.RANDOM));
				var parts = new List<CharWork>();
				foreach (CharWork cw in Works()) if (cw.kind == Main.CHAR_KIND.ENE_CENTIPEDE) parts.Add(cw);
				Assert.Equal(12, parts.Count);
				CharWork head = parts[0];
				var path = new List<Vector2> { head.chrPos };
				for (int i = 0; i < 60; i++) { Step(game); path.Add(head.chrPos); }
				Assert.True(Vector2.Distance(path[0], path[60]) > 10, "the head moves");
				for (int n = 1; n <= 4; n++)
					Assert.True(Vector2.Distance(path[60 - 12 * n], parts[n].chrPos) < 0.01f,
						"segment " + n + " at " + parts[n].chrPos + ", head was at " + path[60 - 12 * n]);
			});
		}

		[Fact]
		public void ThrownMonsterLandsAsARegisteredMonsterOfItsKind()
		{
			GameHost.Run(game =>
			{
				Join(game, 1);
				ToPlaying(game);
				Assert.True(GameManager.MON_RegistMonster(Main.CHAR_KIND.ENE_GOBLIN_BALLOON, GameManager.MonsterSpawnPoint.RANDOM));
				Step(game, 100);
				int count = GameManager.MON_MonsterCount;
				// Over the princess its middle drop point is the barricade ring's top row: throw from its start X instead.
				Find(c => c.kind == Main.CHAR_KIND.ENE_GOBLIN_BALLOON).chrPos.X = 100;
				// A stage event whose spawn point is the balloon: Goblin_Balloon.ShootGoblin throws it.
				Assert.True(GameManager.MON_RegistMonster(Main.CHAR_KIND.ENE_GOBLIN_CF, GameManager.MonsterSpawnPoint.GOB_BALLOON));
				Assert.Equal(count + 1, GameManager.MON_MonsterCount);
				CharWork gob = Find(c => c.kind == Main.CHAR_KIND.ENE_GOBLIN_CF && c.Act_cAct.Act_ActKind == CWManager.AnmKind.Dead);
				Assert.NotNull(gob);
				Until(game, () => gob.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead, 200, "landing");
				Assert.Equal(Main.CHAR_KIND.ENE_GOBLIN_CF, gob.kind);
				Assert.Equal(CharWork.CW_GROUP.MONSTER, gob.CW_Group);
				Assert.Equal(gob.Prm_MaxHP, gob.Prm_HP);
				Assert.Contains(gob.chrPos.Y, new[] { 64f, 112f });	// one of the balloon's drop points

				// Registered: its death takes it off the monster count and frees its work.
				int before = GameManager.MON_MonsterCount;
				Hit(gob);
				Until(game, () => gob.kind == Main.CHAR_KIND.CK_NOP, 300, "death");
				Assert.Equal(before - 1, GameManager.MON_MonsterCount);

				// Thrown (as MasterGoblin throws) onto a taken cell, the princess's: it stays on the cell its Init gave it.
				CharWork late = CWManager.GetWork();
				Vector2 from = new Vector2(240, 0), to = GameManager.PL_GetCW_byIndex(4).chrPos;
				LanveNo.EnemyAlgo.MonsterShoot.SetPerm(late, ref from, ref to, Main.CHAR_KIND.ENE_GOBLIN);
				late.CW_Group = CharWork.CW_GROUP.MONSTER;
				GameManager.MON_RegistMonsterCW(late);
				Until(game, () => late.Act_cAct.Act_ActKind != CWManager.AnmKind.Dead, 200, "landing on a taken cell");
				Assert.NotEqual(to, late.chrPos);
				Assert.Equal(late.CW_ID, FieldManager.GetCharIDFromPosition((int)late.chrPos.X, (int)late.chrPos.Y));
			});
		}
	}
}
