/*
 * Each test uses GameHost to bring player 4 into stage 1, then adds monsters and runs frames to
 * watch their animation kind, HP, position and field cell. Monsters come in two ways: Spawn uses
 * the stage's own registration call and picks out the new work, while Goblin builds one and places
 * it on a chosen cell. Hits are made by setting Prm_GetDmg_Point and Prm_GetDmg_EnemyPos before a
 * frame, which is what the monster's Update reads. Difficulty is a static that outlives a test, so
 * the Minotaur test restores it in a finally block.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.EnemyAlgo;
using LanveNo.System;
using Xunit;
using static LanveNo.Tests.GameHost;
using GS = LanveNo.System.GameManager.GAME_State;
using Msg = LanveNo.GameSystem.Interface.WndMsg;

namespace LanveNo.Tests
{
	// The walking monsters in a stage and their parameter rows.
	public class MonsterTests
	{
		/// <summary>
		/// Read again on every access, so a test always sees whatever work player index 4 holds
		/// now.
		/// </summary>
		static CharWork Princess { get { return GameManager.PL_GetCW_byIndex(4); } }

		static List<CharWork> Monsters()
		{
			var list = new List<CharWork>();
			// Scans every slot up to CHARWORK_MAX, skipping nulls; the death test compares this
			// count with MON_MonsterCount.
			for (int i = 0; i < Main.CHARWORK_MAX; i++) { CharWork cw = CWManager.GetCharWorkByID(i); if (cw != null && cw.CW_Group == CharWork.CW_GROUP.MONSTER) list.Add(cw); }
			return list;
		}

		// A monster as the stage sends it (StageManager -> GameManager.MON_RegistMonster -> the kind's Init).
		static CharWork Spawn(Main.CHAR_KIND kind)
		{
			// The snapshot lets Find return only the work just added; if no new work of that kind
			// appears, the result is null.
			var before = Monsters();
			Assert.True(GameManager.MON_RegistMonster(kind, GameManager.MonsterSpawnPoint.RANDOM));
			return Monsters().Find(cw => cw.kind == kind && !before.Contains(cw));
		}

		// A goblin as a thrown one lands (MonsterShoot): its own Init, then set on a field cell and registered.
		static CharWork Goblin(float x, float y)
		{
			CharWork cw = CWManager.GetWork();
			Assert.True(LanveNo.EnemyAlgo.Goblin.Init(cw));
			// Clears any cells Init claimed for this ID, so the goblin owns only the cell it is
			// placed on next.
			FieldManager.RemoveAll(cw.CW_ID);
			MonsterBase.SetCharaPosition(cw, new Vector2(x, y));
			// Without registering, the game would not count or run it as a monster.
			GameManager.MON_RegistMonsterCW(cw);
			return cw;
		}

		[Fact]
		public void Goblin_WalksTowardThePrincess_AndHitsHerWhenBesideHer()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				CharWork g = Spawn(Main.CHAR_KIND.ENE_GOBLIN);
				float far = Vector2.Distance(g.chrPos, Princess.chrPos);
				game.Frames(60);
				Assert.Equal(CWManager.AnmKind.Walk, g.Act_cAct.Act_ActKind);
				// The goblin must end more than 16 units nearer than where it spawned, so a goblin
				// that stood still or only turned fails.
				Assert.True(Vector2.Distance(g.chrPos, Princess.chrPos) < far - 16);

				CharWork near = Goblin(224, 128);	// inside the ring of barricades and rocks round her
				Until(game, () => Princess.Prm_HP < 300, 60, "princess hit");
				Assert.Equal(CWManager.AnmKind.Atk01, near.Act_cAct.Act_ActKind);
			});
		}

		[Fact]
		public void Goblin_HitTakesDamage_AndWithNoHPLeftLeavesTheFieldAndTheCount()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				CharWork g = Spawn(Main.CHAR_KIND.ENE_GOBLIN);
				int hp = g.Prm_HP, left = GameManager.GM_LastMonsterCount;
				// what the collision pass leaves for the monster's own Update: a hit from above
				g.Prm_GetDmg_Point = 1;
				// The hit source sits 20 units above the goblin.
				g.Prm_GetDmg_EnemyPos = g.chrPos - new Vector2(0, 20);
				game.Frames(1);
				Assert.Equal(hp - 1, g.Prm_HP);
				Assert.Equal(CWManager.AnmKind.Damage, g.Act_cAct.Act_ActKind);

				// A second hit equal to the remaining HP leaves it at zero.
				g.Prm_GetDmg_Point = g.Prm_HP;
				game.Frames(1);
				Assert.Equal(CWManager.AnmKind.Dead, g.Act_cAct.Act_ActKind);
				// CK_NOP marks the work as freed; the death animation gets up to 200 frames.
				Until(game, () => g.kind == Main.CHAR_KIND.CK_NOP, 200, "goblin gone");
				// Exactly one monster leaves the count.
				Assert.Equal(left - 1, GameManager.GM_LastMonsterCount);
				Assert.Equal(Monsters().Count, GameManager.MON_MonsterCount);
			});
		}

		[Fact]
		public void Ghost_Hit_TakesItsOwnCellNotTheFieldCorner()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				CharWork g = Spawn(Main.CHAR_KIND.ENE_GHOST);
				// The cell must be empty first, so owning it afterwards can only come from the
				// ghost's damage handling.
				Assert.Equal(-1, FieldManager.GetCharIDFromPosition(64, 64));
				// Set directly, not through SetCharaPosition, so the field map does not yet know
				// the ghost is here.
				g.chrPos = new Vector2(64, 64);
				g.Prm_GetDmg_Point = 1;
				g.Prm_GetDmg_EnemyPos = g.chrPos - new Vector2(0, 20);
				game.Frames(2);
				Assert.Equal(CWManager.AnmKind.Damage, g.Act_cAct.Act_ActKind);
				Assert.Equal(g.CW_ID, FieldManager.GetCharIDFromPosition(64, 64));
			});
		}

		[Fact]
		public void Dragonoids_HitWhileStunned_LoseTheHitOnce()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				foreach (var kind in new[] { Main.CHAR_KIND.ENE_DRAGONOID, Main.CHAR_KIND.ENE_DRAGONOID_DARK, Main.CHAR_KIND.ENE_DRAGONOID_KING })
				{
					CharWork d = Spawn(kind);
					CWManager.Anm_SetAnim_EFF(d, 10);	// the stun
					int hp = d.Prm_HP;
					d.Prm_GetDmg_Point = 5;
					game.Frames(1);
					// Exactly 5 lost: the stunned hit lands once, neither dropped nor counted
					// twice.
					Assert.Equal(hp - 5, d.Prm_HP);
				}
			});
		}

		[Fact]
		public void Walker_WithABarricadeInItsWayToThePrincess_BreaksIt()
		{
			GameHost.Run(game =>
			{
				ToStage(game);
				// At stage start a barricade holds the cell at (192, 160), one cell right of where
				// the goblin is placed.
				CharWork bar = CWManager.GetCharWorkByID(FieldManager.GetCharIDFromPosition(192, 160));
				Assert.Equal(Main.CHAR_KIND.EF_BARRICADE, bar.kind);
				int hp = bar.Prm_HP;
				CharWork g = Goblin(160, 160);	// facing down, the barricade on its right, the princess beyond it
				Until(game, () => bar.Prm_HP < hp, 120, "barricade hit");
				Assert.Equal(CWManager.AnmKind.Atk02, g.Act_cAct.Act_ActKind);
			});
		}

		[Fact]
		public void Minotaur_Init_ReadsItsOwnParameterRow_ForDifficultyAndPlayerCount()
		{
			GameHost.Run(game =>
			{
				try
				{
					ToStage(game, harder: 1);
					Assert.Equal((int)Main.GAME_Difficult.HARD, Main.GAME_Difficulty);
					Assert.Equal(1, GameManager.PL_Count);
					CharWork m = Spawn(Main.CHAR_KIND.ENE_MINOTAUR);
					Main.EnemyParm row = Main.EnemyParms[(int)Main.EnemyAlgoKind.MINOTAUR];
					// Column 2 of the per-difficulty arrays and column 0 of the multiplayer
					// multipliers match HARD and one player. MaxHP truncates the product to int,
					// so 100 × 1.5 gives 150.
					Assert.Equal((int)(row.MaxHP[2] * row.MultiPlay_HP_Value[0]), m.Prm_MaxHP);
					Assert.Equal(m.Prm_MaxHP, m.Prm_HP);
					Assert.Equal(row.WalkSpeed[2], m.Prm_WalkSpeed);
					Assert.Equal(row.BaseAtk[2] * row.MultiPlay_Atk_Value[0], m.Prm_BaseAtk);
				}
				finally { Main.GAME_Difficulty = (int)Main.GAME_Difficult.NORMAL; }
			});
		}
	}
}
