/*
 * Builds the spawn script for every level of this stage by filling one StgEvent list per level
 * index, then loads the background texture they share. Init first gives every index below
 * MAX_SURVIVE_LV a new empty list, then walks levels 0 to 19 in turn. Each level block makes a
 * fresh StgEvent, fills its fields and appends it to EventList[stgl], so the order of the Add
 * calls is the only ordering the lists keep. Three shapes recur: spawn entries with
 * WaitMonsterCount -1; CK_NOP wait entries whose counts and delay are -1 and whose
 * WaitMonsterCount holds a threshold; and music entries that set the BGM fields, often with zero
 * spawn counts. Every count and scaling array has four slots, indexed 0 to 3.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using LanveNo.System;

namespace LanveNo.Stage
{
    partial class Stage11
    {
        /// <summary>
        /// Static, so it fills the class-level EventList and BG that every use of Stage11 shares;
        /// main is read only for its objContent loader. Nothing here checks main, so a null main
        /// throws at the Load call, after the lists below have already been replaced. Each level's
        /// list is built on its own. A block can move to another level by changing only the stgl
        /// assignment above it, as long as the level still ends with its closing wait entry.
        /// </summary>
        public static void Init(Main main)
        {
            int i;

            //イベントリスト確保
            for (i = 0; i < MAX_SURVIVE_LV; i++)
            {
                // Each slot gets a new empty list, so calling Init a second time replaces the
                // earlier events instead of appending a second copy. Only indices below
                // MAX_SURVIVE_LV get a list. The blocks below add to stgl 0 through 19, so
                // MAX_SURVIVE_LV must be at least 20 and EventList at least that long, or an Add
                // meets a missing list. The global:: prefix is needed because, inside namespace
                // LanveNo.Stage, a bare System would resolve to LanveNo.System.
                EventList[i] = new global::System.Collections.Generic.List<StgEvent>();
            }

            //背景Load
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG01");

            //イベント
            //ステージレベル0
            int stgl = 0;
            // Each block below assigns evt a new StgEvent before setting its fields. Fields a
            // block does not assign, such as the BGM flags or GOB_BALLOON_GetOut, therefore keep
            // their defaults instead of carrying over from the entry before.
            StgEvent evt;

            //************************************************************
            evt = new StgEvent();
            // Level 0 opens with a flat 10. Most later levels open with a base wait plus
            // StageStartTimePlus, so changing StageStartTimePlus leaves this level's start as it
            // is.
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Every entry fills exactly four slots, indexed 0 to 3, and gives
            // MultiplayIncreaseValue four values to match. This one asks for 3 goblins in each
            // slot.
            evt.SpawnCount = new int[] { 3, 3, 3, 3 };
            // 1, 1.5, 2, 2.5 is the most common scaling row in the file. It starts at 1 in slot 0
            // and rises by 0.5 per slot.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            // Spawn entries use SpawnDelay values from 0 to 300 (level 11 also uses 1). Only the
            // CK_NOP wait entries carry -1.
            evt.SpawnDelay = 60;
            // -1 marks an entry that does not wait on a monster count. Every spawn entry uses it
            // except the level 11 balloon entry. The CK_NOP wait entries and the music-fade
            // entries of levels 10, 18 and 19 set 0 or more.
            evt.WaitMonsterCount = -1;
            // RANDOM is the spawn point on every entry except the four GOB_BALLOON entries of
            // level 11.
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // Each entry carries its own wait. This one is 120, against 10 on the first entry,
            // before the CF wave.
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // The count rises from 2 to 3 between slots 1 and 2 and is flat on either side.
            evt.SpawnCount = new int[] { 2, 2, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // A 90 wait, then 2 more goblins per slot with a SpawnDelay of 5 instead of the 60
            // used by the two entries before.
            evt.WaitTimer = 90;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 2,2,2,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            // First wait entry: kind CK_NOP, every SpawnCount -1, SpawnDelay -1 and WaitTimer 0,
            // with the setting that matters in WaitMonsterCount. Up to here slot 0 has asked for 3
            // + 2 + 2 = 7 monsters and slot 3 for 3 + 3 + 2 = 8, before any scaling, against a
            // threshold of 2.
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            // Every CK_NOP entry in the file carries this same row, 1, 1.5, 2, 3, so a change to
            // it has to be repeated on each of them.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // 2 here, against 0 on the level's last entry, so this mid-level wait uses a looser
            // threshold than the closing one.
            evt.WaitMonsterCount = 2;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Slot 2 holds MAX_SURVIVE_LV instead of a literal, so its wave size follows the
            // level-count constant: if that constant is 20, the minimum noted above, slot 2 gets
            // 20 goblins, between slot 1's 10 and slot 3's 25.
            evt.SpawnCount = new int[] { 15,10,MAX_SURVIVE_LV,25 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 3, 3, 5, 5 };
            // 1, 1, 1.5, 1.5 pairs the slots, 0 with 1 and 2 with 3, so each pair shares one
            // scaling value.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // The 300 wait is the longest in level 0, and it comes before the only DAEMON entry.
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // Slot 0 is 0, so this DAEMON entry adds nothing there. Slots 1 to 3 get 3, 4 and 5.
            evt.SpawnCount = new int[] { 0, 3, 4,5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // A threshold of 0 closes level 0. Every level in this file ends with a CK_NOP entry
            // of threshold 0 or with music entries placed after one.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            //************************************************************
            //ステージレベル1
            stgl = 1;
            evt = new StgEvent();
            // Level 1 opens with four entries that share the wait 180 + StageStartTimePlus. Each
            // is nonzero in exactly one slot: slot 0 gets 2 GOBLIN_GD, slot 1 4 GHOST_SPECTER,
            // slot 2 5 ZOMBIE_GOUL and slot 3 2 MINOTAUR. Each slot therefore opens with a
            // different kind, and the other three entries add zero to it.
            evt.WaitTimer = 180 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            evt.SpawnCount = new int[] { 2, 0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            // SpawnDelay 0 for the pair of GOBLIN_GD, against 30 for the specters and 5 for the
            // ghouls in the entries after it.
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            evt.SpawnCount = new int[] { 0,4,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // The row 1, 1.5, 1.5, 2 here gives slots 1 and 2 the same scaling, unlike the goblin
            // row.
            evt.SpawnCount = new int[] { 0,0,5,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 0, 0, 0, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // 15 goblins in slots 0 to 2 but only 5 in slot 3, where the CF entry after it asks
            // for 10 instead.
            evt.SpawnCount = new int[] { 15, 15, 15, 5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // Slot 0 gets a single CF and slots 1 and 2 none, so this entry matters mainly in slot
            // 3.
            evt.SpawnCount = new int[] { 1,0,0,10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 11. Since the level began, slot 0 has asked for 2 + 15 + 1 = 18 monsters,
            // slot 1 for 4 + 15 = 19, slot 2 for 5 + 15 = 20 and slot 3 for 2 + 5 + 10 = 17, all
            // before scaling.
            evt.WaitMonsterCount = 11;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            // The next three entries split by slot again: 8 ZOMBIE for slot 0 here, 8 ZOMBIE_GOUL
            // for slot 1 and 10 for slot 3 in the next, and 8 GHOST_SPECTER for slot 2 in the
            // third. All three sit behind a 10 wait.
            evt.SpawnCount = new int[] { 8,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // This is the one entry of the three that serves two slots, 1 and 3, with different
            // counts.
            evt.SpawnCount = new int[] { 0,8,0,10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            evt.SpawnCount = new int[] { 0,0,8,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 10, one lower than the wait before, after 8 new monsters in slots 0 to 2
            // and 10 in slot 3.
            evt.WaitMonsterCount = 10;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Minotaurs reach only slots 0 and 1 here. Slot 2 gets its own single minotaurs two
            // entries later.
            evt.SpawnCount = new int[] { 2,2,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // Slot 1 alone gets 8 more ghouls after a 180 wait.
            evt.SpawnCount = new int[] { 0,8,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Slot 2 receives its minotaurs one at a time, from this entry and from the one after
            // the 300 wait, instead of as a single count of 2.
            evt.SpawnCount = new int[] { 0,0,1,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 0,0,1,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 7 after the minotaur round. Slot 3 asked for nothing since the last wait,
            // and the LYCH entry that follows is its only addition before the close.
            evt.WaitMonsterCount = 7;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // Two GHOST_LYCH in slot 3 only. Slots 0 to 2 go from the threshold-7 wait straight to
            // the closing wait.
            evt.SpawnCount = new int[] { 0,0,0,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 1.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            
            
            //************************************************************
            //ステージレベル2
            stgl = 2;
            evt = new StgEvent();
            // Level 2 opens with 240 + StageStartTimePlus, a longer base than level 1's 180. Each
            // slot's first entry in this level carries that same wait: slot 0 here, slot 1 on the
            // MINOTAUR entry, slot 2 on the ZOMBIE entry and slot 3 on the first DAEMON entry.
            evt.WaitTimer = 240 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            evt.SpawnCount = new int[] { 4, 0, 0, 0 };
            // 1, 1, 2, 2 pairs slots 0 and 1 at 1 and slots 2 and 3 at 2.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // One minotaur for slot 1, with SpawnDelay 5.
            evt.SpawnCount = new int[] { 0,1,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // Slot 1 then gets 2 CF, 2 more CF after a 300 wait, and 3 GHOST after a 380 wait.
            evt.SpawnCount = new int[] { 0,2,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 0,2,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // 380 is the longest wait in level 2.
            evt.WaitTimer = 380;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            evt.SpawnCount = new int[] { 0,3,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            // Slot 2's opening: 12 zombies with SpawnDelay 10, then 5 DAEMON_HELL after a 120
            // wait.
            evt.SpawnCount = new int[] { 0,0,12,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0,0,5,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 240 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // Slot 3 alternates DAEMON (2) and DAEMON_HELL (4) twice, with a 120 wait and
            // SpawnDelay 30 or 45 between them.
            evt.SpawnCount = new int[] { 0, 0, 0, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0, 0, 0, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 45;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            evt.SpawnCount = new int[] { 0, 0, 0, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0, 0, 0, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 45;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 9. Before scaling, slot 0 has asked for 4 monsters, slot 1 for 1 + 2 + 2 +
            // 3 = 8, slot 2 for 12 + 5 = 17 and slot 3 for 2 + 4 + 2 + 4 = 12.
            evt.WaitMonsterCount = 9;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            // Four GHOST for slot 2 after a 30 wait, then a threshold-4 wait.
            evt.SpawnCount = new int[] { 0,0,4,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4, reached after only the slot-2 ghosts were added.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            // WaitTimer 0, so these 8 ghouls for slot 2 follow the threshold-4 wait with no extra
            // wait. The trailing second semicolon is an empty statement and changes nothing.
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL; ;
            evt.SpawnCount = new int[] { 0,0,8,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // A single minotaur for slot 3. The same entry appears twice more in this level, each
            // with wait 30 and count 1.
            evt.SpawnCount = new int[] { 0,0,0,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 3 before the second half of level 2.
            evt.WaitMonsterCount = 3;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            


            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            // 300 wait, then 3 GHOST for slot 0.
            evt.SpawnCount = new int[] { 3,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            evt.SpawnCount = new int[] { 0, 2, 0, 0 };
            // The row 1, 1.5, 1.7, 2 is the only one in this level with 1.7 at slot 2.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.7f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // One GHOST_LYCH for slot 1 after a 180 wait, with SpawnDelay 5.
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Second single-minotaur entry for slot 3, identical to the earlier one.
            evt.SpawnCount = new int[] { 0,0,0,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 2.
            evt.WaitMonsterCount = 2;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // One more GHOST_LYCH, now for slot 0 after a 300 wait, with SpawnDelay 45.
            evt.SpawnCount = new int[] { 1,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 45;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Third single-minotaur entry for slot 3.
            evt.SpawnCount = new int[] { 0,0,0,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 2.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            //************************************************************
            //ステージレベル3
            stgl = 3;
            evt = new StgEvent();
            // Level 3 alternates a goblin entry with a CF or GD entry, ten entries in all. Each is
            // separated by a 300 wait, except the first, which uses 180 + StageStartTimePlus.
            // There is no wait entry until the closing one.
            evt.WaitTimer = 180 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Slot 0 takes 15 goblins in every goblin entry but 0 in every CF and GD entry of this
            // level, so its whole level is 5 × 15 = 75 goblins.
            evt.SpawnCount = new int[] { 15,5,10,15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // CF 0, 2, 3, 4: slot 0 gets none, and the higher slots get more.
            evt.SpawnCount = new int[] {0,2,3,4};
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 15,5,10,15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            // GD with the same counts as the CF entry before it but a scaling row of 1, 1.5, 1.5,
            // 2.
            evt.SpawnCount = new int[] { 0, 2, 3, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 15,5,10,15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 0, 1, 2, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // The goblin waves shrink from here: slot 1 goes 5, 5, 5, 4, 3 across the five goblin
            // entries and slot 3 goes 15, 15, 15, 10, 8.
            evt.SpawnCount = new int[] { 15, 4, 8, 10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            // Slot 3's CF and GD entries total 4 + 4 + 4 + 3 + 4 = 19 over the level, slot 2's 3 +
            // 3 + 2 + 2 + 2 = 12 and slot 1's 2 + 2 + 1 + 1 + 1 = 7.
            evt.SpawnCount = new int[] { 0, 1, 2, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // With this last goblin entry, the goblin totals are 75, 22, 44 and 63 for slots 0 to
            // 3.
            evt.SpawnCount = new int[] { 15, 3, 6, 8 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            evt.SpawnCount = new int[] { 0, 1, 2, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Level 3's only wait, threshold 0. Before scaling the slots have asked for 75, 29, 56
            // and 82 monsters in all.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);




            //************************************************************
            //ステージレベル4
            stgl = 4;
            evt = new StgEvent();
            // Music entry: kind ENE_GOBLIN but zero in every slot, with BGM_isFadeOut set, so its
            // effect comes from the fade fields. Its 120 wait has no StageStartTimePlus. That
            // extra goes on the boss entry after it instead.
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            // Fade times in this file are either 1f or .5f.
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60 + StageStartTimePlus;
            // The same entry spawns one DRAGONOID per slot and switches to BGM06_Boss2, so the new
            // track arrives with the boss and not with the fade entry.
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            // Flat 1 in every slot, as on every dragon, dragonoid and centipede entry in the file,
            // so the boss's scaling is the same in each slot.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM06_Boss2;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // DAEMON runs 4, 3, 2, 1, and DAEMON_HELL after it runs 1, 2, 3, 4. Each slot gets 5
            // from the pair, with more DAEMON_HELL in the higher slots.
            evt.SpawnCount = new int[] { 4, 3, 2, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 1, 2, 3, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // Between the two DAEMON pairs: GHOST_LYCH 1, 1, 2, 2 after a 240 wait, with
            // SpawnDelay 60.
            evt.SpawnCount = new int[] { 1, 1, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // A second copy of the DAEMON / DAEMON_HELL pair, again 5 per slot. It follows a 300
            // wait, and its HELL entry comes after 150 instead of 300.
            evt.SpawnCount = new int[] { 4, 3, 2, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 150;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 1, 2, 3, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 0 closes the spawning part of level 4. Only the music entry below follows
            // it.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // Zero-count entry after the level's closing wait that switches the track to
            // BGM02_Battle2. No fade entry comes before this change.
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM02_Battle2;
            EventList[stgl].Add(evt);
            

            //************************************************************
            //ステージレベル5
            stgl = 5;
            evt = new StgEvent();
            // Level 5 opens with 120 + StageStartTimePlus and repeats one pattern three times: a
            // goblin-type wave, a minotaur entry and a threshold-4 wait.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Goblins 4, 3, 1, 1: fewer in the higher slots, which take more CF and minotaurs in
            // the next entries.
            evt.SpawnCount = new int[] { 4,3,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 3,3,4,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Minotaur 0, 1, 1, 2 with the row 1, 1, 2, 2, so slot 0 gets none in this round.
            evt.SpawnCount = new int[] { 0,1,1,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4. Before scaling, slot 0 has asked for 4 + 3 = 7 monsters and slot 3 for
            // 1 + 3 + 2 = 6.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // CF 3, 3, 0, 0 and ZOMBIE 0, 0, 3, 3 in the next entry split the second round between
            // the low and high slot pairs, 3 each.
            evt.SpawnCount = new int[] { 3,3,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            evt.SpawnCount = new int[] { 0,0,3,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // The second round's minotaur is 0, 1, 1, 1, one fewer in slot 3 than in the first
            // round.
            evt.SpawnCount = new int[] { 0,1,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4 again, the same as the first round's wait.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // The third round gives 3 CF to every slot, then minotaurs 0, 1, 1, 2 as in the first
            // round.
            evt.SpawnCount = new int[] { 3,3,3,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 0,1,1,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // The third threshold-4 wait.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // Ghouls 0, 0, 5, 5 with WaitTimer 0 follow the wait at once in the two upper slots.
            evt.SpawnCount = new int[] { 0, 0, 5, 5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // MINOTAUR 1, 0, 0, 1 and MINOTAUR_DARK 0, 1, 1, 1 in the next entry: every slot gets
            // at least one, and slot 3 gets one of each.
            evt.SpawnCount = new int[] { 1,0,0,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 0,1,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 5.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);




            //************************************************************
            //ステージレベル6
            stgl = 6;

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            // Level 6 is two large zombie waves and the closing wait. Slot 0 asks for 35 + 12 = 47
            // monsters, slot 1 for 25 + 12 = 37, slot 2 for 30 + 12 = 42 and slot 3 for 25 + 18 =
            // 43.
            evt.SpawnCount = new int[] { 35,25,30,25 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            evt.SpawnCount = new int[] { 12,12,12,18 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 6.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            //************************************************************
            //ステージレベル7
            stgl = 7;
            evt = new StgEvent();
            // Fade entry with zero counts and a 1f fade ahead of the level 7 boss.
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // Spawns one DRAGON_GRN per slot and switches to BGM05_Boss1 in the same entry, after
            // 120 + StageStartTimePlus.
            evt.kind = Main.CHAR_KIND.ENE_DRAGON_GRN;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // From here, goblin entries alternate with single elite entries: DARK_KNIGHT,
            // SUCCUBUS_BLOOD, DARK_KNIGHT, then SUCCUBUS_QUEEN. The goblin counts alternate
            // between 3, 3, 4, 4 and 2, 2, 2, 2.
            evt.SpawnCount = new int[] { 3, 3, 4, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            // The row 1, 1.5, 1.5, 1.7 gives slots 1 and 2 the same value and slot 3 a smaller
            // step up.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 1.7f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // A 450 wait, then SUCCUBUS_BLOOD 1, 1, 2, 2 with scaling above 1 only in slot 3.
            evt.WaitTimer = 450;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            evt.SpawnCount = new int[] { 1, 1, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 3, 3, 4, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT;
            // The second DARK_KNIGHT entry doubles the count in slots 2 and 3 compared with the
            // first.
            evt.SpawnCount = new int[] { 1, 1, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 1.7f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // The longest wait in level 7, 600, before SUCCUBUS_QUEEN in slots 2 and 3 only, with
            // SpawnDelay 120.
            evt.WaitTimer = 600;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 0, 0, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Level 7's only wait, threshold 0, placed after the boss and every other spawn.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // Fade entry with WaitTimer 0 right after the closing wait, and a shorter .5f fade
            // than the one at the start of the level.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = .5f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // 30 after the fade, a zero-count entry switches to BGM01_Battle1 to end level 7.
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM01_Battle1;
            EventList[stgl].Add(evt);
            



            //************************************************************
            //ステージレベル8
            stgl = 8;

            evt = new StgEvent();
            // Level 8 first serves slots 0 and 1 with a LILITH, GHOST_SPECTER and GOBLIN_CF
            // rotation. Slots 2 and 3 see nothing until the CF entry of 2, 3, 6, 8.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            evt.SpawnCount = new int[] { 1, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            // Specters 1, 2, 0, 0: one more in slot 1 than in slot 0.
            evt.SpawnCount = new int[] { 1, 2, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            evt.SpawnCount = new int[] { 1, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 2, 2, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            evt.SpawnCount = new int[] { 1, 1, 0, 0 };
            // The third LILITH entry switches to the row 1, 1, 2, 2, while its count stays at 1,
            // 1, 0, 0.
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // The first entry in level 8 that reaches slots 2 and 3, with 6 and 8 CF.
            evt.SpawnCount = new int[] { 2, 3, 6, 8 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // This entry adds StageStartTimePlus again, mid-level, on the first ghoul entry for
            // slots 2 and 3.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            evt.SpawnCount = new int[] { 0, 0, 8, 10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 45;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            evt.SpawnCount = new int[] { 0,0,2, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            // GHOST 0, 0, 2, 3 with SpawnDelay 90, between two identical ghoul entries.
            evt.SpawnDelay = 90;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 300;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            evt.SpawnCount = new int[] { 0,0,8, 10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 45;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 10. Before scaling, slot 0 has asked for 1 + 1 + 1 + 2 + 1 + 2 = 8
            // monsters, slot 1 for 10, slot 2 for 6 + 8 + 2 + 8 = 24 and slot 3 for 8 + 10 + 3 +
            // 10 = 31.
            evt.WaitMonsterCount = 10;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);




            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // MINOTAUR_DARK, GHOST_LYCH, then MINOTAUR_DARK again, all for slots 2 and 3 only.
            // Slot 3 gets 1 + 2 + 2 = 5 and slot 2 gets 3.
            evt.SpawnCount = new int[] { 0,0,1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            evt.SpawnCount = new int[] { 0,0,1,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 0,0,1,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 6. After this wait, only slots 0 and 1 get new entries. Slots 2 and 3 go
            // straight to the closing wait.
            evt.WaitMonsterCount = 6;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            // Slot 0 alternates SUCCUBUS and GOBLIN_GD: 1, 1, 1, then 3 GD with SpawnDelay 120.
            evt.SpawnCount = new int[] { 1,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            evt.SpawnCount = new int[] { 1, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            evt.SpawnCount = new int[] { 1, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            evt.SpawnCount = new int[] { 3, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // Slot 1 gets a daemon sequence: DAEMON, DAEMON_HELL, DAEMON, DAEMON_LORD,
            // DAEMON_HELL, one each, with waits of 10, 120, 90, 180 and 60.
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 90;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 8.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // Zero-count entry 120 after the closing wait that switches to BGM03_Battle3. No fade
            // comes before it.
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM03_Battle3;
            EventList[stgl].Add(evt);
            
            
            
            



            //************************************************************
            //ステージレベル9
            stgl = 9;
            evt = new StgEvent();
            // CENTIPEDE_DARK 0, 1, 0, 1 and CENTIPEDE 1, 0, 1, 0 in the next entry give every slot
            // exactly one centipede.
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_CENTIPEDE_DARK;
            evt.SpawnCount = new int[] { 0,1,0,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_CENTIPEDE;
            evt.SpawnCount = new int[] { 1,0,1,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // In level 9, StageStartTimePlus goes on the third entry, not the first. The two
            // centipede entries before it keep plain waits of 120 and 60. The doubled semicolon on
            // the kind line is an empty statement.
            evt.WaitTimer = 60 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS; ;
            // Succubi 3, 4, 5, 6, one more per slot.
            evt.SpawnCount = new int[] { 3, 4, 5, 6 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 3. Before scaling, each slot has asked for one centipede plus 3 to 6
            // succubi, so 4, 5, 6 and 7.
            evt.WaitMonsterCount = 3;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // Slot 1 holds MAX_SURVIVE_LV. With the minimum of 20 noted above, the row reads 15,
            // 20, 25, 30.
            evt.SpawnCount = new int[] { 15, MAX_SURVIVE_LV, 25, 30 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 9.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);





            //************************************************************
            //ステージレベル10
            stgl = 10;
            evt = new StgEvent();
            // Level 10 gives each slot its own first round. Slot 0 gets DARK_KNIGHT, LILITH and
            // goblins. Slot 1 gets DARK_KNIGHT_BLOOD, SUCCUBUS_BLOOD and CF. Slot 2 gets
            // DARK_KNIGHT_GOLD, SUCCUBUS_QUEEN and CF. Slot 3 gets all three of slot 2's kinds
            // plus SUCCUBUS_BLOOD.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT;
            evt.SpawnCount = new int[] { 2, 0, 0, 0 };
            // The row 1, 2, 2, 3 is the steepest used on the knight entries of this level.
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            evt.SpawnCount = new int[] { 2, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 4, 0, 0 , 0};
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            // Each knight entry carries 120 + StageStartTimePlus, not only the first entry of the
            // level.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            evt.SpawnCount = new int[] { 0, 2, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD;
            evt.SpawnCount = new int[] { 0, 0, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            evt.SpawnCount = new int[] { 0,2,0,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 0,0,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // CF 0, 4, 6, 8 closes the first round for slots 1 to 3. Slot 0's matching step was
            // the 4 goblins above.
            evt.SpawnCount = new int[] {0,4,6,8 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 6. Before scaling, slots 0, 1 and 2 have each asked for 8 monsters, and
            // slot 3 for 1 + 2 + 1 + 8 = 12.
            evt.WaitMonsterCount = 6;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // Second round: CF 6, 8, 8, 10 for all slots, then DAEMON_HELL 6 for slot 2 and
            // DAEMON_LORD 4 for slot 3.
            evt.SpawnCount = new int[] { 6, 8, 8,10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0, 0, 6, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
            evt.SpawnCount = new int[] { 0, 0, 0, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            // SUCCUBUS 3, 0, 0, 3 and SUCCUBUS_BLOOD 0, 3, 3, 3 in the next entry: slot 3 gets
            // both kinds, 6 in all.
            evt.SpawnCount = new int[] { 3, 0, 0, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            evt.SpawnCount = new int[] { 0, 3, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 0 ends level 10's spawning. The two music entries below follow it.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            // Unlike most fade entries, this one sets WaitMonsterCount to 0 instead of -1, in
            // addition to the .5f fade with zero counts.
            evt.WaitMonsterCount = 0;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = .5f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            // Switches to BGM05_Boss1 30 after the fade. No boss is spawned in this level, so the
            // track changes on a zero-count entry.
            evt.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList[stgl].Add(evt);
            


            //************************************************************
            //ステージレベル11
            stgl = 11;

            evt = new StgEvent();
            // Level 11 opens with one GOBLIN_BALLOON per slot after a wait of 1. It is the only
            // spawn entry in the file that sets its own WaitMonsterCount, here 1, and its
            // SpawnDelay of 1 is also unique.
            evt.WaitTimer = 1;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_BALLOON;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = 1;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 4, 4, 4, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            // The next four entries use the GOB_BALLOON spawn point instead of RANDOM, the only
            // entries in the file that do.
            evt.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Slots 1 and 3 hold MAX_SURVIVE_LV. With the minimum of 20 noted above, the row reads
            // 30, 20, 25, 20.
            evt.SpawnCount = new int[] { 30, MAX_SURVIVE_LV, 25, MAX_SURVIVE_LV };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.5f };
            // SpawnDelay 2 on this and the next two entries, against 30 on the 4-goblin entry
            // before.
            evt.SpawnDelay = 2;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // CF with MAX_SURVIVE_LV in slot 0, so slot 0's count follows the constant while slots
            // 1 to 3 stay at 30, 25, 30.
            evt.SpawnCount = new int[] { MAX_SURVIVE_LV, 30, 25, 30 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.5f };
            evt.SpawnDelay = 2;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 4, 5, 6, 6 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.5f };
            evt.SpawnDelay = 2;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            // GOB_BALLOON_GetOut is set only here, on the last of the GOB_BALLOON entries, after
            // the minotaurs 4, 5, 6, 6.
            evt.GOB_BALLOON_GetOut = true;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 11.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            // Zero-count entry that switches to BGM03_Battle3 after a 120 wait.
            evt.BGM_NewBGM = SoundManager.BGMList.BGM03_Battle3;
            EventList[stgl].Add(evt);
            

            //************************************************************
            //ステージレベル12
            stgl = 12;
            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // Level 12 has three spawn entries and one wait. One SUCCUBUS_QUEEN per slot comes
            // first, with SpawnDelay 300.
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 300;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            // After a 600 wait, CF with MAX_SURVIVE_LV in every slot, so the whole wave size
            // follows that constant.
            evt.WaitTimer = 600;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { MAX_SURVIVE_LV, MAX_SURVIVE_LV, MAX_SURVIVE_LV, MAX_SURVIVE_LV };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // MINOTAUR_DARK 1, 2, 2, 3 with SpawnDelay 240.
            evt.SpawnCount = new int[] { 1,2,2,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 1.7f };
            evt.SpawnDelay = 240;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 12.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            //************************************************************
            //ステージレベル13
            stgl = 13;

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // SUCCUBUS_BLOOD 4, 4, 5, 6, then minotaurs 1, 2, 2, 2 after a 180 wait.
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            evt.SpawnCount = new int[] { 4, 4, 5, 6 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f , 1.7f};
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 1,2,2,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f , 2.5f};
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4. Before scaling, slot 0 has asked for 4 + 1 = 5 monsters and slot 3 for
            // 6 + 2 = 8.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 5;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 2, 2, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            // SpawnDelay 180 for minotaurs 2, 2, 3, 3.
            evt.SpawnDelay = 180;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 6, higher than the 4 before it.
            evt.WaitMonsterCount = 6;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt); 


            evt = new StgEvent();
            evt.WaitTimer = 150;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // 15 ghouls in every slot, with the row 1, 1.25, 1.5, 1.75 rising by 0.25 per slot.
            evt.SpawnCount = new int[] { 15,15,15,15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.75f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 1,1,2,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            // SpawnDelay 240 for minotaurs 1, 1, 2, 3.
            evt.SpawnDelay = 240;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            // Three LILITH per slot close this part of level 13.
            evt.SpawnCount = new int[] { 3, 3, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 0 before the fade and the boss-track change.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt); 
            

            evt = new StgEvent();
            // Fade entry with zero counts and a 1f fade.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1; 
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Of the goblin-kind music entries in this file, this one alone asks for a nonzero
            // count, one goblin per slot, along with the switch to BGM06_Boss2.
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM06_Boss2;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // MINOTAUR_DARK for slot 3 only, with WaitTimer 0 and SpawnDelay 300.
            evt.SpawnCount = new int[] { 0,0,0,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 300;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // A second closing wait with threshold 0, needed because the boss-track entries added
            // spawns after the first one.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt); 
            
            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            // Zero-count entry that switches back to BGM03_Battle3 to end level 13.
            evt.BGM_NewBGM = SoundManager.BGMList.BGM03_Battle3;
            EventList[stgl].Add(evt);
            
            
            //************************************************************
            //ステージレベル14
            stgl = 14;
            evt = new StgEvent();
            // Level 14 gives each slot its own three entries, and each slot's first entry carries
            // 120 + StageStartTimePlus. Slot 0 gets DAEMON 5, ZOMBIE 10 and MINOTAUR 3. Slot 1
            // gets SUCCUBUS 5, GHOST_SPECTER 3 and DARK_KNIGHT_GOLD 2.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            evt.SpawnCount = new int[] { 5,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            evt.SpawnCount = new int[] { 10,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 3,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            evt.SpawnCount = new int[] { 0, 5, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            evt.SpawnCount = new int[] { 0, 3, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.75f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            






            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD;
            evt.SpawnCount = new int[] { 0, 2, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // Slot 2's round: GHOST_LYCH 2 with SpawnDelay 120, then ZOMBIE_GOUL 8 and
            // SUCCUBUS_BLOOD 3.
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            evt.SpawnCount = new int[] { 0, 0, 2, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            evt.SpawnCount = new int[] { 0, 0, 8, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.75f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            evt.SpawnCount = new int[] { 0, 0, 3, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.75f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // Slot 3's round: MINOTAUR 3, DARK_KNIGHT_BLOOD 2 with SpawnDelay 120, then GOBLIN 8.
            evt.SpawnCount = new int[] { 0, 0, 0, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            evt.SpawnCount = new int[] { 0, 0, 0, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 8 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);




            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 5. Before scaling, the slots have asked for 18, 10, 13 and 13 monsters.
            evt.WaitMonsterCount = 5;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            // This fade comes mid-level, after the threshold-5 wait and not after a threshold-0
            // wait, so the boss music starts while monsters may remain.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 120;
            // One DRAGONOID per slot with the switch to BGM06_Boss2. Its SpawnDelay of 15 differs
            // from the 0 on level 4's DRAGONOID entry.
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM06_Boss2;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            // The second round splits by slot again. Slot 0 gets SUCCUBUS 3 and CF 8. Slot 1 gets
            // GHOST_LYCH 2 and DAEMON_HELL 2. Slot 2 gets CF 10 and DAEMON_LORD 5. Slot 3 gets
            // MINOTAUR_DARK, GHOST 4 and MINOTAUR_DARK.
            evt.SpawnCount = new int[] { 3, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 8, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            evt.SpawnCount = new int[] {0,2,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 0,2,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 0, 0, 10, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
            evt.SpawnCount = new int[] { 0,0,5,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // Slot 3 gets its two single MINOTAUR_DARK entries with a GHOST entry between them,
            // each after a 240 wait.
            evt.SpawnCount = new int[] { 0, 0, 0, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            evt.SpawnCount = new int[] { 0,0,0, 4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 0, 0, 0, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Level 14 ends here with no music entry after it, so BGM06_Boss2 is the last track
            // this level sets.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            //************************************************************
            //ステージレベル15
            stgl = 15;
            evt = new StgEvent();
            // Level 15 begins with the fade, WaitTimer 0 and a 1f fade, before any spawn.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // One DRAGON_BLK per slot and the switch to BGM05_Boss1 after 120 +
            // StageStartTimePlus.
            evt.kind = Main.CHAR_KIND.ENE_DRAGON_BLK;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // 40 goblins in every slot is the largest literal count in the file.
            evt.SpawnCount = new int[] { 40, 40, 40, 40 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            // GHOST_SPECTER 8, 10, 12, 14, two more per slot, with a gentle row that peaks at 1.5.
            evt.SpawnCount = new int[] { 8, 10, 12, 14 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.25f, 1.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 60;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            evt.SpawnCount = new int[] { 2,3,3,4 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 240;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            // SUCCUBUS_BLOOD 0, 5, 5, 3: none in slot 0, and fewer in slot 3 than in slots 1 and
            // 2.
            evt.SpawnCount = new int[] { 0,5,5,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            // A 600 wait, then SUCCUBUS_QUEEN 0, 0, 1, 2.
            evt.WaitTimer = 600;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 0, 0, 1, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Level 15's only wait, threshold 0, with no music entry after it, so BGM05_Boss1 is
            // the last track this level sets.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            //************************************************************
            //ステージレベル16
            stgl = 16;
            evt = new StgEvent();
            // Level 16 starts with a .5f fade and WaitTimer 0.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = .5f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            
            evt = new StgEvent();
            // The music change to BGM04_Battle4 rides on a real spawn entry, 5 CF per slot. No
            // other entry in the file uses this track.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 5, 5, 5, 5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.2f, 1.6f, 1.8f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM04_Battle4;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // From this threshold-4 wait on, level 16 alternates one spawn entry and one wait
            // entry. Every WaitTimer is 0, and the thresholds run 4, 4, 5, 6, 6, 7, 8, 8, then 0.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            // The row 1, 2, 3, 4 is the steepest in the file and appears only on this level's
            // three MINOTAUR_DARK entries.
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 3f, 4f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4 again after the single MINOTAUR_DARK.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            // Two DARK_KNIGHT_BLOOD per slot, then threshold 5.
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 5;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // Two GHOST_LYCH per slot with SpawnDelay 60, then threshold 6.
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 6;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // A second single MINOTAUR_DARK with the same steep scaling, then threshold 6 again.
            evt.SpawnCount = new int[] { 1,1,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 3f, 4f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 6;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            // A second DARK_KNIGHT_BLOOD pair, then threshold 7.
            evt.SpawnCount = new int[] { 2,2,2,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 7;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // A second GHOST_LYCH pair, then threshold 8.
            evt.SpawnCount = new int[] { 2,2,2,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 8;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 1,1,1,1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 3f, 4f };
            // The third MINOTAUR_DARK has SpawnDelay 30, against 15 on the first two.
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            evt.WaitMonsterCount = 8;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            // One SUCCUBUS_QUEEN per slot is the last spawn of level 16.
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 16.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            

            //************************************************************
            //ステージレベル17
            stgl = 17;

            evt = new StgEvent();
            // One DRAGON_GRN per slot. Unlike level 7's DRAGON_GRN entry, this one sets no BGM
            // fields, so the music is not changed here.
            evt.WaitTimer = 120 + StageStartTimePlus;
            evt.kind = Main.CHAR_KIND.ENE_DRAGON_GRN;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
            // DAEMON_HELL 3, 4, 4, 3 with SpawnDelay 120, then one DAEMON_LORD per slot with the
            // row 1, 2, 2, 3.
            evt.SpawnCount = new int[] { 3, 4, 4, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // 10 goblins per slot with WaitTimer 0 and SpawnDelay 0.
            evt.SpawnCount = new int[] { 10, 10, 10, 10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 11. Before scaling, slots 0 and 3 have asked for 1 + 3 + 1 + 10 = 15
            // monsters, and slots 1 and 2 for 16.
            evt.WaitMonsterCount = 11;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT;
            // The next round is identical in every slot, 2 DARK_KNIGHT, 3 SUCCUBUS and 10 goblins,
            // so 15 per slot, all with WaitTimer 0.
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            evt.SpawnCount = new int[] { 3, 3, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 1.75f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 10, 10, 10, 10 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 21, the highest in level 17, set after the 15-per-slot round.
            evt.WaitMonsterCount = 21;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // MINOTAUR_DARK 1, 2, 2, 2, then a 600 wait before GHOST_LYCH 2, 3, 3, 3.
            evt.SpawnCount = new int[] { 1, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 600;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            evt.SpawnCount = new int[] { 2,3,3,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.7f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 17.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            //************************************************************
            //ステージレベル18
            stgl = 18;
            evt = new StgEvent();
            // Fade entry with WaitMonsterCount 0, WaitTimer 0 and a .5f fade, as the first entry
            // of level 18.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = 0;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = .5f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // One DRAGONOID per slot with the switch to BGM06_Boss2, after 120 +
            // StageStartTimePlus.
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM06_Boss2;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            // 15 CF per slot, then GHOST 3, 4, 5, 5 and ZOMBIE 13, 15, 15, 15, each after a 10
            // wait.
            evt.SpawnCount = new int[] { 15, 15, 15, 15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.25f, 1.4f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            evt.SpawnCount = new int[] { 3, 4, 5, 5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1.3f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            evt.SpawnCount = new int[] { 13, 15, 15, 15 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 15. Before scaling, slot 0 has asked for 1 + 15 + 3 + 13 = 32 monsters,
            // slot 1 for 35, and slots 2 and 3 for 36.
            evt.WaitMonsterCount = 15;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID;
            // DRAGONOID 1, 0, 0, 0 and DRAGONOID_DARK 0, 1, 1, 1 in the next entry give each slot
            // one more dragonoid, the dark kind in every slot except 0.
            evt.SpawnCount = new int[] { 1,0,0,0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID_DARK;
            evt.SpawnCount = new int[] { 0, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DAEMON;
            // DAEMON 8, 10, 12, 12, then MINOTAUR and DARK_KNIGHT_BLOOD 1, 2, 2, 2 each.
            evt.SpawnCount = new int[] { 8, 10, 12, 12 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.5f, 1.75f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);
            

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 1, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            evt.SpawnCount = new int[] { 1, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 4.
            evt.WaitMonsterCount = 4;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID_DARK;
            // DRAGONOID_DARK 1, 1, 0, 0 and DRAGONOID_KING 0, 0, 1, 1 in the next entry: the lower
            // pair of slots gets the dark kind and the upper pair the king.
            evt.SpawnCount = new int[] { 1, 1, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_DRAGONOID_KING;
            evt.SpawnCount = new int[] { 0, 0, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 15;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            // Ghosts and minotaurs alternate here: GHOST 1, 1, 2, 2, MINOTAUR 1, then GHOST 2,
            // then CF 5, 5, 5, 8.
            evt.SpawnCount = new int[] { 1, 1, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.6f, 1.8f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 30;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GHOST;
            evt.SpawnCount = new int[] { 2, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.6f, 1.8f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 10;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            evt.SpawnCount = new int[] { 5, 5, 5, 8 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Level 18 ends with no music entry after its closing wait, so BGM06_Boss2 is the last
            // track it sets.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);





            //************************************************************
            //ステージレベル19
            stgl = 19;
            evt = new StgEvent();
            // Level 19 begins with a 1f fade on a zero-count entry whose WaitMonsterCount is 0.
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = 5;
            evt.WaitMonsterCount = 0;
            evt.BGM_isFadeOut = true;
            evt.BGM_FadeOutTime = 1f;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120 + StageStartTimePlus;
            // One DRAGON_RED per slot with BGM08_LastBoss, the only use of that track in the file.
            evt.kind = Main.CHAR_KIND.ENE_DRAGON_RED;
            evt.SpawnCount = new int[] { 1, 1, 1, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            evt.BGM_NewBGM = SoundManager.BGMList.BGM08_LastBoss;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            // 900 is the longest WaitTimer in the file, before SUCCUBUS_QUEEN 1, 2, 2, 2.
            evt.WaitTimer = 900;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 1,2,2,2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // MINOTAUR_DARK 1, 2, 2, 2 with the row 1, 1.5, 1.7, 2.2, the only 2.2 in the file.
            evt.SpawnCount = new int[] { 1, 2, 2, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.7f, 2.2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            evt.SpawnCount = new int[] { 3,5,5,5 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.5f, 2f };
            evt.SpawnDelay = 30;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 5. Before scaling, slot 0 has asked for 1 + 1 + 1 + 3 = 6 monsters and
            // slot 1 for 1 + 2 + 2 + 5 = 10.
            evt.WaitMonsterCount = 5;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);




            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // GHOST_LYCH 2, 3, 3, 3, then MINOTAUR_DARK 1, 2, 2, 3 with SpawnDelay 120.
            evt.SpawnCount = new int[] { 2, 3, 3, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.7f, 2f };
            evt.SpawnDelay = 60;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            evt.SpawnCount = new int[] { 1,2,2,3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 1.7f, 2f };
            evt.SpawnDelay = 120;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 180;
            evt.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
            evt.SpawnCount = new int[] { 0, 2, 2, 3 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            // SpawnDelay 300 for SUCCUBUS_QUEEN 0, 2, 2, 3.
            evt.SpawnDelay = 300;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Threshold 10.
            evt.WaitMonsterCount = 10;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);



            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_CENTIPEDE_DARK;
            // CENTIPEDE_DARK 1, 0, 1, 0 and CENTIPEDE 0, 1, 0, 1 in the next entry give one
            // centipede per slot, the opposite split from level 9.
            evt.SpawnCount = new int[] { 1,0,1, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.ENE_CENTIPEDE;
            evt.SpawnCount = new int[] { 0, 1, 0, 1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
            evt.SpawnDelay = 0;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            // MAX_SURVIVE_LV in every slot, so this ghoul wave's size follows that constant
            // throughout.
            evt.SpawnCount = new int[] { MAX_SURVIVE_LV, MAX_SURVIVE_LV, MAX_SURVIVE_LV, MAX_SURVIVE_LV };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 1.5f, 1.5f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            
            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD;
            // DARK_KNIGHT_GOLD 1, 1, 1, 2 with SpawnDelay 10 is the last spawn before the closing
            // wait.
            evt.SpawnCount = new int[] { 1, 1, 1, 2 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1f, 2f, 2f };
            evt.SpawnDelay = 10;
            evt.WaitMonsterCount = -1;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);

            evt = new StgEvent();
            evt.WaitTimer = 0;
            evt.kind = Main.CHAR_KIND.CK_NOP;
            evt.SpawnCount = new int[] { -1, -1, -1, -1 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
            evt.SpawnDelay = -1;
            // Closing wait with threshold 0 for level 19.
            evt.WaitMonsterCount = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList[stgl].Add(evt);


            evt = new StgEvent();
            evt.WaitTimer = 120;
            evt.kind = Main.CHAR_KIND.ENE_GOBLIN;
            evt.SpawnCount = new int[] { 0, 0, 0, 0 };
            evt.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
            evt.SpawnDelay = 0;
            evt.point = GameManager.MonsterSpawnPoint.RANDOM;
            evt.WaitMonsterCount = -1;
            evt.BGM_isChangeBGM = true;
            // Zero-count entry 120 after the closing wait that switches from the last-boss track
            // to BGM03_Battle3.
            evt.BGM_NewBGM = SoundManager.BGMList.BGM03_Battle3;
            EventList[stgl].Add(evt);
        }
    }
}
