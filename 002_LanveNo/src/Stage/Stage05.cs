/*
 * Sets up a second arena the same way: Init loads its background, then rebuilds EventList as
 * twenty-six ordered waves and a closing entry, while static fields hold the obstacle grid and
 * wall settings. Entries are appended in the order of the Add calls, which is not the numeric
 * order of their variable names, since ev100 and ev105 sit between ev10 and ev11. The first part
 * places most waves at the GOB_BALLOON spawn point after a balloon goblin is requested, then
 * switches to RANDOM points. Two entries with no enemies in any slot carry the music changes: a
 * fade-out before a green dragon and a switch to BGM05_Boss1 afterwards. Init must run before BG
 * or the list is used.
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
    /// Holds only static members, so the arena data is shared and rebuilt in place by each Init
    /// call.
    /// </summary>
    class Stage05
    {
        /// <summary>
        /// Null until Init loads it; the content manager caches by asset name, so repeated loads
        /// return the same texture.
        /// </summary>
        public static Texture2D BG;
        /// <summary>
        /// Replaces the whole list on every call, so the result after any number of calls is the
        /// same twenty-seven entries.
        /// </summary>
        public static void Init(Main main)
        {
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG05");
            // A fresh list is assigned rather than cleared, so earlier references to the old list
            // keep the old entries.
            EventList = new List<StgEvent>();
            StgEvent ev1 = new StgEvent();
            // WaitTimer and SpawnDelay of 1 and a count of 1 in every slot with multiplier 1.0
            // everywhere, so every slot asks for the same single ENE_GOBLIN_BALLOON.
            ev1.WaitTimer = 1;
            ev1.kind = Main.CHAR_KIND.ENE_GOBLIN_BALLOON;
            ev1.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev1.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
            ev1.SpawnDelay = 1;
            ev1.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev1.WaitMonsterCount = -1;
            EventList.Add(ev1);

            StgEvent ev2 = new StgEvent();
            ev2.WaitTimer = 20;
            ev2.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev2.SpawnCount = new int[4] { 3, 3, 3, 3 };
            ev2.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
            ev2.SpawnDelay = 30;
            // From here on, entries through ev10 spawn at the GOB_BALLOON point rather than
            // RANDOM.
            ev2.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev2.WaitMonsterCount = -1;
            EventList.Add(ev2);

            StgEvent ev3 = new StgEvent();
            ev3.WaitTimer = 30;
            ev3.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev3.SpawnCount = new int[4] { 10, 10, 10, 10 };
            // First use of the 1.0, 1.5, 2.0, 3.0 ladder here; ev2 before it keeps every slot at
            // 1.0.
            ev3.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev3.SpawnDelay = 10;
            ev3.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev3.WaitMonsterCount = -1;
            EventList.Add(ev3);

            StgEvent ev4 = new StgEvent();
            ev4.WaitTimer = 10;
            ev4.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Counts rise only at slot 2, from 1 to 2.
            ev4.SpawnCount = new int[4] { 1, 1, 2, 2 };
            ev4.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev4.SpawnDelay = 40;
            ev4.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev4.WaitMonsterCount = -1;
            EventList.Add(ev4);

            StgEvent ev5 = new StgEvent();
            ev5.WaitTimer = 80;
            ev5.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Counts fall with slot index (10, 9, 8, 8) while every multiplier stays at 1.0.
            ev5.SpawnCount = new int[4] { 10, 9, 8, 8 };
            ev5.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
            ev5.SpawnDelay = 50;
            ev5.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev5.WaitMonsterCount = -1;
            EventList.Add(ev5);

            StgEvent ev6 = new StgEvent();
            ev6.WaitTimer = 80;
            ev6.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            ev6.SpawnCount = new int[4] { 2, 3, 4, 4 };
            ev6.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            // A SpawnDelay of 3 is the shortest nonzero delay in this list, shared by ev7.
            ev6.SpawnDelay = 3;
            ev6.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev6.WaitMonsterCount = -1;
            EventList.Add(ev6);

            StgEvent ev7 = new StgEvent();
            // 300 is the longest WaitTimer here, used again only by ev23.
            ev7.WaitTimer = 300;
            ev7.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            ev7.SpawnCount = new int[4] { 3, 3, 3, 3 };
            // A slower ladder than the usual one: 1.75 and 2.0 in the last two slots instead of
            // 2.0 and 3.0.
            ev7.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 1.75f, 2.0f };
            ev7.SpawnDelay = 3;
            ev7.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev7.WaitMonsterCount = -1;
            EventList.Add(ev7);

            StgEvent ev8 = new StgEvent();
            ev8.WaitTimer = 20;
            ev8.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev8.SpawnCount = new int[4] { 10, 10, 10, 10 };
            ev8.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev8.SpawnDelay = 20;
            ev8.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev8.WaitMonsterCount = -1;
            EventList.Add(ev8);

            StgEvent ev9 = new StgEvent();
            ev9.WaitTimer = 10;
            ev9.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Slot 0 asks for no minotaur; slots 1 to 3 ask for one each, with SpawnDelay 0.
            ev9.SpawnCount = new int[4] { 0, 1, 1, 1 };
            ev9.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 2.0f, 2.0f };
            ev9.SpawnDelay = 0;
            ev9.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev9.WaitMonsterCount = -1;
            EventList.Add(ev9);

            StgEvent ev10 = new StgEvent();
            ev10.WaitTimer = 10;
            ev10.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // Only slot 3 asks for the dark minotaur.
            ev10.SpawnCount = new int[4] { 0, 0, 0, 1 };
            ev10.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 2.0f };
            ev10.SpawnDelay = 0;
            ev10.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev10.WaitMonsterCount = -1;
            EventList.Add(ev10);

            // Added after ev10 and before ev11 despite its name; from here to ev105 the spawn
            // point is RANDOM.
            StgEvent ev100 = new StgEvent();
            ev100.WaitTimer = 100;
            ev100.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            ev100.SpawnCount = new int[4] { 1, 3, 3, 4 };
            ev100.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev100.SpawnDelay = 40;
            ev100.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev100.WaitMonsterCount = -1;
            EventList.Add(ev100);

            StgEvent ev105 = new StgEvent();
            ev105.WaitTimer = 0;
            ev105.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            // Slots 0 and 1 are 0, so ENE_SUCCUBUS_BLOOD is requested only in slots 2 and 3 (1 and
            // 2).
            ev105.SpawnCount = new int[4] { 0, 0, 1, 2 };
            ev105.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev105.SpawnDelay = 40;
            ev105.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev105.WaitMonsterCount = -1;
            EventList.Add(ev105);
            
            StgEvent ev11 = new StgEvent();
            ev11.WaitTimer = 20;
            ev11.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev11.SpawnCount = new int[4] { 10, 10, 10, 10 };
            ev11.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev11.SpawnDelay = 20;
            // Back to the GOB_BALLOON point for this entry and ev12 only.
            ev11.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev11.WaitMonsterCount = -1;
            EventList.Add(ev11);

            StgEvent ev12 = new StgEvent();
            ev12.WaitTimer = 80;
            ev12.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            ev12.SpawnCount = new int[4] { 2, 3, 4, 4 };
            ev12.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev12.SpawnDelay = 10;
            ev12.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            ev12.WaitMonsterCount = -1;
            // ev12 is the last GOB_BALLOON entry in the list, and it sets GOB_BALLOON_GetOut; ev23
            // sets the same flag with a RANDOM point.
            ev12.GOB_BALLOON_GetOut = true;
            EventList.Add(ev12);

            StgEvent ev13 = new StgEvent();
            ev13.WaitTimer = 0;
            ev13.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Zero in every slot, so its effect comes from the BGM fade fields, and unlike most
            // entries its WaitMonsterCount is 0 rather than -1.
            ev13.SpawnCount = new int[4] { 0, 0, 0, 0 };
            ev13.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev13.SpawnDelay = 5;
            ev13.WaitMonsterCount = 0;
            ev13.BGM_isFadeOut = true;
            // Fades over 1.0 before ev14's dragon, and ev15 then picks BGM05_Boss1.
            ev13.BGM_FadeOutTime = 1.0f;
            ev13.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(ev13);

            StgEvent ev14 = new StgEvent();
            ev14.WaitTimer = 60;
            ev14.kind = Main.CHAR_KIND.ENE_DRAGON_GRN;
            // A single ENE_DRAGON_GRN in every slot with all multipliers at 1.0 and no spawn
            // delay.
            ev14.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev14.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
            ev14.SpawnDelay = 0;
            ev14.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev14.WaitMonsterCount = -1;
            EventList.Add(ev14);

            StgEvent ev15 = new StgEvent();
            // 260 is the second longest WaitTimer here; this one-goblin entry also carries the
            // switch to BGM05_Boss1.
            ev15.WaitTimer = 260;
            ev15.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev15.SpawnCount = new int[4] { 1, 1, 1, 1 };
            ev15.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            ev15.SpawnDelay = 0;
            ev15.WaitMonsterCount = -1;
            ev15.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev15.BGM_isChangeBGM = true;
            ev15.BGM_NewBGM = LanveNo.System.SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(ev15);
            
            StgEvent ev16 = new StgEvent();
            ev16.WaitTimer = 10;
            ev16.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Largest counts in this list, rising with slot index to 26 while the multiplier stops
            // growing at 2.0 in slot 3.
            ev16.SpawnCount = new int[4] { 15, 20, 23, 26 };
            ev16.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.0f };
            ev16.SpawnDelay = 20;
            ev16.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev16.WaitMonsterCount = -1;
            EventList.Add(ev16);

            StgEvent ev17 = new StgEvent();
            ev17.WaitTimer = 100;
            ev17.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            ev17.SpawnCount = new int[4] { 5, 6, 8, 10 };
            ev17.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev17.SpawnDelay = 10;
            ev17.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev17.WaitMonsterCount = -1;
            EventList.Add(ev17);

            StgEvent ev18 = new StgEvent();
            ev18.WaitTimer = 10;
            ev18.kind = Main.CHAR_KIND.ENE_GOBLIN;
            ev18.SpawnCount = new int[4] { 10, 10, 10, 10 };
            ev18.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.0f };
            ev18.SpawnDelay = 20;
            ev18.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev18.WaitMonsterCount = -1;
            EventList.Add(ev18);

            StgEvent ev19 = new StgEvent();
            ev19.WaitTimer = 100;
            ev19.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Slot 2 asks for more (2) than slot 3 (1).
            ev19.SpawnCount = new int[4] { 0, 1, 2, 1 };
            ev19.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.0f };
            ev19.SpawnDelay = 10;
            ev19.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev19.WaitMonsterCount = -1;
            EventList.Add(ev19);

            StgEvent ev20 = new StgEvent();
            ev20.WaitTimer = 10;
            ev20.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            ev20.SpawnCount = new int[4] { 0, 0, 0, 1 };
            ev20.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 2.0f, 2.0f };
            ev20.SpawnDelay = 10;
            ev20.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev20.WaitMonsterCount = -1;
            EventList.Add(ev20);

            StgEvent ev21 = new StgEvent();
            ev21.WaitTimer = 10;
            ev21.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Counts drop steeply in the upper slots (10, 10, 5, 2) while the multiplier holds at
            // 1.3 from slot 1 on.
            ev21.SpawnCount = new int[4] { 10, 10, 5, 2 };
            ev21.MultiplayIncreaseValue = new float[4] { 1.0f, 1.3f, 1.3f, 1.3f };
            ev21.SpawnDelay = 50;
            ev21.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev21.WaitMonsterCount = -1;
            EventList.Add(ev21);

            StgEvent ev22 = new StgEvent();
            ev22.WaitTimer = 10;
            ev22.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            ev22.SpawnCount = new int[4] { 0, 3, 4, 5 };
            // An even step of 0.3 per slot, from 1.0 to 1.9.
            ev22.MultiplayIncreaseValue = new float[4] { 1.0f, 1.3f, 1.6f, 1.9f };
            ev22.SpawnDelay = 50;
            ev22.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev22.WaitMonsterCount = -1;
            EventList.Add(ev22);

            StgEvent ev23 = new StgEvent();
            ev23.WaitTimer = 300;
            ev23.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            ev23.SpawnCount = new int[4] { 1, 2, 2, 2 };
            ev23.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev23.SpawnDelay = 30;
            ev23.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev23.WaitMonsterCount = -1;
            // Set again here although this entry spawns at RANDOM rather than GOB_BALLOON.
            ev23.GOB_BALLOON_GetOut = true;
            EventList.Add(ev23);

            StgEvent ev24 = new StgEvent();
            ev24.WaitTimer = 0;
            ev24.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            ev24.SpawnCount = new int[4] { 0, 0, 1, 2 };
            ev24.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 2.5f };
            ev24.SpawnDelay = 30;
            ev24.point = GameManager.MonsterSpawnPoint.RANDOM;
            ev24.WaitMonsterCount = -1;
            EventList.Add(ev24);

            // Closing entry: CK_NOP with -1 in every SpawnCount slot and as SpawnDelay, values
            // used by no other entry, and WaitMonsterCount 0; its WaitTimer of 60 brings the sum
            // of all WaitTimer values to 1691.
            StgEvent evEnd = new StgEvent();
            evEnd.WaitTimer = 60;
            evEnd.kind = Main.CHAR_KIND.CK_NOP;
            evEnd.SpawnCount = new int[4] { -1, -1, -1, -1 };
            evEnd.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
            evEnd.SpawnDelay = -1;
            evEnd.point = GameManager.MonsterSpawnPoint.RANDOM;
            evEnd.WaitMonsterCount = 0;
            EventList.Add(evEnd);
        }
        public static int[] MapObjArray = new int[16 * 21]
        {
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, 18, -1, -1, 72, 5, 5, 5, 72, -1, -1, 17, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, 2, -1, -1, -1, 5, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, 99, 2, -1, -1, -9, -1, -1, 2, 99, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, 5, -1, -1, -1, 2, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, 17, -1, -1, -1, 82, 2, 17, 2, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
             -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 18, -1, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
        };
        /// <summary>
        /// Replaced by Init; only this empty list is seen before Init runs.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();
        /// <summary>
        /// Starts at 0 and Init does not set it.
        /// </summary>
        public static int MonsterCount = 0;
        /// <summary>
        /// Same wall side and wall type as Stage16.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;
    }
}
