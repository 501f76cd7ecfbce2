/*
 * Builds a stage's data as static state: a flat tile-code array, a background texture, wall
 * settings and an ordered list of StgEvent entries. Nothing here runs on its own; the stage is
 * ready only after Init(main) has loaded the texture and rebuilt EventList. Each Init call appends
 * events in a fixed sequence, so list order is the order in which the waves are scripted. All
 * events share one strength-scaling table of 1.0, 1.5, 2 and 3, one value per player-count slot.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SpxSprite;

using LanveNo.System;


namespace LanveNo.Stage
{
    /// <summary>
    /// MapObjArray is read as flat codes. Besides the documented -1 and -9, the values 1 and 2
    /// appear, forming a small ring around a single -9 cell near the middle. The summary does not
    /// describe positive codes. Runs of fifteen -1 cells are separated by six -9 cells, and the
    /// array opens and closes with long -9 runs.
    /// </summary>
    class Stage12
    {
        /// <summary>
        /// MAP OBJ Config.
        /// -1　地形なし
        /// -2  ゴブリン1
        /// 
        /// 
        /// -9  OutArea
        /// </summary>
        public static int[] MapObjArray =
        {
             -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, 1, 2, 1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, 1, -1, -1, -1, 1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, 2, -1, -9, -1, 2, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, 1, -1, -1, -1, 1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, 1, 2, 1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9
        };
        /// <summary>
        /// STG 読み込む
        /// </summary>
        public static void Init(Main main)
        {
            // Assigns the static BG. It stays null until Init runs, so anything drawing it must
            // come after Init.
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG12");

            //stgEvent配列
            EventList = new List<StgEvent>();

            //ゴブリンを出す
            StgEvent se = new StgEvent();
            // Every SpawnCount and MultiplayIncreaseValue array here has four entries, one per
            // player-count slot, and the same index selects from both.
            se.WaitTimer = 6;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Index 0 and 1 are zero, so at the two lowest slots this first wave adds no goblins.
            // Slot 3 spawns six, scaled by 3f from the matching MultiplayIncreaseValue entry.
            se.SpawnCount = new int[] { 0, 0, 3, 6 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            // -1 is the WaitMonsterCount value used by most entries. Only a few waves set a
            // positive count, and only the end entry sets 0.
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゴブリン集団2組目
            se = new StgEvent();
            // WaitTimer and SpawnDelay are both 0 here, unlike the first entry's 6 and 5.
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 4, 4, 4, 4 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 0;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゴブリン集団3組目
            se = new StgEvent();
            // From here WaitTimer values rise to 200 and later 400. This entry pairs its timer
            // with a 180 SpawnDelay.
            se.WaitTimer = 200;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 4, 4, 4, 4 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 180;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゴブリンを全滅させるまで徐々に出す
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 1, 1, 1, 1 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 60;
            // This is the first entry with a positive WaitMonsterCount (3), combined with one
            // spawn per slot and a 60 delay.
            se.WaitMonsterCount = 3;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //カミカゼゴブリン集団
            se = new StgEvent();
            se.WaitTimer = 200;
            // This is the first entry to use ENE_GOBLIN_CF. It keeps the same four-per-slot count
            // and scaling as the goblin groups.
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            se.SpawnCount = new int[] { 4, 4, 4, 4 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 100;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゴブリンを追加
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // The counts grow with the slot (0, 2, 5, 5), so a single-slot game gets none of this
            // wave.
            se.SpawnCount = new int[] { 0, 2, 5, 5 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 30;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ボムゴブリンを追加＋増援ゴブリンを徐々に追加
            se = new StgEvent();
            se.WaitTimer = 0;
            // ENE_GOBLIN_GD entries here and below give zero to the two lowest slots, adding these
            // enemies only at slots 2 and 3.
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            se.SpawnCount = new int[] { 0, 0, 3, 3 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 10;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ゴブリン集団4
            se = new StgEvent();
            se.WaitTimer = 200;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // This is the largest single count in the list: twenty at every slot, spaced by an 80
            // delay.
            se.SpawnCount = new int[] { 20, 20, 20, 20 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 80;
            // WaitMonsterCount 20 matches the wave's own SpawnCount of 20.
            se.WaitMonsterCount = 20;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //ボムゴブリンを追加＋増援ゴブリンを徐々に追加
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            se.SpawnCount = new int[] { 0, 0, 6, 6 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 10;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合ゴブリン
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 1, 1, 1, 1 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 60;
            se.WaitMonsterCount = 3;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);


            //それ以上続く場合ゴブリン
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Every count is zero, so this entry spawns nothing. It exists to carry the music
            // change set below it.
            se.SpawnCount = new int[] { 0, 0, 0, 0 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 10;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;

            //change bgm
            se.BGM_isChangeBGM = true;
            // The BGM fields are set only on this entry. It sits before the minotaur entries, so
            // the boss track is already scheduled by the time they come up in the list.
            se.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;

            EventList.Add(se);

            //それ以上続く場合MINI BOSS
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // These entries use the shortest nonzero delay of 5 and WaitTimer 0, queuing goblins,
            // GD goblins and minotaurs back to back.
            se.SpawnCount = new int[] { 14, 14, 14, 14 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合MINI BOSS
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            se.SpawnCount = new int[] { 0, 0, 6, 6 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合MINI BOSS
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            // Only slot 3 gets these eight GD goblins. Every other slot gets zero.
            se.SpawnCount = new int[] { 0, 0, 0, 8 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合MINI BOSS
            se = new StgEvent();
            se.WaitTimer = 0;
            // A single ENE_MINOTAUR appears at every slot. The next entry adds three more only at
            // slots 2 and 3.
            se.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            se.SpawnCount = new int[] { 1, 1, 1, 1 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合ミノタウロス
            se = new StgEvent();
            se.WaitTimer = 0;
            se.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            se.SpawnCount = new int[] { 0, 0, 3, 3 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 5;
            se.WaitMonsterCount = -1;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //それ以上続く場合ゴブリン
            se = new StgEvent();
            // This is the longest WaitTimer in the list (400). It is paired with WaitMonsterCount
            // 30, the highest threshold used.
            se.WaitTimer = 400;
            se.kind = Main.CHAR_KIND.ENE_GOBLIN;
            se.SpawnCount = new int[] { 14, 14, 14, 14 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = 60;
            se.WaitMonsterCount = 30;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);

            //終了
            se = new StgEvent();
            se.WaitTimer = 0;
            // The end entry is the only one using CK_NOP, -1 counts, -1 SpawnDelay and
            // WaitMonsterCount 0. Keep it last, since every event is appended after the ones above
            // it.
            se.kind = Main.CHAR_KIND.CK_NOP;
            se.SpawnCount = new int[] { -1, -1, -1, -1 };
            se.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2f, 3f };
            se.SpawnDelay = -1;
            se.WaitMonsterCount = 0;
            se.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(se);




        }
        /// <summary>
        /// BG is static and shared. Each Init call reloads it through main.objContent and replaces
        /// the previous reference.
        /// </summary>
        public static Texture2D BG;
        /// <summary>
        /// The declared empty list lets EventList be read before Init without being null. Init then
        /// replaces it with a fresh list rather than clearing it, so events from earlier calls are
        /// dropped.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();
        /// <summary>
        /// MonsterCount starts at 0 and is not changed by anything in this class.
        /// </summary>
        public static int MonsterCount = 0;
        /// <summary>
        /// Wall and WallType are fixed per stage: UP_BTM with the ROCK type for this one.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;
    }
}
