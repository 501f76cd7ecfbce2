using System;
using System.Reflection;
using Microsoft.Xna.Framework.Input;
using LanveNo.GameMode;
using LanveNo.GameSystem;
using LanveNo.System;
using Xunit;
using GM = LanveNo.System.GameManager;

namespace LanveNo.Tests
{
	// The screens a new player walks through with the keyboard (pad 4), from power-on to the first stage.
	public class MenuTests
	{
		static T Get<T>(Type type, string name)
		{
			return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static).GetValue(null);
		}

		// Runs frames until the condition holds; fails if the screen hangs.
		static void Until(Main game, Func<bool> done, int max, string what)
		{
			for (int i = 0; i < max && !done(); i++) game.Frames(1);
			Assert.True(done(), "hung waiting for " + what + " in " + game.gameMode + "/" + GM.GameState);
		}

		// A new screen reads no input for its first frames (the mode-change blackout).
		static void Settle(Main game, Main.GAMEMODE mode)
		{
			Until(game, () => game.gameMode == mode && game.cModeChangeTimer == 0, 400, mode.ToString());
			game.Frames(1);
		}

		static void ToTitle(Main game)
		{
			game.Frames(2);
			game.Press(Keys.Enter);
			Until(game, () => GM.GameState == GM.GAME_State.TITLE, 40, "the title");
		}

		static Interface.WndMsg Msg() { return Interface.GetMessage(3); }

		// Join on the title as the given class, colour one step on.
		static void Join(Main game, Main.CLASS_KIND job)
		{
			game.Press(Keys.Enter);
			Assert.Equal(GM.PL_State.Entry, GM.PL_StateArray[3]);
			Until(game, () => Msg() == Interface.WndMsg.SELECT_CLASS, 200, "class select");
			while (GM.PL_ClassArray[3] != job) game.Press(Keys.Right);
			game.Press(Keys.Enter);
			Until(game, () => Msg() == Interface.WndMsg.SELECT_COLOR, 200, "colour select");
			game.Press(Keys.Up);
			game.Press(Keys.Enter);
			Assert.Equal(GM.PL_State.Menu, GM.PL_StateArray[3]);
			Until(game, () => Get<bool>(typeof(Title), "isMenuEnable"), 200, "the title menu");
		}

		// A sliding page (how to play, before playing) takes keys once it has come to rest.
		static void Rest(Main game, Type screen)
		{
			Until(game, () => Get<object>(screen, "cScreentState").ToString() == "WAIT", 100, screen.Name + " at rest");
		}

		[Fact]
		public void TrialJoinsAsFighterOnlyAndEscapeEndsTheTrial()
		{
			GameHost.Run(game =>
			{
				ToTitle(game);
				game.Press(Keys.Enter);
				Until(game, () => Msg() == Interface.WndMsg.SELECT_CLASS, 200, "class select");
				while (GM.PL_ClassArray[3] != Main.CLASS_KIND.NINJA) game.Press(Keys.Right);	// pad 4 starts on the Mage
				game.Press(Keys.Enter);
				Assert.Equal(Interface.WndMsg.SELECT_CLASS, Msg());	// the trial refuses the Ninja
				game.Press(Keys.Left);
				game.Press(Keys.Enter);
				Until(game, () => Msg() == Interface.WndMsg.SELECT_COLOR, 200, "colour select");
				game.Press(Keys.Down);
				game.Press(Keys.Enter);
				game.Frames(1);
				Assert.Equal(Main.CHAR_KIND.PL_FIG_PNK, Get<CharWork[]>(typeof(GM), "PL_CWarray")[3].kind);	// pad 4 starts on green
				Until(game, () => Get<bool>(typeof(Title), "isMenuEnable"), 200, "the title menu");
				game.Press(Keys.Escape);
				Settle(game, Main.GAMEMODE.DemoOver_1stDemo);
				game.Press(Keys.Z);	// the store stand-in sells nothing: the screen stays
				game.Frames(30);
				Assert.Equal(Main.GAMEMODE.DemoOver_1stDemo, game.gameMode);
				GameHost.SetPaid(true);	// bought from here: back to the title
				Settle(game, Main.GAMEMODE.Title);
			});
		}

