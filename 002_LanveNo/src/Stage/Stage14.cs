/*
 * Builds the static data for one stage. Init first loads the background texture into BG, then
 * rebuilds EventList as an ordered run of StgEvent records. Each record holds a wait, an enemy
 * kind, four spawn counts with four matching multiplier values, a spawn delay, a monster-count
 * threshold and a spawn point. MapObjArray, Wall and WallType come straight from their
 * initializers and need no call, but EventList stays empty until Init has run. Init reads the
 * content manager on Main, so it has to be called once that manager is usable.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so callers read the stage data without creating an instance.
    /// </summary>
    class Stage14
    {
        #region "背景"
        /// <summary>
        /// 背景テクスチャ
        /// </summary>
        public static Texture2D BG;

        //初期化
        public static void Init(Main main)
        {
            // The texture is loaded before the list is rebuilt. If the asset cannot be found, the
            // XNA content manager throws, and EventList keeps whatever it held before.
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG01");

            // A new list replaces the one created at the field declaration, so calling Init again
            // does not stack duplicate events.
            EventList = new List<StgEvent>();
            // This one variable is reused, but each block below first assigns it a freshly created
            // StgEvent, so every list entry is a separate record.
            StgEvent SE;

            // Entries are appended in reading order, so moving a block changes the wave sequence.
            // Here the four counts are 0, 0, 3, 6: the first two slots are zero and the later ones
            // grow.
            SE = new StgEvent();
            SE.WaitTimer = 6;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 0, 0, 3, 6 };
            // Every event in this list uses the same four multipliers, 1.0, 1.5, 2.0 and 3.0.
            // Changing the scaling means editing every block.
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            // Most events use -1 here. Only the blocks at 62 and 123 (3), 103 (20) and 196 (30)
            // set a positive threshold, and the last event sets 0.
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 4, 4, 4, 4 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 0;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // The only non-zero WaitTimer values in the list are 6, 200, 200, 200 and 400, which
            // add up to 1006. Every other event uses 0.
            SE = new StgEvent();
            SE.WaitTimer = 200;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 4, 4, 4, 4 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 180;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // This block pairs a single spawn in every slot with a threshold of 3, and the block
            // at 123 repeats the same pairing.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 1, 1, 1, 1 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 60;
            SE.WaitMonsterCount = 3;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // This is the only event that uses ENE_GOBLIN_CF.
            SE = new StgEvent();
            SE.WaitTimer = 200;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            SE.SpawnCount = new int[4] { 4, 4, 4, 4 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 100;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 0, 2, 5, 5 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 30;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // Every ENE_GOBLIN_GD event keeps the first two slots at zero: 0,0,3,3 here, then
            // 0,0,6,6 twice, then 0,0,0,8.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            SE.SpawnCount = new int[4] { 0, 0, 3, 3 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 10;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);


            // This holds the largest counts in the list, 20 in every slot, with a threshold equal
            // to that count.
            SE = new StgEvent();
            SE.WaitTimer = 200;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 20, 20, 20, 20 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 80;
            SE.WaitMonsterCount = 20;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            SE.SpawnCount = new int[4] { 0, 0, 6, 6 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 10;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 1, 1, 1, 1 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 60;
            SE.WaitMonsterCount = 3;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // All four counts are zero, so this entry adds no enemies of its own and mainly
            // carries the music change below.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 0, 0, 0, 0 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 10;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;

            // These two fields are set only on this event and are assigned before Add, so they are
            // stored with the entry.
            SE.BGM_isChangeBGM = true;
            SE.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(SE);

            // After the music change come five events with a delay of 5: 14 goblins in every slot,
            // then two ENE_GOBLIN_GD groups, then the minotaurs.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 14, 14, 14, 14 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            SE.SpawnCount = new int[4] { 0, 0, 6, 6 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // Only the fourth slot is non-zero, so this group appears in that slot alone.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            SE.SpawnCount = new int[4] { 0, 0, 0, 8 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // Together with the next event, this gives 1 minotaur in each of the first two slots
            // and 1 + 3 = 4 in each of the last two.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            SE.SpawnCount = new int[4] { 1, 1, 1, 1 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            SE.SpawnCount = new int[4] { 0, 0, 3, 3 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 5;
            SE.WaitMonsterCount = -1;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // This is the longest wait in the list, 400, followed by 14 goblins with a threshold
            // of 30.
            SE = new StgEvent();
            SE.WaitTimer = 400;
            SE.kind = Main.CHAR_KIND.ENE_GOBLIN;
            SE.SpawnCount = new int[4] { 14, 14, 14, 14 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = 60;
            SE.WaitMonsterCount = 30;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);

            // This is the only entry with CK_NOP. It has -1 in every spawn slot and in SpawnDelay,
            // uses a threshold of 0, and sits last in the list.
            SE = new StgEvent();
            SE.WaitTimer = 0;
            SE.kind = Main.CHAR_KIND.CK_NOP;
            SE.SpawnCount = new int[4] { -1, -1, -1, -1 };
            SE.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            SE.SpawnDelay = -1;
            SE.WaitMonsterCount = 0;
            SE.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(SE);
        }
        #endregion

        #region "マップチップデータ"
        /// <summary>
        /// The literal reads as 16 rows of 21 values, 336 in all, listed row by row. The array does
        /// not store its width. A band of -9 three cells deep surrounds a 15-by-10 block of -1.
        /// Inside that block, 1 and 2 values form a ring around a single -9 at row 7, column 10
        /// counting from zero, which is index 7 × 21 + 10 = 157.
        /// </summary>
        public static int[] MapObjArray = new int[]
        {
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1,  1,  2,  1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1,  2, -1, -9, -1,  2, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1,  1,  2,  1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
        };
        #endregion

        #region "ステージ設定データ"
        //Stage Event List
        public static List<StgEvent> EventList = new List<StgEvent>();

        /// <summary>
        /// 現在のステージに出現しているモンスター数
        /// </summary>
        public static int MonsterCount = 0;

        /// <summary>
        /// どの城壁タイプか？
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        /// <summary>
        /// Like Wall and MonsterCount, this field is set only by its initializer. Init never
        /// touches these fields, so MonsterCount is not reset when Init runs again.
        /// </summary>
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;
        #endregion
    }
}
