/*
 * Holds the static data for one stage: a tile grid, a background texture, wall settings and an
 * ordered list of spawn events. The grid and wall fields are set when the type loads. Init loads
 * the picture and rebuilds EventList from nothing, so BG is null and EventList is empty until Init
 * has run. Each event block fills in its own StgEvent and appends it, so the list order is the
 * order written below. MonsterCount is declared here, but this class never reads or writes it.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo.System;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so all readers share one copy of this stage, and a later Init call
    /// replaces the events and background for all of them. The map grid is 16 rows of 21 cells,
    /// laid out 21 per row as written. Three rows and three columns of -9 on every side frame a 15
    /// by 10 inner area of -1 cells. In the middle of that area, cells of 1 and 2 ring a single -9.
    /// </summary>
    class Stage15
    {
        //マップ
        public static int[] MapObjArray =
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
        //stg
        public static List<StgEvent> EventList = new List<StgEvent>();

        //モンスター数
        public static int MonsterCount = 0;

        /// <summary>
        /// Assigned only in Init and null before it runs.
        /// </summary>
        public static Texture2D BG;

        /// <summary>
        /// These are plain static initializers, so unlike BG and EventList they hold their values
        /// before Init and Init leaves them unchanged.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Init(Main main)
        {
            // Init needs a non-null main whose objContent can load a Texture2D from this asset
            // path.
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG01");

            // Init assigns a new list instead of adding to the old one, so calling it twice still
            // leaves one copy of each event.
            EventList = new List<StgEvent>();
            // Each block starts from a new StgEvent. Fields it leaves unset, such as the BGM ones,
            // keep what a new instance starts with rather than the previous block's values. This
            // opening wave has 0 goblins in the first two of the four SpawnCount slots and 3 and 6
            // in the last two.
            StgEvent Event = new StgEvent();
            Event.WaitTimer = 6;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 0, 0, 3, 6 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // WaitTimer and SpawnDelay are both 0 here, with four goblins in every slot.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 4, 4, 4, 4};
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 0;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // It has the same four goblins per slot as the block above, but with WaitTimer 200 and
            // SpawnDelay 180, the largest SpawnDelay in this list.
            Event = new StgEvent();
            Event.WaitTimer = 200;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 4, 4, 4, 4};
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 180;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // This block holds a single goblin and gates on WaitMonsterCount 3 instead of the -1
            // used by its neighbours. The same one-goblin, threshold-3 block appears again just
            // before the music change.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 1, 1, 1, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 60;
            Event.WaitMonsterCount = 3;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // First ENE_GOBLIN_CF block in this stage, with four in every slot.
            Event = new StgEvent();
            Event.WaitTimer = 200;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            Event.SpawnCount = new int[] { 4, 4, 4, 4 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 100;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);


            // Goblin counts run 0, 2, 5, 5, and the next block adds GOBLIN_GD at 0, 0, 3, 3. From
            // this pair, the first slot gets nothing, the second gets 2 and the last two get 8
            // each.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 0, 2, 5, 5 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 30;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            Event.SpawnCount = new int[] { 0, 0, 3, 3};
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Largest wave in the list: 20 goblins in every slot, with WaitMonsterCount also set
            // to 20 and a WaitTimer of 200.
            Event = new StgEvent();
            Event.WaitTimer = 200;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 20, 20, 20, 20 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 80;
            Event.WaitMonsterCount = 20;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // GOBLIN_GD reinforcements appear only in the last two slots, 6 each, which is twice
            // the earlier GD block.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            Event.SpawnCount = new int[] { 0, 0, 6, 6 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 1, 1, 1, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 60;
            Event.WaitMonsterCount = 3;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Every SpawnCount entry is 0, so this block adds no monsters by count. It is the only
            // block in this list that sets BGM_isChangeBGM, here to BGM05_Boss1.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 0, 0, 0, 0 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            Event.BGM_isChangeBGM = true;
            Event.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(Event);

            // After the switch come three blocks with SpawnDelay 5: 14 goblins in each slot, then
            // GD at 0, 0, 6, 6, then GD at 0, 0, 0, 8. The last slot meets 14 goblins and 14 GD,
            // while the first two meet only the 14 goblins.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 14, 14, 14, 14 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            Event.SpawnCount = new int[] { 0, 0, 6, 6};
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            Event.SpawnCount = new int[] { 0, 0, 0, 8};
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // One ENE_MINOTAUR in every slot. The next block adds 3 more in the last two slots, so
            // by count those slots face 4 minotaurs and the first two face 1.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            Event.SpawnCount = new int[] { 1, 1, 1, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            Event.SpawnCount = new int[] { 0, 0, 3, 3 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Final goblin wave, with the largest WaitTimer in the list, 400, and the largest
            // WaitMonsterCount, 30.
            Event = new StgEvent();
            Event.WaitTimer = 400;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 14, 14, 14, 14 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 60;
            Event.WaitMonsterCount = 30;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Closing entry: kind CK_NOP, -1 in every SpawnCount slot and in SpawnDelay, and
            // WaitMonsterCount 0, matching the last entry of the other stage. Keep it as the final
            // Add so it stays last in EventList.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.CK_NOP;
            Event.SpawnCount = new int[] { -1, -1, -1, -1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = -1;
            Event.WaitMonsterCount = 0;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
        }
    }
}
