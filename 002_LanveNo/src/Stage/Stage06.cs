/*
 * Stage 6 of the full game, and the third stage of the 1st demo (StageManager.Init registers it
 * right after Stage01 and Stage03 there): goblins, guards and zombies with ghouls, then a
 * minotaur with the boss track once the field has been cleared. Init loads the background and
 * rebuilds the event list; events run in the order they are added, and the last one, with CK_NOP
 * and -1 counts and delay, closes the list.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so callers read the stage data straight off the type after
    /// calling Init. Counts per event are indexed by difficulty, multipliers by player count.
    /// </summary>
    class Stage06
    {
        /// <summary>
        /// MAP OBJ Config.
        /// -1　地形なし
        /// -9  OutArea
        /// The default grid that Stage12/14/15/16 share.
        /// </summary>
        public static int[] MapObjArray = Stage12.MapObjArray;

        /// <summary>
        /// Empty until Init replaces it with a fresh list, so calling Init twice gives one copy of
        /// the events rather than two.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();

        /// <summary>
        /// Wall and WallType are fixed per stage: UP_BTM with the ROCK type, like every stage.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;

        /// <summary>
        /// Stays null until Init loads it.
        /// </summary>
        public static Texture2D BG;

        /// <summary>
        /// STG 読み込む
        /// </summary>
        public static void Init(Main main)
        {
            //BG
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG06");

            //stgEvent配列
            EventList = new List<StgEvent>();

            //ゴブリンを出す
            StgEvent se = new StgEvent();
            se.WaitTimer = 10;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 6, 6, 8, 10 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 20;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゾンビ出現
            se = new StgEvent();
            se.WaitTimer = 60;
            se.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            se.SpawnCount = new int[] { 3, 4, 5, 6 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 40;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ボムゴブリン
            se = new StgEvent();
            // Guard goblins only on the two harder difficulties.
            se.WaitTimer = 120;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            se.SpawnCount = new int[] { 0, 0, 2, 4 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 10;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //グール出現
            se = new StgEvent();
            se.WaitTimer = 200;
            se.kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL;
            se.SpawnCount = new int[] { 1, 2, 2, 3 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 60;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //カミカゼゴブリン
            se = new StgEvent();
            // Spawning holds while more than 10 monsters are on the field.
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            se.SpawnCount = new int[] { 2, 3, 4, 4 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 20;
            se.WaitMonsterCount = 10;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //全滅待ち＋BGMフェードアウト
            se = new StgEvent();
            // Spawns nothing: waits for an empty field, then fades the music out.
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 0, 0, 0, 0 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = 0;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            se.BGM_isFadeOut = true;
            se.BGM_FadeOutTime = 1;
            EventList.Add(se);

            //ボス　ミノタウロス
            se = new StgEvent();
            // The boss track starts when this entry completes, right after the spawn.
            se.WaitTimer = 60;
            se.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            se.SpawnCount = new int[] { 1, 1, 2, 2 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            se.BGM_isChangeBGM = true;
            se.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(se);

            //護衛のゾンビ
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_ZOMBIE;
            se.SpawnCount = new int[] { 4, 6, 6, 8 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 30;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //終了
            se = new StgEvent();
            // The closing wait entry every stage ends with: CK_NOP, -1 counts and delay, and
            // WaitMonsterCount 0, so it completes only once the field is empty. Keep it last.
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.CK_NOP;
            se.SpawnCount = new int[] { -1, -1, -1, -1 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = -1;
            se.WaitMonsterCount = 0;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);
        }
    }
}
