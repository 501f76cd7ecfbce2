/*
 * Static level data for one stage: a background texture, a flat tile grid, wall settings, a
 * monster counter and an ordered list of spawn events, all kept in static fields so one copy is
 * shared by the whole process. Init must run before BG is read, because it loads the texture
 * through the content manager held by the Main object passed in. Init replaces EventList with a
 * new list rather than clearing it, so calling Init again rebuilds the waves from scratch instead
 * of appending a second copy. Events are added in the order they should occur, and the last one,
 * with CK_NOP and -1 counts and delay, closes the list.
 */
using System.Collections.Generic;
using LanveNo;
using LanveNo.System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SpxSprite;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so nothing needs an instance. MapObjArray holds 336 values read as
    /// 16 rows of 21 columns. For example, the fourth row starts at index 3 * 21 = 63. The outer
    /// three rows and columns on every side are -9, and other values appear only inside that frame.
    /// EventList starts as an empty list, so reading it before Init gives no events instead of a
    /// null reference. Inside Init, every event fills each per-difficulty array with exactly four
    /// entries. Some events have all-zero SpawnCount and differ only in their wait settings, so
    /// removing or reordering them shifts the timing of every later event.
    /// </summary>
    class Stage03
    {
        //背景画像バッファ
        public static Texture2D BG;

        //マップ情報配列
        public static int[] MapObjArray =
        {
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,10,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,10,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,10,2,5,2,99,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,2,-1,72,-1,2,-1,-1,-1,10,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,5,-1,-9,72,5,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,2,-1,-1,-1,2,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,10,-1,-1,-1,-1,99,2,4,2,10,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,10,-1,-1,-1,-1,-1,-1,-1,-1,-1,10,-1,-1,-9,-9,-9,
           -9,-9,-9,-1,-1,-1,-1,-1,-1,10,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
           -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9
        };

        //ステージイベント配列
        public static List<StgEvent> EventList = new List<StgEvent>();

        //モンスターカウント
        public static int MonsterCount = 0;

        //ステージ壁[上下]
        public static GameManager.STG_Wall  Wall = GameManager.STG_Wall.UP_BTM;
        /// <summary>
        /// Wall, WallType and MonsterCount get their values only here at type initialisation, and
        /// Init never assigns them. Any change made elsewhere therefore stays in place across later
        /// Init calls.
        /// </summary>
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;

        //初期化処理
        public static void Init(Main main)
        {
            //背景画像
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG03");

            //イベント情報初期化
            EventList = new List<StgEvent>();

            //デイリー周回ボーナス
            //解放時　265m
            StgEvent EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_GOBLIN_GD,
                SpawnCount = new int[] { 2, 4, 6, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.5f, 2.0f },
                SpawnDelay = 5,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //デイリー周回ボーナス地上ゴブリン
            //解放時 485m
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_GOBLIN,
                SpawnCount = new int[] { 12, 16, 12, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //デイリー周回ボーナス地上ゴブリン(カタフラクト)
            //解放時 495m
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_GOBLIN_CF,
                SpawnCount = new int[] { 1, 1, 2, 3 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f },
                SpawnDelay = 20,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビ出現
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 0,0,0,0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f },
                SpawnDelay = 0,
                WaitMonsterCount = 4,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビの強化
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 10, 12, 15, 18 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.7f, 2.0f },
                SpawnDelay = 20,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //スペクター出現(空中)
            EvStep = new StgEvent()
            {
                WaitTimer = 400,
                kind = Main.CHAR_KIND.ENE_GHOST_SPECTER,
                SpawnCount = new int[] { 2, 4, 0, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM,
            }; EventList.Add(EvStep);

            //スペクター出現追加(空中)
            EvStep = new StgEvent()
            {
                WaitTimer = 400,
                kind = Main.CHAR_KIND.ENE_GHOST_SPECTER,
                SpawnCount = new int[] { 0, 0, 3, 2 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM,
            }; EventList.Add(EvStep);

            //ゴースト出現(空中)
            EvStep = new StgEvent()
            {
                WaitTimer = 60,
                kind = Main.CHAR_KIND.ENE_GHOST,
                SpawnCount = new int[] { 0, 0, 2, 4 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM,
            }; EventList.Add(EvStep);

            //ユニークステージ「外地獄」ボーナス条件
            //解放時　730m
            //ゾンビ
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 0, 0, 0, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f },
                SpawnDelay = 00,
                WaitMonsterCount = 0,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビ男性
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 14, 18, 6, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.4f, 1.5f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //上級ゾンビ追加
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 00, 00, 6, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.4f, 1.5f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビグール(ゾンビ女性)
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL,
                SpawnCount = new int[] { 4, 8, 6, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.7f, 2.0f },
                SpawnDelay = 20,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //上級ゾンビ(ゾンビ女性)追加
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL,
                SpawnCount = new int[] { 0, 0, 6, 16 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.3f, 1.7f, 2.0f },
                SpawnDelay = 8,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //スペクター
            EvStep = new StgEvent()
            {
                WaitTimer = 10,
                kind = Main.CHAR_KIND.ENE_GHOST_SPECTER,
                SpawnCount = new int[] { 2, 4, 3, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f },
                SpawnDelay = 80,
                WaitMonsterCount = 20,
                point = GameManager.MonsterSpawnPoint.RANDOM,
            }; EventList.Add(EvStep);

            //スペクター活性化
            EvStep = new StgEvent()
            {
                WaitTimer = 10,
                kind = Main.CHAR_KIND.ENE_GHOST_SPECTER,
                SpawnCount = new int[] { 0, 0, 3, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.0f, 1.0f },
                SpawnDelay = 20,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM,
            }; EventList.Add(EvStep);

            //ゴブリンシュバル
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_GOBLIN,
                SpawnCount = new int[] { 0, 0, 0, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f },
                SpawnDelay = 00,
                WaitMonsterCount = 0,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゴブリンシュバル2体目
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_GOBLIN,
                SpawnCount = new int[] { 0, 0, 0, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f },
                SpawnDelay = 5,
                WaitMonsterCount = -1,
                BGM_isFadeOut = true,
                BGM_FadeOutTime = 1.0f,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビ　むちゃくちゃ出現　＆　BOSSゴブリンシュバル戦BGM
            EvStep = new StgEvent()
            {
                WaitTimer = 60,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 1, 1, 1, 1 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM,
                BGM_isChangeBGM = true,
                BGM_NewBGM = SoundManager.BGMList.BGM05_Boss1,
            }; EventList.Add(EvStep);

            //ゾンビ増殖
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 14, 18, 20, 20 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ダークナイト
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_DARK_KNIGHT,
                SpawnCount = new int[] { 2, 3, 2, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.5f, 2.0f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ダークナイトブラッド
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD,
                SpawnCount = new int[] { 0, 0, 1, 2 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.5f, 2.0f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ダークネスデーモン
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_DAEMON_HELL,
                SpawnCount = new int[] { 0, 0, 0, 2 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.5f, 2.0f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //スペクター
            EvStep = new StgEvent()
            {
                WaitTimer = 60,
                kind = Main.CHAR_KIND.ENE_GHOST_SPECTER,
                SpawnCount = new int[] { 5, 6, 4, 2 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.0f },
                SpawnDelay = 5,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゴースト
            EvStep = new StgEvent()
            {
                WaitTimer = 60,
                kind = Main.CHAR_KIND.ENE_GHOST,
                SpawnCount = new int[] { 0, 2, 4, 6 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.0f, 1.5f, 2.0f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゴーストリッチ
            EvStep = new StgEvent()
            {
                WaitTimer = 60,
                kind = Main.CHAR_KIND.ENE_GHOST_LYCH,
                SpawnCount = new int[] { 0, 0, 0, 1 },
                MultiplayIncreaseValue = new float[] { 0.0f, 1.0f, 1.0f, 1.0f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビ　むちゃくちゃ出現
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 14, 18, 14, 10 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.2f, 1.4f, 1.6f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビグール(ゾンビ女性)
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL,
                SpawnCount = new int[] { 4, 8, 6, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //上級ゾンビ(ゾンビ女性)追加
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE_GOUL,
                SpawnCount = new int[] { 0, 0, 6, 8 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //ゾンビ男性
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 6, 8, 6, 0 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 30,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //上級ゾンビ追加
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.ENE_ZOMBIE,
                SpawnCount = new int[] { 00, 00, 6, 16 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 2.5f },
                SpawnDelay = 10,
                WaitMonsterCount = -1,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);

            //終端データ
            EvStep = new StgEvent()
            {
                WaitTimer = 00,
                kind = Main.CHAR_KIND.CK_NOP,
                SpawnCount = new int[] { -1, -1, -1, -1 },
                MultiplayIncreaseValue = new float[] { 1.0f, 1.5f, 2.0f, 3.0f },
                SpawnDelay = -1,
                WaitMonsterCount = 0,
                point = GameManager.MonsterSpawnPoint.RANDOM
            }; EventList.Add(EvStep);
        }
    }
}