		[Fact]
		public void IntroSkipsToTheTitleAndHowToPlayPagesTurn()
		{
			GameHost.Run(game =>
			{
				ToTitle(game);
				Until(game, () => game.gameMode == Main.GAMEMODE.Title_Intro, 700, "the intro");
				Settle(game, Main.GAMEMODE.Title_Intro);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.Title);
				game.Press(Keys.Space);
				Settle(game, Main.GAMEMODE.Title_HowToPlay);
				Rest(game, typeof(HowToPlay));
				game.Press(Keys.Z);
				Until(game, () => Get<int>(typeof(HowToPlay), "cTexCount") == 1, 100, "page 2");
				Rest(game, typeof(HowToPlay));
				game.Press(Keys.Escape);
				Settle(game, Main.GAMEMODE.Title);
			});
		}

		// The music room is locked in the trial and plays when paid; the volume menu has no lock.
		[Fact]
		public void MusicRoomIsLockedInTheTrialAndPlaysWhenPaidVolumeAlwaysSets()
		{
			GameHost.Run(game =>
			{
				ToTitle(game);
				Join(game, Main.CLASS_KIND.FIGHTER);
				game.Press(Keys.Down);
				game.Press(Keys.Left);
				Assert.Equal(0, Get<int>(typeof(Title), "Menu_MusicNum"));
				game.Press(Keys.Enter);
				Assert.True(Get<bool>(typeof(Title), "Menu_MusicPlaying"));	// still the title music
				game.Press(Keys.Down);
				int bgm = Get<int>(typeof(Title), "Menu_Volume_BGM"), se = Get<int>(typeof(Title), "Menu_Volume_SE");
				bool vibrate = Main.isVibrate;
				game.Press(Keys.Left);
				Assert.Equal((bgm + 1) % 11 * 0.1f, Get<float>(typeof(SoundManager), "baseVolume_BGM"), 3);
				game.Press(Keys.Enter);	// on to the effects volume
				game.Press(Keys.Right);
				Assert.Equal((se + 10) % 11 * 0.1f, Get<float>(typeof(SoundManager), "baseVolume_SE"), 3);
				game.Press(Keys.Enter);	// on to vibration
				game.Press(Keys.Left);
				Assert.NotEqual(vibrate, Main.isVibrate);
				game.Press(Keys.Left);
				Assert.Equal(vibrate, Main.isVibrate);
			});
			GameHost.Run(game =>
			{
				GameHost.SetPaid(true);
				ToTitle(game);
				Join(game, Main.CLASS_KIND.NINJA);
				game.Press(Keys.Up);	// the cursor wraps from GAME START to VOLUME
				game.Press(Keys.Up);
				game.Press(Keys.Right);
				game.Press(Keys.Right);
				Assert.Equal((int)SoundManager.BGMList.RANDOM_PLAY, Get<int>(typeof(Title), "Menu_MusicNum"));
				game.Press(Keys.Enter);	// stops the title music
				Assert.False(SoundManager.isPlayBGM());
				game.Press(Keys.Enter);	// plays a track at random
				Assert.True(SoundManager.isPlayBGM());
			});
		}

		[Fact]
		public void StoryModeGoesThroughDifficultyAndRulesToTheFirstStage()
		{
			GameHost.Run(game =>
			{
				Main.GAME_isSURVIVEMODE = false;	// as a fresh start
				ToTitle(game);
				Join(game, Main.CLASS_KIND.FIGHTER);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.GameModeSelect);
				game.Press(Keys.Down);
				Assert.True(Main.GAME_isSURVIVEMODE);
				game.Press(Keys.Up);
				Assert.False(Main.GAME_isSURVIVEMODE);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.DifficultSelect);
				int difficulty = Main.GAME_Difficulty;
				game.Press(Keys.Down);
				Assert.Equal((difficulty + 1) % 4, Main.GAME_Difficulty);
				game.Press(Keys.Up);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.BeforePlaying);
				Rest(game, typeof(Scn_BeforePlaying));
				game.Press(Keys.Enter);
				Until(game, () => game.gameMode == Main.GAMEMODE.Dungeon, 100, "the first stage");
				Assert.Equal(GM.GAME_State.MG_GETREADY, GM.GameState);
				Assert.Equal(1, GM.GM_CurrentStage);
				game.Frames(30);
			});
		}

		// Cancel keys step back one screen at a time; survive mode shows its rules page before the stage.
		[Fact]
		public void CancelStepsBackAndSurviveShowsItsRules()
		{
			GameHost.Run(game =>
			{
				ToTitle(game);
				Join(game, Main.CLASS_KIND.FIGHTER);
				game.Press(Keys.X);	// the title menu: back to colour select
				Assert.Equal(GM.PL_State.Entry, GM.PL_StateArray[3]);
				Until(game, () => Msg() == Interface.WndMsg.SELECT_COLOR, 200, "colour select again");
				game.Press(Keys.Enter);
				game.Frames(1);
				Assert.Equal(1, GM.PL_Count);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.GameModeSelect);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.DifficultSelect);
				game.Press(Keys.X);
				Settle(game, Main.GAMEMODE.GameModeSelect);
				if (!Main.GAME_isSURVIVEMODE) game.Press(Keys.Down);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.DifficultSelect);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.BeforePlaying);
				Rest(game, typeof(Scn_BeforePlaying));
				game.Press(Keys.Escape);
				Settle(game, Main.GAMEMODE.DifficultSelect);
				game.Press(Keys.Enter);
				Settle(game, Main.GAMEMODE.BeforePlaying);
				Rest(game, typeof(Scn_BeforePlaying));
				game.Press(Keys.Enter);
				Until(game, () => Get<bool>(typeof(Scn_BeforePlaying), "isDisplaySurviveRule"), 100, "the survive rules");
				Rest(game, typeof(Scn_BeforePlaying));
				game.Press(Keys.X);	// back to the controls page, not out
				Until(game, () => !Get<bool>(typeof(Scn_BeforePlaying), "isDisplaySurviveRule"), 100, "the controls page");
				Rest(game, typeof(Scn_BeforePlaying));
				Assert.Equal(Main.GAMEMODE.BeforePlaying, game.gameMode);
				game.Press(Keys.Enter);
				Until(game, () => Get<bool>(typeof(Scn_BeforePlaying), "isDisplaySurviveRule"), 100, "the survive rules");
				Rest(game, typeof(Scn_BeforePlaying));
				game.Press(Keys.Enter);
				Until(game, () => game.gameMode == Main.GAMEMODE.Dungeon, 100, "the first survive stage");
				Assert.Equal(GM.GAME_State.MG_GETREADY, GM.GameState);
				game.Frames(30);
				Main.GAME_isSURVIVEMODE = false;
			});
		}

		// How to play: paging past the last page, or back from the first, returns to the title.
		[Fact]
		public void HowToPlayLeavesPastEitherEnd()
		{
			GameHost.Run(game =>
			{
				ToTitle(game);
				game.Press(Keys.Space);
				Settle(game, Main.GAMEMODE.Title_HowToPlay);
				for (int page = 1; page <= 9; page++)
				{
					Rest(game, typeof(HowToPlay));
					game.Press(Keys.A);
				}
				Settle(game, Main.GAMEMODE.Title);
				game.Press(Keys.Space);
				Settle(game, Main.GAMEMODE.Title_HowToPlay);
				Rest(game, typeof(HowToPlay));
				game.Press(Keys.X);
				Settle(game, Main.GAMEMODE.Title);
			});
		}
	}
}
