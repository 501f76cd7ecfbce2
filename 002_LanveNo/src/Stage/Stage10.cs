/*
 * Defines one stage as static data: a collision map array, a background texture, wall settings and
 * an ordered list of StgEvent entries. Init loads the background through the game's content
 * manager, then rebuilds EventList from scratch, appending the waves in a fixed order. Each event
 * pairs a monster kind with four-entry spawn-count and multiplier arrays, a wait timer, a spawn
 * delay and a monster-count setting. Some events also carry music fade-out or track-change flags.
 * The class only holds and builds this data and never reads the events back itself.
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

namespace LanveNo
{
    namespace Stage
    {
        /// <summary>
        /// Holds only static members, so the stage's data is shared across the whole process.
        /// </summary>
        class Stage10
        {

            /// <summary>
            /// Assigned only by Init, so it stays null until Init has run.
            /// </summary>
            public static Texture2D BG;

            //マップ　ステージ上の当たり判定を格納
            public static int[] MapObjArray = new int[]{

                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,99,12,-1,-1,-1,-1,8,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,-1,2,2,2,72,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,5,-1,-1,-1,5,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,8,-1,-1,-1,2,-1,82,-9,-1,2,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,5,-1,-1,-1,2,-1,-1,-1,99,14,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,-1,2,2,5,72,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,
                -9,-9,-9,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-1,-9,-9,-9,

                -9,-9,-9,-1,-1,-1,13,-1,8,-1,-1,-1,-1,12,-1,-1,-1,-1,-9,-9,-9,
                
                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,
                -9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9,-9
            };

            /// <summary>
            /// Init replaces this list instead of clearing it, so a second Init starts with no
            /// events from an earlier run. Any reference taken to the old list keeps the old
            /// entries. Before Init it is the empty list from this initializer.
            /// </summary>
            static public List<StgEvent> EventList = new List<StgEvent>();

            /// <summary>
            /// Starts at zero and Init never touches it, so a value left from earlier play survives
            /// a re-Init.
            /// </summary>
            public static int MonsterCount = 0;

            /// <summary>
            /// Like MonsterCount, these keep whatever values they hold when Init runs again; only
            /// their initial values are set here.
            /// </summary>
            public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
            public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;


            /// <summary>
            /// main.objContent must be ready, since loading the background is the first step; XNA's
            /// ContentManager caches assets by name, so repeated calls return the same texture.
            /// Each wave is then built in its own brace-scoped block, which lets every block reuse
            /// the name obj.
            /// </summary>
            public static void Init( Main main)
            {
                BG = main.objContent.Load<Texture2D>("Content/Stage/STG10");

                EventList = new List<StgEvent>();

                //ダークセンチピード
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_CENTIPEDE_DARK;
                    // Only the fourth entry is nonzero, so this centipede appears in just one of
                    // the four cases, as a single monster.
                    obj.SpawnCount = new int[4] { 0, 0, 0, 1 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
                    obj.SpawnDelay = 0;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }

                //ダークナイト
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_BLOOD;
                    // Counts and multipliers line up by index: entry 0 asks for 2 knights with
                    // 1.0, and entry 3 asks for 4 with 1.5.
                    obj.SpawnCount = new int[4] { 2, 3, 3, 4 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.25f, 1.5f };
                    obj.SpawnDelay = 10;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD;
                    obj.SpawnCount = new int[4] { 1, 2, 2, 2 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.5f, 1.5f };
                    obj.SpawnDelay = 10;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//ダークナイト

                //サキュバス3～5匹
                {
                    var obj = new StgEvent();
                    // One of three succubus waves, and these are the only events with a WaitTimer
                    // of 600; every other event waits 0, 20, 60 or 100.
                    obj.WaitTimer = 600;
                    obj.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
                    obj.SpawnCount = new int[4] { 3, 4, 5, 5 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.3f, 1.6f, 2.0f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//サキュバス3～5匹

                //サキュバスクイーン
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
                    obj.SpawnCount = new int[4] { 0, 0, 0, 1 };
                    // The first multiplier is 0.0 where the count is also 0, so no monster is
                    // paired with it; the later queen event uses 1.0 there.
                    obj.MultiplayIncreaseValue = new float[4] { 0.0f, 1.0f, 1.0f, 2.0f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//サキュバスクイーン

                //デーモンロード4体
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
                    obj.SpawnCount = new int[4] { 1, 1, 1, 1 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
                    obj.SpawnDelay = 0;
                    // The only positive WaitMonsterCount in the list; all other events use -1 or
                    // 0. This single lord comes in every case, and the next event adds 0 to 3 more
                    // after a WaitTimer of 60, for 1 to 4 lords in total.
                    obj.WaitMonsterCount = 4;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 60;
                    obj.kind = Main.CHAR_KIND.ENE_DAEMON_LORD;
                    obj.SpawnCount = new int[4] { 0, 1, 2, 3 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.5f };
                    // SpawnDelay 30 is the largest delay in the list.
                    obj.SpawnDelay = 30;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//デーモンロード4体

                //デーモン・ヘル2～4
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 20;
                    obj.kind = Main.CHAR_KIND.ENE_DAEMON_HELL;
                    obj.SpawnCount = new int[4] { 2, 3, 4, 4 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.2f, 1.3f, 1.5f };
                    obj.SpawnDelay = 20;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//デーモン・ヘル2～4

                //サキュバス2～4体
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 600;
                    obj.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
                    obj.SpawnCount = new int[4] { 2, 3, 4, 4 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.15f, 1.3f, 1.5f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//サキュバス2～4体

                //ダークナイト
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_DARK_KNIGHT_GOLD;
                    // The first two entries are zero, so this gold knight is requested only in the
                    // last two cases.
                    obj.SpawnCount = new int[4] { 0, 0, 1, 1 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.5f, 1.5f };
                    obj.SpawnDelay = 10;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//ダークナイト

                //サキュバスクイーン
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
                    obj.SpawnCount = new int[4] { 0, 0, 0, 1 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//サキュバスクイーン

                //BGMフェードアウト
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.ENE_GOBLIN;
                    // All four counts are zero, so no goblin is requested in any case. What this
                    // entry adds is the fade-out flags and a WaitMonsterCount of 0.
                    obj.SpawnCount = new int[4] { 0, 0, 0, 0 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = 0;
                    // BGM_FadeOutTime is set only here, and only together with BGM_isFadeOut.
                    obj.BGM_isFadeOut = true;
                    obj.BGM_FadeOutTime = 1.0f;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//BGMフェードアウト

                //マスターゴブリン
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 100;
                    obj.kind = Main.CHAR_KIND.ENE_MASTER_GOBLIN;
                    obj.SpawnCount = new int[4] { 1, 1, 1, 1 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.0f, 1.0f, 1.0f };
                    obj.SpawnDelay = 0;
                    obj.WaitMonsterCount = -1;
                    // The track change sits on the same event that spawns the boss, placed
                    // directly after the fade-out event, so the new music is paired with the
                    // master goblin's spawn.
                    obj.BGM_isChangeBGM = true;
                    obj.BGM_NewBGM = SoundManager.BGMList.BGM08_LastBoss;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//マスターゴブリン

                //サキュバス0～4体
                {
                    var obj = new StgEvent();
                    obj.WaitTimer = 600;
                    obj.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
                    // Entry 0 is zero, so this last succubus wave is empty in the first case and
                    // grows to 4 in the last.
                    obj.SpawnCount = new int[4] { 0, 2, 3, 4 };
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.25f, 1.35f, 1.5f };
                    obj.SpawnDelay = 5;
                    obj.WaitMonsterCount = -1;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);
                }//サキュバス0～4体

                {
                    // Added last, after every wave. It is the only entry with the CK_NOP kind, -1
                    // counts and a -1 SpawnDelay. An event added below this block would land after
                    // it in the list.
                    var obj = new StgEvent();
                    obj.WaitTimer = 0;
                    obj.kind = Main.CHAR_KIND.CK_NOP;
                    obj.SpawnCount = new int[4] { -1, -1, -1, -1 };
                    // These multipliers climb to 3.0, higher than any wave's, even though every
                    // count here is -1.
                    obj.MultiplayIncreaseValue = new float[4] { 1.0f, 1.5f, 2.0f, 3.0f };
                    obj.SpawnDelay = -1;
                    obj.WaitMonsterCount = 0;
                    obj.point = GameManager.MonsterSpawnPoint.RANDOM;
                    EventList.Add(obj);

                }//ステージクリア
            }
            
            /// <summary>
            /// Empty because every member is static; Init is static too, so it needs no instance
            /// and an instance holds no stage data.
            /// </summary>
            public Stage10() {}

        }
    }
}
