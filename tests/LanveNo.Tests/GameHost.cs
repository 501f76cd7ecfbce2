using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using LanveNo;
using LanveNo.System;
using LanveNo.GameSystem;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace LanveNo.Tests
{
	// Runs each test on one thread with a fresh Main in a real window: MonoGame ties its window
	// and GL context to the first thread that makes a Game.
	static class GameHost
	{
		static readonly BlockingCollection<global::System.Action> work = new BlockingCollection<global::System.Action>();
		static readonly MethodInfo setKeys = typeof(Keyboard).GetMethod("SetKeys", BindingFlags.NonPublic | BindingFlags.Static);

		static GameHost()
		{
			var thread = new Thread(() => { foreach (var job in work.GetConsumingEnumerable()) job(); });
			thread.IsBackground = true;
			thread.Start();
		}

		public static void Run(Action<Main> test)
		{
			ExceptionDispatchInfo error = null;
			using (var done = new ManualResetEventSlim())
			{
				work.Add(() =>
				{
					try
					{
						// The program makes one Main: what its statics hold at start, a new Main must find too.
						GameManager.PL_Count = 0;
						GameManager.GameState = GameManager.GAME_State.DEBUG_MENU;
						using (var game = new Main(false))
						{
							game.IsFixedTimeStep = false;
							game.RunOneFrame();
							test(game);
						}
					}
					catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
					finally { Hold(); SetPaid(false); done.Set(); }
				});
				done.Wait();
			}
			error?.Throw();
		}

		public static void Frames(this Main game, int count)
		{
			for (int i = 0; i < count; i++) game.RunOneFrame();
		}

		public static int Until(Main game, Func<bool> cond, int max, string what)
		{
			for (int i = 0; i < max; i++) { if (cond()) return i; game.Frames(1); }
			throw new Exception("timed out: " + what + " mode=" + game.gameMode + " state=" + GameManager.GameState);
		}

		// From power-on to stage 1 in play with the keyboard: join, pick the Fighter, start;
		// 'survive' picks survive mode, 'harder' presses Down on the difficulty screen.
		public static CharWork ToStage(Main game, bool survive = false, int harder = 0)
		{
			game.Frames(30);
			game.Press(Keys.Enter);
			Until(game, () => GameManager.GameState == GameManager.GAME_State.TITLE, 300, "title");
			game.Press(Keys.Enter);
			Until(game, () => Interface.GetMessage(3) == Interface.WndMsg.SELECT_CLASS, 300, "class");
			game.Press(Keys.Right);	// player 4 starts on the Mage: the next class round is the Fighter
			game.Press(Keys.Enter);
			Until(game, () => Interface.GetMessage(3) == Interface.WndMsg.SELECT_COLOR, 300, "color");
			for (int i = 0; i < 300 && game.gameMode != Main.GAMEMODE.GameModeSelect; i++) game.Press(Keys.Enter);
			Until(game, () => game.cModeChangeTimer == 0, 100, "fade");
			if (survive) game.Press(Keys.Down);
			game.Press(Keys.Enter);
			Until(game, () => game.cModeChangeTimer == 0, 100, "fade");
			for (int i = 0; i < harder; i++) game.Press(Keys.Down);
			for (int i = 0; i < 300 && game.gameMode != Main.GAMEMODE.Dungeon; i++) game.Press(Keys.Enter);
			Until(game, () => GameManager.GameState == GameManager.GAME_State.MG_PLAYING, 600, "playing");
			return GameManager.PL_GetCW_byIndex(3);
		}

		// The keyboard as the game reads it (player 4's pad).
		public static void Hold(params Keys[] keys)
		{
			setKeys.Invoke(null, new object[] { new List<Keys>(keys) });
		}

		public static void HoldFor(Main game, int frames, params Keys[] keys)
		{
			Hold(keys);
			game.Frames(frames);
			Hold();
			game.Frames(1);
		}

		public static void Press(this Main game, Keys key)
		{
			Hold(key);
			game.Frames(1);
			Hold();
			game.Frames(1);
		}

		// Only a test may make the GamerServices stand-in answer "paid".
		public static void SetPaid(bool paid)
		{
			typeof(Guide).GetField("isPurchased", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, paid);
		}
	}
}
