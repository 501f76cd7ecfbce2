using System;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using SpxSprite;
using Xunit;

namespace LanveNo.Tests
{
	public class ContentTests
	{
		[Fact]
		public void EverySpriteSetAndTextureLoadsThroughTheGamesLoaders()
		{
			GameHost.Run(game =>
			{
				int loaded = 0;
				foreach (Main.CHAR_KIND kind in Enum.GetValues(typeof(Main.CHAR_KIND)))
				{
					if (kind == Main.CHAR_KIND.CK_NOP || Main.GetSpxAssetName(kind) == null) continue;
					SpxLoader.LoadSpx(kind, out Spx spx, out spTextures tex);
					Assert.Equal(96, spx.AnimationCount);
					Assert.Equal(72, spx.AnmList[92].TotalFrame);
					Assert.NotNull(tex.tex[0]);
					loaded++;
				}
				Assert.True(loaded >= 48);

				Assert.Equal(128, game.objContent.Load<Texture2D>("Content/System/SYS_Sphere").Width);
				Assert.NotNull(game.objContent.Load<Texture2D>("Content/Stage/STG06"));
				Assert.NotNull(game.objContent.Load<SpriteFont>("Content/DebugFont"));
				Assert.True(game.Content.Load<SoundEffect>("Sound/JINGLE00_GameOver").Duration > TimeSpan.Zero);
			});
		}
	}
}
