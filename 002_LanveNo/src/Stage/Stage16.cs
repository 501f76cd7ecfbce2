/*
 * Sets up one arena: Init loads the background texture and rebuilds EventList as an ordered run of
 * seventeen enemy waves followed by a closing entry, and the static fields below supply the
 * obstacle grid and wall settings. Every entry is a new StgEvent filled field by field and
 * appended, so its place in the list is the order of the Add calls. All entries share the
 * four-slot multiplier ladder 1.0, 1.5, 2.0, 3.0, paired slot for slot with SpawnCount. Init must
 * run before BG or the built list is read, because until then BG is null and EventList is the
 * empty list from its initializer.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using LanveNo.System;
using LanveNo;

namespace LanveNo.Stage
{
    /// <summary>
    /// Holds only static members, so there is one shared copy of the arena data however many times
    /// Init runs.
    /// </summary>
    class Stage16
    {
        /// <summary>
        /// Stays null until Init assigns it; XNA's ContentManager caches by asset name, so repeated
        /// Init calls get back the same texture instance.
        /// </summary>
        public static Texture2D BG;
        /// <summary>
        /// Builds the whole event list from scratch on each call, so calling it again yields the
        /// same seventeen waves plus the end entry rather than adding to the old ones.
        /// </summary>
        public static void Init(Main main)
        {
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG16");
            // A new list replaces the old one instead of clearing it, so any code still holding
            // the previous list keeps its old contents.
            EventList = new List<StgEvent>();
            StgEvent ev1 = new StgEvent();
            // The first entry is the only one with a WaitTimer of 6; all others use 0, 200 or 400.
            ev1.WaitTimer = 6;
            ev1.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // SpawnCount and MultiplayIncreaseValue always have four slots; here the first two
            // slots are 0, so only slots 2 and 3 ask for goblins (3 and 6).
            ev1.SpawnCount = new int[4] { 0, 0, 3, 6 };
            ev1.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev1.SpawnDelay = 5;
            ev1.WaitMonsterCount = -1;
            ev1.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev1);

            StgEvent ev2 = new StgEvent();
            // A WaitTimer and SpawnDelay of 0 make this the entry with no wait or delay values at
            // all, directly after ev1 in the list.
            ev2.WaitTimer = 0;
            ev2.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev2.SpawnCount = new int[4] { 4, 4, 4, 4 };
            ev2.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev2.SpawnDelay = 0;
            ev2.WaitMonsterCount = -1;
            ev2.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev2);

            StgEvent ev3 = new StgEvent();
            // 200 is reused as the WaitTimer of ev3, ev5 and ev8, with SpawnDelay 180 here as the
            // longest delay in this list.
            ev3.WaitTimer = 200;
            ev3.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev3.SpawnCount = new int[4] { 4, 4, 4, 4 };
            ev3.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev3.SpawnDelay = 180;
            ev3.WaitMonsterCount = -1;
            ev3.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev3);

            StgEvent ev4 = new StgEvent();
            ev4.WaitTimer = 0;
            ev4.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev4.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev4.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev4.SpawnDelay = 60;
            // First entry whose WaitMonsterCount is not -1; the same one-goblin pattern with 3
            // returns as ev10.
            ev4.WaitMonsterCount = 3;
            ev4.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev4);

            StgEvent ev5 = new StgEvent();
            ev5.WaitTimer = 200;
            // First entry with a kind other than ENE_GOBLIN, with the same count of 4 in every
            // slot.
            ev5.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            ev5.SpawnCount = new int[4] { 4, 4, 4, 4 };
            ev5.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev5.SpawnDelay = 100;
            ev5.WaitMonsterCount = -1;
            ev5.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev5);

            
            StgEvent ev6 = new StgEvent();
            ev6.WaitTimer = 0;
            ev6.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Slot 0 asks for none, slot 1 for 2, and slots 2 and 3 for 5.
            ev6.SpawnCount = new int[4] { 0, 2, 5, 5 };
            ev6.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev6.SpawnDelay = 30;
            ev6.WaitMonsterCount = -1;
            ev6.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev6);

            StgEvent ev7 = new StgEvent();
            ev7.WaitTimer = 0;
            ev7.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            // Slots 0 and 1 are 0, so ENE_GOBLIN_GD is requested only in the upper two slots, the
            // same shape used by ev9, ev13 and ev16.
            ev7.SpawnCount = new int[4] { 0, 0, 3, 3 };
            ev7.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev7.SpawnDelay = 10;
            ev7.WaitMonsterCount = -1;
            ev7.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev7);

            StgEvent ev8 = new StgEvent();
            ev8.WaitTimer = 200;
            ev8.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Largest count in this list, 20 in every slot, with a WaitMonsterCount of 20 as well.
            ev8.SpawnCount = new int[4] { 20, 20, 20, 20 };
            ev8.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev8.SpawnDelay = 80;
            ev8.WaitMonsterCount = 20;
            ev8.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev8);

            StgEvent ev9 = new StgEvent();
            ev9.WaitTimer = 0;
            ev9.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            ev9.SpawnCount = new int[4] { 0, 0, 6, 6 };
            ev9.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev9.SpawnDelay = 10;
            ev9.WaitMonsterCount = -1;
            ev9.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev9);

            StgEvent ev10 = new StgEvent();
            ev10.WaitTimer = 0;
            ev10.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev10.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev10.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev10.SpawnDelay = 60;
            ev10.WaitMonsterCount = 3;
            ev10.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev10);

            StgEvent ev11 = new StgEvent();
            ev11.WaitTimer = 0;
            ev11.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Zero in every slot, so what sets this entry apart from a wave is its BGM fields
            // below.
            ev11.SpawnCount = new int[4] { 0, 0, 0, 0 };
            ev11.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev11.SpawnDelay = 10;
            ev11.WaitMonsterCount = -1;
            ev11.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev11.BGM_isChangeBGM = true;
            // The same BGM05_Boss1 track is selected by ev15 of Stage05.
            ev11.BGM_NewBGM = LanveNo.System.SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(ev11);
            
            StgEvent ev12 = new StgEvent();
            ev12.WaitTimer = 0;
            ev12.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // 14 in every slot; ev17 repeats this count with a 400 wait and WaitMonsterCount 30.
            ev12.SpawnCount = new int[4] { 14, 14, 14, 14 };
            ev12.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev12.SpawnDelay = 5;
            ev12.WaitMonsterCount = -1;
            ev12.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev12);

            StgEvent ev13 = new StgEvent();
            ev13.WaitTimer = 0;
            ev13.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            ev13.SpawnCount = new int[4] { 0, 0, 6, 6 };
            ev13.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev13.SpawnDelay = 5;
            ev13.WaitMonsterCount = -1;
            ev13.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev13);

            StgEvent ev14 = new StgEvent();
            ev14.WaitTimer = 0;
            ev14.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            // Only slot 3 requests anything here (8), the one entry of its kind that skips slot 2.
            ev14.SpawnCount = new int[4] { 0, 0, 0, 8 };
            ev14.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev14.SpawnDelay = 5;
            ev14.WaitMonsterCount = -1;
            ev14.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev14);

            StgEvent ev15 = new StgEvent();
            ev15.WaitTimer = 0;
            // First ENE_MINOTAUR entry, added after the music change in ev11; ev16 adds 3 more in
            // slots 2 and 3.
            ev15.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            ev15.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev15.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev15.SpawnDelay = 5;
            ev15.WaitMonsterCount = -1;
            ev15.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev15);

            StgEvent ev16 = new StgEvent();
            ev16.WaitTimer = 0;
            ev16.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            ev16.SpawnCount = new int[4] { 0, 0, 3, 3 };
            ev16.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev16.SpawnDelay = 5;
            ev16.WaitMonsterCount = -1;
            ev16.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev16);

            StgEvent ev17 = new StgEvent();
            // 400 is the longest WaitTimer in this list; summed over all entries the WaitTimer
            // values come to 1006.
            ev17.WaitTimer = 400;
            ev17.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev17.SpawnCount = new int[4] { 14, 14, 14, 14 };
            ev17.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev17.SpawnDelay = 60;
            ev17.WaitMonsterCount = 30;
            ev17.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev17);

            // Closing entry: kind CK_NOP, SpawnCount -1 in every slot and SpawnDelay -1 appear
            // nowhere else in the list, and WaitMonsterCount is 0.
            StgEvent evEnd = new StgEvent();
            evEnd.WaitTimer = 0;
            evEnd.kind = Main.CHAR_KIND.CK_NOP;
            evEnd.SpawnCount = new int[4] { -1, -1, -1, -1 };
            evEnd.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            evEnd.SpawnDelay = -1;
            evEnd.WaitMonsterCount = 0;
            evEnd.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(evEnd);
        }
        /// <summary>
        /// 336 values written as 16 lines of 21; the outer three lines and columns on every side
        /// are -9, the inner block is mostly -1, and a ring of 01 and 02 surrounds one -09 cell,
        /// mirrored left to right and top to bottom.
        /// </summary>
        public static int[] MapObjArray = new int[16 * 21]
        {
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, 01, 02, 01, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, 01, -1, -1, -1, 01, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, 02, -1, -09, -1, 02, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, 01, -1, -1, -1, 01, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, 01, 02, 01, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
        };
        /// <summary>
        /// Replaced by Init; this initializer only matters if the list is read before Init runs.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();
        /// <summary>
        /// Starts at 0 and is not set by Init.
        /// </summary>
        public static int MonsterCount = 0;
        /// <summary>
        /// Same wall side and wall type as Stage05.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;
    }
}
