/*
 * Builds this stage's data: Init loads the background texture into BG and fills EventList with a
 * fixed, ordered sequence of StgEvent records. Each record names a monster kind, four-slot spawn
 * counts and health multipliers, a spawn delay, a spawn point and wait settings. Every member is
 * static, so the class serves as a shared table rather than being instantiated, and Init must run
 * before BG or EventList hold this stage's content. The sequence runs from ghost waves through
 * goblin waves at the balloon point, a music fade, a dragon, a boss-music ghost wave and mixed
 * late waves, and ends with a CK_NOP entry. MapObjArray, Wall and WallType are fixed initial
 * values that Init never touches.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
 
 namespace LanveNo.Stage
{
    /// <summary>
    /// The class is not static, but every member is, so all state lives in one copy shared by
    /// whatever reads it.
    /// </summary>
    class Stage07
    {
        /// <summary>
        /// Stays null until Init assigns it, so drawing before Init has nothing to show.
        /// </summary>
        public static Texture2D BG;
        //描画前処理
        public static void Init(Main main)
        {
            //背景の読み込み
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG07");

            //イベントリストの初期化
            EventList = new List<StgEvent>();
            // One variable is reused for every event, but a fresh StgEvent is created before each
            // block; reusing the old instance would make every list entry the same object.
            StgEvent WkSTGEvent = new StgEvent();

            ///ステージイベント登録
            WkSTGEvent.WaitTimer = 10;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST_SPECTER;
            // The counts are not in rising order: the second slot spawns six specters while the
            // fourth spawns two.
            WkSTGEvent.SpawnCount = new int[]{3,6, 4, 2};
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            WkSTGEvent.SpawnDelay = 5;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);

            // The only fully annotated block; its comments give the meaning of each field used by
            // the blocks after it.
            WkSTGEvent = new StgEvent();
            //次のスポーンまでの待機時間
            WkSTGEvent.WaitTimer = 20;
            //スポーンさせるモンスター
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST_LYCH; ;
            //プレイヤー人数<->スポーンさせる数
            WkSTGEvent.SpawnCount = new int[] {  1, 1, 1, 1 };
            //プレイヤー人数<->HP倍率
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 2.0f, 2.0f };
            //複数体スポーンした時の出現間隔（フレーム）
            WkSTGEvent.SpawnDelay = 5;
            //スポーン位置
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            //同時存在数（-1で全滅まで待つ）
            WkSTGEvent.WaitMonsterCount = -1;
            //リストにイベント登録
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 20;
            // With SpawnDelay 5 and six ghosts in the last two slots, five gaps of 5 frames spread
            // the group over 25 frames.
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST; 
            WkSTGEvent.SpawnCount = new int[]{1, 3, 6, 6}; 

            WkSTGEvent.MultiplayIncreaseValue = new float[]{1.0f, 1.5f, 2.0f, 2.5f};
            WkSTGEvent.SpawnDelay = 5;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            // Together with the next block, it splits the knight wave by slot: the third slot gets
            // one ENE_DARK_KNIGHT, the fourth one ENE_DARK_KNIGHT_BLOOD, and the first two slots
            // get neither.
            WkSTGEvent.WaitTimer = 600;
            // Four assignments are written on one line here; they are the same fields set one per
            // line in the other blocks.
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT; WkSTGEvent.SpawnCount = new int[] { 0, 0, 1, 0 }; WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 2.0f, 2.0f }; WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 600;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD; 
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 0, 1 }; WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 2.0f, 2.0f }; WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);


            WkSTGEvent = new StgEvent();
            // Uses the shortest non-zero wait in the list and a WaitMonsterCount of 1 instead of
            // -1, the only event set that way.
            WkSTGEvent.WaitTimer = 1;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_BALLOON;
            // One balloon goblin in every slot at a flat 1.0 multiplier, so this spawn does not
            // scale with player count.
            WkSTGEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };
            WkSTGEvent.SpawnDelay = 1;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = 1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 60;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
            WkSTGEvent.SpawnCount = new int[] { 3, 3, 3, 3 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 20;
            // The events from here through the one that sets GOB_BALLOON_GetOut all spawn at
            // GOB_BALLOON, and all come after the ENE_GOBLIN_BALLOON event above, so that order
            // must be kept when events are moved.
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 40;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
            WkSTGEvent.SpawnCount = new int[] { 3, 3, 3, 3 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 20;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);


            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 40;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Six goblins with a 20-frame delay take five gaps, so the group spreads over 100
            // frames.
            WkSTGEvent.SpawnCount = new int[] { 6, 6, 6, 6 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 20;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 20;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR;
            // The first slot spawns no minotaur, so its 1.0 multiplier has no effect; the third
            // slot spawns two at 2.5.
            WkSTGEvent.SpawnCount = new int[] { 0, 1, 2, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 2.0f, 2.5f, 2.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 20;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
            // Only the fourth slot spawns this dark minotaur, alongside the single minotaur the
            // previous event gives that slot.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 0, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 80;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // The largest wave: at 40 goblins with SpawnDelay 5, thirty-nine gaps of 5 frames
            // spread the spawns over 195 frames.
            WkSTGEvent.SpawnCount = new int[] { 30, 40, 40, 40 }; // 数増量
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.2f, 1.5f, 1.5f };
            WkSTGEvent.SpawnDelay = 5;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);


            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 80;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF; 
            WkSTGEvent.SpawnCount = new int[] { 3, 4, 5, 6 };  // 人数倍率増量
            // Both arrays rise with every slot, reaching six goblins at triple health in the
            // fourth.
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };  // 人数倍率増量
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.GOB_BALLOON;
            // 風船ゴブリンを退場させる
            WkSTGEvent.GOB_BALLOON_GetOut = true;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);

            ///ステージイベント登録
            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 0;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
            // Zero in every slot means no goblin spawns, so this entry only carries the music
            // fade-out and a WaitMonsterCount of 0.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            WkSTGEvent.SpawnDelay = 5;
            WkSTGEvent.WaitMonsterCount = 0;
            WkSTGEvent.BGM_isFadeOut = true;
            // Paired with BGM_isFadeOut above; the fade length is given as a float.
            WkSTGEvent.BGM_FadeOutTime = 1.0f;

            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 60;                                  //次のスポーンまでの待機時間
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_DRAGON_BLK;         //スポーンさせるモンスター
            WkSTGEvent.SpawnCount = new int[] {  1, 1, 1, 1 };        //プレイヤー人数<->スポーンさせる数
            // Every slot spawns one dragon at 1.0, so its health is the same for any number of
            // players.
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f };  //プレイヤー人数<->HP倍率
            WkSTGEvent.SpawnDelay = 0;                                  //複数体スポーンした時の出現間隔（フレーム）
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;  //スポーン位置
            WkSTGEvent.WaitMonsterCount = -1;                           //同時存在数（-1で全滅まで待つ）
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 100;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.WaitMonsterCount = -1;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            // The music change rides on this ghost event, so the track switches after the fade-out
            // entry and the dragon event.
            WkSTGEvent.BGM_isChangeBGM = true;
            // The new track is taken from SoundManager.BGMList, so the chosen value must exist in
            // that enum.
            WkSTGEvent.BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 300;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            // Only the second slot is non-zero, so this event and the two identical ones after it
            // spawn a single ghost at 2.0 health in that slot and nothing in the others.
            WkSTGEvent.SpawnCount = new int[] { 0, 1, 0, 0 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 2.0f, 3.0f, 4.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);


            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 300;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 0, 1, 0, 0 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 2.0f, 3.0f, 4.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);


            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 300;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 0, 1, 0, 0 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 2.0f, 3.0f, 4.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 400;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            // Four ghosts in the third slot and five in the fourth, nothing in the first two; the
            // same block repeats three more times below with only a shorter WaitTimer.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 4, 5 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            WkSTGEvent.SpawnDelay = 10;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 100;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT;
            // A knight for the third and fourth slots, placed between the repeated ghost waves.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 1, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 200;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 4, 5 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            WkSTGEvent.SpawnDelay = 10;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 200;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 4, 5 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            WkSTGEvent.SpawnDelay = 10;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 200;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST;
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 4, 5 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f };
            WkSTGEvent.SpawnDelay = 10;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);




            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 200;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_GHOST_LYCH;
            // Only the fourth slot gets this ENE_GHOST_LYCH, at double health.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 0, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 10;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 600;
            WkSTGEvent.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
            // Like the ENE_DARK_KNIGHT_BLOOD event earlier, it spawns only in the fourth slot, but
            // here no ENE_DARK_KNIGHT event for the third slot precedes it.
            WkSTGEvent.SpawnCount = new int[] { 0, 0, 0, 1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 2.0f, 2.0f };
            WkSTGEvent.SpawnDelay = 0;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = -1;
            EventList.Add(WkSTGEvent);



            WkSTGEvent = new StgEvent();
            WkSTGEvent.WaitTimer = 60;
            // Closes the list with CK_NOP rather than a monster kind.
            WkSTGEvent.kind = Main.CHAR_KIND.CK_NOP;
            // Uses -1 in every count slot and, below, in SpawnDelay, where every other entry uses
            // zero or a positive value.
            WkSTGEvent.SpawnCount = new int[] { -1, -1, -1, -1 };
            WkSTGEvent.MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f };
            WkSTGEvent.SpawnDelay = -1;
            WkSTGEvent.point = GameManager.MonsterSpawnPoint.RANDOM;
            WkSTGEvent.WaitMonsterCount = 0;
            EventList.Add(WkSTGEvent);
        }

        #region マップデータ
        /// <summary>
        /// Stored as one flat array with no row length recorded in this class, so inserting or
        /// removing a value shifts every later cell.
        /// </summary>
        public static int[] MapObjArray =
        { -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -1, -1, -1,  1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9,  1, 99, -1, -1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1,  1, -1, -1, 82, -1,  1, -9, -9, -9, -9, -9, -9, -1, -1,  1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,  1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1,  1, -1, -9, -1, -1,  1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1,  1, -1, -1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1,  1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -1, -1, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,  1, -9, -9, -9, -9, -9, -9,  1, 99, -1, -1, -1, -1,  1, -1, -1, -1, -1, -1, -1, 99, -1, -9, -9, -9, -9, -9, -9, -1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -1,  1, -1, -1, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9 };
        #endregion
        #region イベントリスト
        /// <summary>
        /// Starts as an empty list; Init replaces it with the filled one, so code that reads it
        /// before Init sees no events.
        /// </summary>
        public static List<StgEvent> EventList = new List<StgEvent>();
        #endregion
        #region ステージイベント用
        /// <summary> 現在のモンスター数 </summary>
        public static int MonsterCount = 0;
        #endregion
        /// <summary> 壁の種類 </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        /// <summary>
        /// Like Wall, this is set by its initializer only and is not changed by Init.
        /// </summary>
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;



    }
}
