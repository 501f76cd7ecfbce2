/*
 * Defines a stage as static data: a tile grid with scattered obstacle values, a background
 * texture, wall settings and an ordered list of spawn events. Only BG and EventList change at run
 * time, both in Init, which loads the texture and rebuilds the list before appending every block
 * in the order written. The events move from ghosts through zombies and succubi to a boss phase.
 * That phase fades the music, switches to BGM06_Boss2 and brings in a dark dragonoid, and the list
 * ends with slot-specific single spawns and a CK_NOP entry. MonsterCount is declared but not used
 * here.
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
    /// The grid uses the same 16 by 21 frame of -9 cells as the other stage. Its inner area mixes
    /// -1 with the values 2, 5, 7, 10, 72 and 99. Cells of 2 and 5 ring a centre row of 99, 72, 99,
    /// another 99 sits alone to the right, and cells of 7 and 10 are scattered over the rest.
    /// </summary>
    class Stage04
    {
        //マップ
        public static int[] MapObjArray =
        {
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,

            -9, -9, -9, -1, -1, -1, -1,  7, -1, 10, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 10, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, 10, -1,  7, -1, -1, -1,  2,  5,  2, -1, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1,  7, -1, -1, -1,  5, -1, -1, -1,  5, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1,  2, 99, 72, 99,  2, -1, -1, -1, 99, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1,  5, -1, -1, -1,  5, -1, -1, -1, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, 10, -1, -1,  2,  5,  2, -1, -1, -1, -1,  7, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 10, -9, -9, -9,
            -9, -9, -9, -1, -1, -1,  7, -1, -1, -1, -1, -1, -1, -1, -1,  7, -1, -1, -9, -9, -9,
            -9, -9, -9, -1, -1, -1, -1, 10, -1, -1, -1,  7, -1, 10, -1, -1, -1, -1, -9, -9, -9,

            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
        };
        //stg
        public static List<StgEvent> EventList = new List<StgEvent>();

        //モンスター数
        public static int MonsterCount = 0;

        /// <summary>
        /// Assigned only by Init and null until Init runs.
        /// </summary>
        public static Texture2D BG;

        /// <summary>
        /// These hold the same wall values as the other stage and are set by static initializers,
        /// so Init does not touch them.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;

        /// <summary>
        /// 初期化
        /// </summary>
        public static void Init(Main main)
        {
            // Init needs a non-null main whose objContent can load this texture, so it cannot run
            // before that object exists.
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG04");

            //イベント
            EventList = new List<StgEvent>();

            //霊体
            StgEvent Event = new StgEvent();
            // Opening ghost-specter wave: 4, 4, 6, 8 across the four slots, with SpawnDelay 1.
            // Every block below reassigns Event to a new StgEvent, so fields a block leaves unset,
            // like the BGM ones, never inherit the previous block's values.
            Event.WaitTimer = 200;
            Event.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            Event.SpawnCount = new int[] { 4, 4, 6, 8 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            Event.SpawnDelay = 1;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            //霊
            Event = new StgEvent();
            // Ghosts at 1, 1, 2, 3 per slot. The multiplier row here reaches 2.5 in the last slot,
            // where the specter row above stops at 2.0.
            Event.WaitTimer = 120;
            Event.kind = Main.CHAR_KIND.ENE_GHOST;
            Event.SpawnCount = new int[] { 1, 1, 2, 3 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            Event.SpawnDelay = 1;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            // All SpawnCount entries are 0 and WaitMonsterCount is 0, so this block adds no
            // monsters by count. Its notable setting is the threshold of 0, placed between the
            // ghost and zombie blocks.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 0, 0, 0, 0 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = 0;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            //ゾンビ
            Event = new StgEvent();
            // Largest zombie block: 20, 30, 35, 40 across the slots. Its multipliers stay close to
            // 1, from 1.0 to 1.35, so the count grows across slots much faster than the
            // multiplier.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            Event.SpawnCount = new int[] { 20, 30, 35, 40 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.15f, 1.25f, 1.35f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            //ゾンビ(ゴール)
            Event = new StgEvent();
            // Ghouls follow with no WaitTimer, at 4, 4, 6, 8, the same counts as the opening
            // specters.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            Event.SpawnCount = new int[] { 4, 4, 6, 8 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            //2秒 サキュバスリリス
            Event = new StgEvent();
            // 2 * 60 evaluates to 120, the same value written as a literal for the ghost block
            // above. Lilith counts run 4, 6, 8, 10.
            Event.WaitTimer = 2 * 60;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            Event.SpawnCount = new int[] { 4, 6, 8, 10 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.75f, 2.0f };
            Event.SpawnDelay = 30;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            
            //サキュバス
            Event = new StgEvent();
            // Succubi at 2, 4, 5, 6 with no WaitTimer, so they come straight after the Lilith
            // block.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            Event.SpawnCount = new int[] { 2, 4, 5, 6 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.6f, 2.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            //ゾンビを増援
            Event = new StgEvent();
            // Zombie reinforcement of 20 in every slot, gated on WaitMonsterCount 16. Its
            // multiplier row is 1.0, 1.3, 1.1, 1.0, so unlike the rows around it, the peak is in
            // the second slot.
            Event.WaitTimer = 160;
            Event.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            Event.SpawnCount = new int[] { 20, 20, 20, 20 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.1f, 1.0f };
            Event.SpawnDelay = 40;
            Event.WaitMonsterCount = 16;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            
            //サキュバス
            Event = new StgEvent();
            // This repeats the earlier succubus counts, but its multiplier row climbs further, to
            // 2.2.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            Event.SpawnCount = new int[] { 2, 4, 5, 6 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.4f, 1.8f, 2.2f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            
            //ボス戦
            Event = new StgEvent();
            // All counts are 0 and WaitMonsterCount is 0. It is the only block in either stage to
            // set BGM_isFadeOut, with BGM_FadeOutTime 1.0. The next block then sets BGM06_Boss2
            // after a WaitTimer of 60.
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 0, 0, 0, 0 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = 0;
            Event.BGM_isFadeOut = true;
            Event.BGM_FadeOutTime = 1.0f;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // One Lilith per slot carries the music change, so the boss theme and the first
            // monster of this phase come from the same event.
            Event = new StgEvent();
            Event.WaitTimer = 60;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            Event.SpawnCount = new int[] { 1, 1, 1, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.BGM_isChangeBGM = true;
            Event.BGM_NewBGM = SoundManager.BGMList.BGM06_Boss2;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // One ENE_DRAGONOID_DARK per slot, 10 after the Lilith. Its multiplier row is 1.0
            // throughout, like the three single-spawn blocks near the end.
            Event = new StgEvent();
            Event.WaitTimer = 10;
            Event.kind = Main.CHAR_KIND.ENE_DRAGONOID_DARK;
            Event.SpawnCount = new int[] { 1, 1, 1, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            Event.SpawnDelay = 0;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Liliths at 4, 6, 7, 8 arrive with no WaitTimer right after the dragonoid.
            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
            Event.SpawnCount = new int[] { 4, 6, 7, 8 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.25f, 1.5f, 1.75f };
            Event.SpawnDelay = 30;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Succubus counts 2, 4, 3, 2 peak in the second slot rather than rising with slot
            // index.
            Event = new StgEvent();
            Event.WaitTimer = 120;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
            Event.SpawnCount = new int[] { 2, 4, 3, 2 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.4f, 1.75f, 2.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // ENE_SUCCUBUS_BLOOD appears only in the last two slots, at 2 and 4. The next block
            // adds one more in the last slot only, for 5 by count there.
            Event = new StgEvent();
            Event.WaitTimer = 120;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            Event.SpawnCount = new int[] { 0, 0, 2, 4 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.4f, 1.75f, 2.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            // The first multiplier is 0.0, and the count in that same slot is 0.
            Event.WaitTimer = 10;
            Event.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
            Event.SpawnCount = new int[] { 0, 0, 0, 1 };
            Event.MultiplayIncreaseValue = new float[] { 0.0f, 1.0f, 1.0f, 2.0f };
            Event.SpawnDelay = 10;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // Late zombies at 0, 0, 5, 10, followed by ghouls at 0, 0, 3, 6. Like the blood
            // succubi, these reinforcements appear only in the last two slots.
            Event = new StgEvent();
            Event.WaitTimer = 60;
            Event.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            Event.SpawnCount = new int[] { 0, 0, 5, 10 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.5f, 2.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            Event = new StgEvent();
            Event.WaitTimer = 0;
            Event.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            Event.SpawnCount = new int[] { 0, 0, 3, 6 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.5f, 2.0f };
            Event.SpawnDelay = 5;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            // These three blocks split a single spawn across slots: goblins at 1, 1, 0, 0,
            // ENE_MINOTAUR at 0, 0, 1, 0 and ENE_DAEMON_LORD at 0, 0, 0, 1. Each slot gets exactly
            // one of the three, with WaitTimer 300, then 30, then 30.
            Event = new StgEvent();
            Event.WaitTimer = 300;
            Event.kind = Main.CHAR_KIND.ENE_GOBLIN;
            Event.SpawnCount = new int[] { 1, 1, 0, 0 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            Event.SpawnDelay = 0;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            Event = new StgEvent();
            Event.WaitTimer = 30;
            Event.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            Event.SpawnCount = new int[] { 0, 0, 1, 0 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            Event.SpawnDelay = 0;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);
            Event = new StgEvent();
            Event.WaitTimer = 30;
            Event.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
            Event.SpawnCount = new int[] { 0, 0, 0, 1 };
            Event.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            Event.SpawnDelay = 0;
            Event.WaitMonsterCount = -1;
            Event.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(Event);

            //NOP
            Event = new StgEvent();
            // Closing entry, the same as at the end of the other stage: kind CK_NOP, -1 in
            // SpawnCount and SpawnDelay, and WaitMonsterCount 0. Keep it as the last Add so it
            // stays last in EventList.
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
