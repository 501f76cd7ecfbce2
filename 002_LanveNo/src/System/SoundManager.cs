/*
 * Loads every sound effect and music track once, then plays them. Each effect kind owns one
 * reusable instance, so a kind that is still sounding is either restarted or skipped, depending on
 * priorities. Music plays through a single instance: PlayBGM stops the previous track first.
 * SetFadeOutBGM starts a fade, and each Update call lowers the volume one step until StopBGM ends
 * the track. Init must run before any play call, because the instance maps and the track array
 * stay null until it does.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;

namespace LanveNo.System
{
	/// <summary>
	/// 効果音とBGMの管理（1音につきコンテンツ1つ：Content/Sound/<名前>）
	/// </summary>
	public static class SoundManager
	{
		public enum SEList
		{
			NoSound = -1,
			SE00_Entry = 0, SE01_Select = 1, SE02_Cancel = 2, SE03_Respawn = 3, SE04_Swing_S = 4, SE05_Swing_M = 5,
			SE07_Damage = 7, SE08_Fire_S = 8, SE09_Fire_L = 9, SE10_Boomerang = 10, SE11_DecoyCountDown = 11,
			SE12_DecoyBlow = 12, SE13_BossWalk = 13, SE14_DragonDead = 14, SE15_BossDead = 15, SE16_Charge = 16,
			SE17_Ghost = 17, SE21_Shild = 21, SE22_Heart = 22, SE23_BarWarn = 23, SE24_BarMake = 24, SE25_BarDmg = 25,
			SE26_BarBreak = 26, SE28_BreakRock = 28, SE29_Count = 29, SE30_NesPowerON = 30, SE31_NesPowerOFF = 31,
			SE32_TVDesert = 32, SE33_FooFoo = 33, SE35_Tornade = 35, SE36_GhostDead = 36, SE37_MinotaurPunch = 37,
			SE38_MinotaurBorn = 38, SE39_Burning = 39, SE40_BalloonFlying = 40, SE41_FlyingDragon = 41,
			SE42_CounterAttack = 42, SE43_Guard = 43, SE44_MagicShield = 44, SE45_NinjaSmoke = 45,
			SE46_BarDamage_Danger = 46, SE50_Drgnd_Jump = 50, SE51_Drgnd_Attk = 51, SE52_Drgnd_SPAttk = 52,
			SE57_Scream4 = 57, SE58_Build = 58, SE59_NinAtk3a = 59, SE60_AMA_RapitFire = 60, SE61_NinAtk3c = 61,
			SE62_Guard = 62, SE63_FullRepair = 63, SE65_EndingScream = 65, SE66_YK2man_StageIn = 66,
			SE68_YK2man_StageOut = 68, SE69_Nin_DrgnSpirl = 69,
		}

		public enum BGMList
		{
			BGM00_Title, BGM01_Battle1, BGM02_Battle2, BGM03_Battle3, BGM04_Battle4, BGM05_Boss1, BGM06_Boss2,
			BGM07_SetUp, BGM08_LastBoss, BGM09_Ending,
			JINGLE00_StageClear, JINGLE00_GameOver,
			RANDOM_PLAY = 12,		//	ランダム再生（1曲ずつ）
			ORDER_PLAY = 13,		//	順番に再生（1曲ずつ）
		}

		//	ミュージックルームの表示（1曲につき2行）
		public static string[] BGM_NameList = {
			"TITLE", "",
			"BATTLE", "NO.1",
			"BATTLE", "NO.2",
			"BATTLE", "NO.3",
			"BATTLE", "NO.4",
			"BOSS", "NO.1",
			"BOSS", "NO.2",
			"SET UP", "",
			"LAST BOSS", "",
			"ENDING", "",
			"STAGE CLEAR", "",
			"GAME OVER", "",
			"RANDOM", "PLAY",
			"ORDER", "PLAY",
		};

		/// <summary>
		/// RANDOM_PLAY is 12, so the 12 playable entries are loaded, jingles included; RANDOM_PLAY
		/// and ORDER_PLAY are play modes, not content.
		/// </summary>
		const int TRACK_COUNT = (int)BGMList.RANDOM_PLAY;

		static Dictionary<SEList, SoundEffectInstance> seInstance;
		static Dictionary<SEList, int> seStopPriority;
		static SoundEffect[] bgmSound;
		static SoundEffectInstance bgm;
		static float bgmVolume = 1.0f;
		static float baseVolume_SE = 1.0f;
		static float baseVolume_BGM = 1.0f;
		/// <summary>
		/// Per-frame fade step; 0 means no fade.
		/// </summary>
		static float fadeStep = 0.0f;		//	1フレームあたりの音量減少（0でフェードなし）
		/// <summary>
		/// Starts at -1 so the first ORDER_PLAY gives track 0.
		/// </summary>
		static int orderNum = -1;
		static global::System.Random rnd = new global::System.Random();

		public static void Init()
		{
			ContentManager content = SpxLoader.content;
			seInstance = new Dictionary<SEList, SoundEffectInstance>();
			seStopPriority = new Dictionary<SEList, int>();
			foreach (SEList kind in global::System.Enum.GetValues(typeof(SEList))) {
				if (kind == SEList.NoSound) continue;
				// Content names come from the enum names, e.g. "Sound/SE01_Select"; the gaps in
				// the numbering don't matter because GetValues yields only defined names.
				seInstance[kind] = content.Load<SoundEffect>("Sound/" + kind).CreateInstance();
				seStopPriority[kind] = 0;
			}
			bgmSound = new SoundEffect[TRACK_COUNT];
			for (int i = 0; i < TRACK_COUNT; i++) {
				bgmSound[i] = content.Load<SoundEffect>("Sound/" + (BGMList)i);
			}
		}

		public static void Update()
		{
			if (bgm == null || fadeStep <= 0.0f) return;
			// Example: volume 1.0 with a 1-second fade gives a step of 1/60, so the track stops on
			// the 60th call.
			bgmVolume -= fadeStep;
			if (bgmVolume <= 0.0f) {
				StopBGM();
				return;
			}
			bgm.Volume = bgmVolume * baseVolume_BGM;
		}

		/// <summary>
		/// 効果音の再生：同じ音が鳴っている間は、割り込み優先度がその音の停止優先度以上のときだけ鳴らし直す
		/// </summary>
		public static void PlaySE(SEList kind, int stopPriority, int interruptPriority, float volume = 1.0f)
		{
			if (kind == SEList.NoSound || Main.isSE_OFF) return;
			SoundEffectInstance se = seInstance[kind];
			if (se.State == SoundState.Playing) {
				// Example: a kind playing with stop priority 2 is dropped for interrupt priority
				// 1, but restarted for 2 or more, and then takes the new stop priority.
				if (interruptPriority < seStopPriority[kind]) return;
				se.Stop();
			}
			seStopPriority[kind] = stopPriority;
			// The base volume scales the request, and the clamp keeps the product in 0..1.
			se.Volume = MathHelper.Clamp(volume * baseVolume_SE, 0.0f, 1.0f);
			se.Play();
		}

		public static void PlayBGM(BGMList kind, float volume = 1.0f)
		{
			if (Main.isBGM_OFF) return;
			StopBGM();
			// Tracks before the first jingle loop; the jingles play once.
			bool isLoop = kind < BGMList.JINGLE00_StageClear;
			if (kind == BGMList.RANDOM_PLAY) {
				// Any of the 12 loaded entries can come up, jingles included, and each plays once.
				kind = (BGMList)rnd.Next(TRACK_COUNT);
				isLoop = false;
			}
			else if (kind == BGMList.ORDER_PLAY) {
				// Steps through the 12 entries in order, wrapping from 11 back to 0.
				orderNum = (orderNum + 1) % TRACK_COUNT;
				kind = (BGMList)orderNum;
				isLoop = false;
			}
			bgm = bgmSound[(int)kind].CreateInstance();
			bgm.IsLooped = isLoop;
			bgmVolume = volume;
			bgm.Volume = MathHelper.Clamp(bgmVolume * baseVolume_BGM, 0.0f, 1.0f);
			bgm.Play();
		}

		public static void StopBGM()
		{
			// Cleared even when nothing is playing, so no fade carries over into the next track.
			fadeStep = 0.0f;
			if (bgm == null) return;
			bgm.Stop();
			bgm.Dispose();
			bgm = null;
		}

		/// <summary>
		/// 指定秒数でフェードアウトして止める（フェード中に呼ばれても最初のフェードを続ける）
		/// </summary>
		public static void SetFadeOutBGM(float seconds)
		{
			// A second call during a fade is ignored.
			if (bgm == null || fadeStep > 0.0f) return;
			// A time shorter than one frame's worth falls to a divisor of 1, so the track stops on
			// the next Update.
			fadeStep = bgmVolume / global::System.Math.Max(1.0f, seconds * 60.0f);
		}

		public static void PauseBGM()
		{
			if (bgm != null && bgm.State == SoundState.Playing) bgm.Pause();
		}

		public static void PauseOutBGM()
		{
			if (bgm != null && bgm.State == SoundState.Paused) bgm.Resume();
		}

		public static bool isPlayBGM()
		{
			return bgm != null && bgm.State != SoundState.Stopped;
		}

		public static void SetBaseVolume_SE(float volume)
		{
			baseVolume_SE = volume;
		}

		public static void SetBaseVolume_BGM(float volume)
		{
			baseVolume_BGM = volume;
			// The new BGM base volume applies to the current track right away; the SE base volume
			// only affects the next PlaySE.
			if (bgm != null) bgm.Volume = MathHelper.Clamp(bgmVolume * baseVolume_BGM, 0.0f, 1.0f);
		}
	}
}
