/*
 * Builds the data for one stage as static members: an integer map grid, the wall placement and
 * material, a background texture and an ordered list of spawn events. Init loads the texture
 * through the content loader held by Main, then rebuilds the event list from scratch, adding one
 * StgEvent per step in list order. Each event carries four-entry arrays, one entry per difficulty
 * slot, for spawn counts and multipliers, plus a kind, a delay, wait values and optional music
 * changes. All state is static and shared, so Init must run before BG or EventList are read.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using static LanveNo.System.GameManager;
using static LanveNo.System.SoundManager;

namespace LanveNo.Stage
{
    /// <summary>
    /// Holds only static members, so nothing ever creates an instance; callers read the fields
    /// straight off the type after calling Init.
    /// </summary>
    class Stage01
    {
        /// <summary>
        /// The grid is stored row after row in one flat array, and no width is kept here, so adding
        /// or removing a value shifts every later cell. The values are codes whose meaning belongs
        /// to whatever reads this array; edit them only alongside that reader.
        /// </summary>
        public static int[] MapObjArray =
    {
        -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,

       -1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,//1
        99,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,-1,1,2,1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,1,-1,-1,-1,1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,2,-1,-9,-1,2,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,1,-1,-1,-1,1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,-1,1,2,1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,82,-1,-1,-1,-1,-1,-1,-1,-1,-1,82,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9};

        /// <summary>
        /// Starts as an empty list, and Init replaces it with a fresh one, so calling Init twice
        /// gives one copy of the events rather than two.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();

        /// <summary>
        /// Init never touches this counter, so it keeps whatever value it held before the stage was
        /// set up again.
        /// </summary>
        public static int MonsterCount = 0;

        /// <summary>
        /// Default wall placement for this stage; Init does not change it.
        /// </summary>
        public static STG_Wall Wall = STG_Wall.UP_BTM;

        /// <summary>
        /// Default wall material for this stage; like Wall, it is fixed at type load.
        /// </summary>
        public static STG_Wall_Type WallType = STG_Wall_Type.ROCK;

        /// <summary>
        /// Stays null until Init runs, since a static reference field starts out null.
        /// </summary>
        public static Texture2D BG;

        /// <summary>
        /// Loads the background first, then builds the event list entry by entry; the order of the
        /// Add calls is the only order the events have.
        /// </summary>
        public static void Init(Main main)
        {
            //BG
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG01");

            //リスト初期化
            EventList = new List<StgEvent>();

            // Every entry below gets its own new StgEvent before its fields are set, because
            // adding the same instance twice would make both list slots share one object, and
            // setting the second would also change the first.
            StgEvent newEvent = new StgEvent();

            //10秒：地上防衛の騎兵　開始
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // Starting from all zeros and setting only indexes 2 and 3 gives { 0, 0, 2, 4 }, so
            // the first two difficulty slots spawn none of this kind.
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 2;
            newEvent.SpawnCount[3] = 4;
            // One multiplier per difficulty slot, matched by index to SpawnCount; here slot 3
            // pairs a count of 4 with 3.0.
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //20秒：（　ゴブリン　大量　）　開始
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Unlike the entries that zero the array and then fill some slots, this one spawns in
            // every slot, from 4 in slot 0 up to 8 in slot 3.
            newEvent.SpawnCount = new int[] { 4, 4, 6, 8 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //30秒：初心者殺しの騎兵出現
            newEvent = new StgEvent();
            // The first entry in the list with a non-zero WaitTimer; the two entries before it
            // both use 0.
            newEvent.WaitTimer = 200;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            // Only slots 0 and 1 are filled here, the reverse of the first entry, and the flat 1.0
            // multipliers leave them unscaled.
            newEvent.SpawnCount[0] = 4;
            newEvent.SpawnCount[1] = 4;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            newEvent.SpawnDelay = 180;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //40秒：実質責め殺し
            newEvent = new StgEvent();
            newEvent.WaitTimer = 200;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 8;
            newEvent.SpawnCount[3] = 8;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.25f, 1.25f, 1.25f };
            newEvent.SpawnDelay = 30;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            // Every count is zero, so this entry adds no enemies; it differs from its neighbours
            // only by SpawnDelay 0 and WaitMonsterCount 1.
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            newEvent.SpawnDelay = 0;
            newEvent.WaitMonsterCount = 1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);


            //50:5兵とアーチャー
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            newEvent.SpawnCount = new int[] { 2, 3, 3, 4 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.4f, 1.6f, 2.0f };
            newEvent.SpawnDelay = 30;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //50:ゴブリンとアーチャー
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 2, 5, 6, 6 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            newEvent.SpawnDelay = 20;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);


            //70:騎士とアーチャー
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 2;
            newEvent.SpawnCount[3] = 4;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            newEvent.SpawnDelay = 10;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //90:雑魚40＆5兵＆魔女
            newEvent = new StgEvent();
            newEvent.WaitTimer = 200;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[0] = 20;
            newEvent.SpawnCount[1] = 20;
            // Slot 3 has a multiplier of 0.75 but a count of 0, and slot 1 pairs its count of 20
            // with 1.15.
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.15f, 1.0f, 0.75f };
            newEvent.SpawnDelay = 60;
            // One of the few entries with a WaitMonsterCount above 1; most use -1.
            newEvent.WaitMonsterCount = 20;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //90:雑魚ゴブリン超増殖開始
            newEvent = new StgEvent();
            newEvent.WaitTimer = 200;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 10;
            newEvent.SpawnCount[3] = 20;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 10;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //100:地上防衛の騎兵
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 5;
            newEvent.SpawnCount[3] = 8;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 10;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //150:雑魚ゴブリン増殖停止
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            newEvent.SpawnDelay = 5;
            // With all counts zero this entry spawns nothing; besides WaitMonsterCount 0, it
            // exists to carry the fade-out flag and its time.
            newEvent.WaitMonsterCount = 0;
            // The fade-out flag and its time are set together here, and a later entry switches the
            // track, so the new music follows this fade in list order.
            newEvent.BGM_isFadeOut = true;
            newEvent.BGM_FadeOutTime = 1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //150:飛んでくるゴブリン
            newEvent = new StgEvent();
            newEvent.WaitTimer = 60;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 10;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            // The music change rides on an entry that still spawns one enemy in every slot, so
            // both happen from the same event.
            newEvent.BGM_isChangeBGM = true;
            newEvent.BGM_NewBGM = BGMList.BGM05_Boss1;
            EventList.Add(newEvent);

            //160:全方位ゴブリン４波
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            // All four slots are set one by one here, and the counts fall from 14 to 6 as the slot
            // index rises, while the multipliers rise from 1.0 to 3.0.
            newEvent.SpawnCount[0] = 14;
            newEvent.SpawnCount[1] = 14;
            newEvent.SpawnCount[2] = 10;
            newEvent.SpawnCount[3] = 6;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //250：地上防衛の騎兵
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 2;
            newEvent.SpawnCount[3] = 4;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //270:次鋭騎兵
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            newEvent.SpawnCount[2] = 2;
            newEvent.SpawnCount[3] = 4;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //塔　ボス1体目
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Slots 2 and 3 get two of this kind instead of one, each also scaled by 1.5.
            newEvent.SpawnCount = new int[] { 1, 1, 2, 2 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.5f, 1.5f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //280　ボス2体目
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            newEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            // Only slot 3 spawns this kind, so on the other three slots the entry adds nothing.
            newEvent.SpawnCount[3] = 1;
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 2.0f };
            newEvent.SpawnDelay = 5;
            newEvent.WaitMonsterCount = -1;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //440　雑魚ゴブリン超増殖開始
            newEvent = new StgEvent();
            newEvent.WaitTimer = 400;
            newEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // The same count of 14 in every slot; only slot 1 gets a multiplier other than 1.0.
            newEvent.SpawnCount = new int[] { 14, 14, 14, 14 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.1f, 1.0f, 1.0f };
            newEvent.SpawnDelay = 40;
            newEvent.WaitMonsterCount = 20;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);

            //End
            newEvent = new StgEvent();
            newEvent.WaitTimer = 0;
            newEvent.kind = Main.CHAR_KIND.CK_NOP;
            // The only entry with negative counts, a negative SpawnDelay and the CK_NOP kind,
            // which sets it apart from every spawn entry and the zero-count entries above.
            newEvent.SpawnCount = new int[] { -1, -1, -1, -1 };
            newEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            newEvent.SpawnDelay = -1;
            newEvent.WaitMonsterCount = 0;
            newEvent.point = MonsterSpawnPoint.RANDOM;
            EventList.Add(newEvent);
        }

    }
}
