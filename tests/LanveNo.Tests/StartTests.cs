/*
 * Runs 30 frames, checks the game opens on Title_BugScreen with a 1280-pixel-wide back buffer,
 * then checks that one Enter press moves it to Title.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace LanveNo.Tests
{
	public class StartTests
	{
		[Fact]
		public void OpensOnThePowerOnScreenAndEnterGoesToTheTitle()
		{
			GameHost.Run(game =>
			{
				game.Frames(30);
				Assert.Equal(Main.GAMEMODE.Title_BugScreen, game.gameMode);
				Assert.Equal(1280, game.GraphicsDevice.PresentationParameters.BackBufferWidth);
				game.Press(Keys.Enter);
				Assert.Equal(Main.GAMEMODE.Title, game.gameMode);
			});
		}
	}
}
