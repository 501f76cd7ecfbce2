using System.Collections.Generic;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using LanveNo.System;
using Xunit;

namespace LanveNo.Tests
{
	public class SoundTests
	{
		[Fact]
		public void APlayingSoundIsCutOnlyByAnEqualOrHigherInterruptPriority()
		{
			GameHost.Run(game =>
			{
				var kind = SoundManager.SEList.SE07_Damage;
				var sounds = typeof(SoundManager).GetField("seInstance", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
				SoundEffectInstance se = ((Dictionary<SoundManager.SEList, SoundEffectInstance>)sounds)[kind];
				SoundManager.SetBaseVolume_SE(1.0f);		// a title test may have left it lower

				SoundManager.PlaySE(kind, 3, 3, 1.0f);
				Assert.Equal(SoundState.Playing, se.State);

				SoundManager.PlaySE(kind, 1, 2, 0.5f);		// lower than the stop priority 3: dropped
				Assert.Equal(1.0f, se.Volume);

				SoundManager.PlaySE(kind, 1, 3, 0.5f);		// equal: restarted with the new volume
				Assert.Equal(0.5f, se.Volume);
				Assert.Equal(SoundState.Playing, se.State);

				SoundManager.PlaySE(kind, 1, 1, 0.25f);		// now stop priority 1: equal cuts again
				Assert.Equal(0.25f, se.Volume);
			});
		}

		[Fact]
		public void AFadeOutStopsTheMusicAfterItsTime()
		{
			GameHost.Run(game =>
			{
				SoundManager.PlayBGM(SoundManager.BGMList.BGM01_Battle1);
				SoundManager.SetFadeOutBGM(0.5f);			// 30 frames
				for (int i = 0; i < 20; i++) SoundManager.Update();
				SoundManager.SetFadeOutBGM(0.5f);			// called again while fading: the fade goes on
				for (int i = 0; i < 9; i++) SoundManager.Update();
				Assert.True(SoundManager.isPlayBGM());
				SoundManager.Update();
				Assert.False(SoundManager.isPlayBGM());
			});
		}
	}
}
