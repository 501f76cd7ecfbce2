/*
 * Fills the static level data for one stage: a background texture, a flat map-object array, wall
 * settings, and an ordered list of StgEvent spawn entries. Only Init does any work. It loads the
 * texture through main.objContent and then rebuilds EventList from scratch, appending each event
 * in the order it should occur. Every member is static, so one copy is shared by every caller. BG
 * is null and EventList is empty until Init has run.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using SpxSprite;

namespace LanveNo.Stage
{
  /// <summary>
  /// Holds only static members and has no instance state. Init is the only method and writes BG and
  /// EventList; MonsterCount, Wall, WallType and MapObjArray are never changed here.
  /// </summary>
  class Stage08
  {
    /// <summary>
    /// Assigned by Init from the content path; stays null until Init has been called at least once.
    /// </summary>
    public static Texture2D BG;

    // マップオブジェクト
    public static int[] MapObjArray = {

       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,

       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, 99,  2, -1, -1, -1, -1, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1,  2,  1,  1, -1,  2,  1,  1,  2, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1,  2, -1, 84, -1, -1, -1, -1, -1, -1,  5, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1,  2, -1, -1,  3, -1, -9, -1, -1, -1, -1, -1,  2, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1,  5, -1,  2, -1, -1, -1, -1, -1, -1,  2, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1,  2,  2, -1,  1,  2, -1,  5,  1, -1,  2, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1,  2, -1, -1,  2, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, 99, -1, -1, -1, -1, -1, -1, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,

       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
       -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,

    };


    // 出現するキャラクターと数
    public static List<StgEvent> EventList = new List<StgEvent>();

    // モンスターカウンター
    public static int MonsterCount = 0;


    // 壁の種類
    public static LanveNo.System.GameManager.STG_Wall Wall = LanveNo.System.GameManager.STG_Wall.UP_BTM;

    // 壁の種別
    public static LanveNo.System.GameManager.STG_Wall_Type WallType = LanveNo.System.GameManager.STG_Wall_Type.ROCK;

    // 初期化処理
    public static void Init(Main main)
    {
      // BG画像読み込み
      BG = main.objContent.Load<Texture2D>("Content/Stage/STG08");

      // EventList is already created at declaration, so it is replaced here rather than appended
      // to. Without this, a second call to Init would add a second full copy of every event after
      // the first.
      EventList = new List<StgEvent>();

      // 000 ゴブリンチェーソー
      StgEvent stgEvent = new StgEvent();
      // Written as 6 * 1, which evaluates to 6. The other events give WaitTimer as plain literals,
      // ranging from 0 up to 620.
      stgEvent.WaitTimer = (6 * 1);
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_CF;
      // Every SpawnCount and MultiplayIncreaseValue array in this method has exactly four entries,
      // and the two arrays in an event are always the same length.
      stgEvent.SpawnCount = new int[] { 2, 4, 6, 8 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.3f };
      stgEvent.SpawnDelay = (5);
      // Every event uses -1 here except two: the BGM fade-out event and the final stage-clear
      // event, which set WaitMonsterCount to 0.
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴブリン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (0);
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      // Not monotonic: the counts go 10, 14, 12, 10 while the multiplier keeps rising. Later
      // entries therefore trade fewer goblins for a larger MultiplayIncreaseValue.
      stgEvent.SpawnCount = new int[] { 10, 14, 12, 10 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.3f, 1.75f, 2f };
      stgEvent.SpawnDelay = (10);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴブリンドリンカー
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
      stgEvent.SpawnCount = new int[] { 2, 4, 5, 6 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2.0f, 2.5f };
      stgEvent.SpawnDelay = (20);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ミノタウロス
      stgEvent = new StgEvent();
      // A single Minotaur for every entry, with only the multiplier changing (1f up to 3f).
      stgEvent.WaitTimer = 10;
      stgEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR;
      stgEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 2f, 2.5f, 3f };
      stgEvent.SpawnDelay = (5);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴースト
      stgEvent = new StgEvent();
      // At 400, this is the second-largest WaitTimer in the list; only the later Minotaur event at
      // 620 is higher.
      stgEvent.WaitTimer = (400);
      stgEvent.kind = Main.CHAR_KIND.ENE_GHOST;
      stgEvent.SpawnCount = new int[] { 1, 4, 6, 6 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
      stgEvent.SpawnDelay = (30);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 サキュバス
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (20);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
      stgEvent.SpawnCount = new int[] { 3, 5, 5, 5 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
      stgEvent.SpawnDelay = (50);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);


      // 000 サキュバス強
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (50);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
      // The first two entries are 0, so this stronger Succubus event adds nothing for them and
      // only spawns for the third and fourth entries (3 and 5).
      stgEvent.SpawnCount = new int[] { 0, 0, 3, 5 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
      stgEvent.SpawnDelay = (50);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);





      // 000 ゴブリン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      // This event is paired with the goblin event that follows. Their counts add up to 10, 16, 16
      // and 16 across the four entries (8+2, 12+4, 8+8, 4+12), so the total levels off while the
      // split moves toward the later, slower event.
      stgEvent.SpawnCount = new int[] { 8, 12, 8, 4 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
      stgEvent.SpawnDelay = (10);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);




      // 000 ゴブリン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 20;
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      stgEvent.SpawnCount = new int[] { 2, 4, 8, 12 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2.5f };
      // SpawnDelay 80 is the largest delay in the list, so this goblin batch is spread out more
      // than the others.
      stgEvent.SpawnDelay = (80);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴブリンドリンカー
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
      stgEvent.SpawnCount = new int[] { 2, 4, 4, 6 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2.0f, 2.5f };
      stgEvent.SpawnDelay = (20);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);




      // 000 ミノタウロス闇
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
      stgEvent.SpawnCount = new int[] { 1, 2, 2, 2 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
      stgEvent.SpawnDelay = (30);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴブリン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (0);
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      // All four counts are 0, so this entry spawns no goblins. It only carries the
      // WaitMonsterCount of 0 and the BGM fade-out settings below.
      stgEvent.SpawnCount = new int[] { 0, 0, 0, 0 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
      stgEvent.SpawnDelay = (10);
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      // Set after point here, unlike most events. The order in which fields are assigned does not
      // matter, because the event is only added to the list afterwards.
      stgEvent.WaitMonsterCount = 0;
 
      /* BGM変更指定 */
      stgEvent.BGM_isFadeOut = true;                  // BGMフェードアウト
      // Fade length passed as a float; this event sets only the fade fields and leaves the BGM
      // change to the next event.
      stgEvent.BGM_FadeOutTime = 1.0f;                // フェードアウト時間
      EventList.Add(stgEvent);


      // 000 ゴブリン
      stgEvent = new StgEvent();
      // This goblin event follows the fade-out entry and waits 60 before it spawns one goblin and
      // switches to the boss BGM. The music change is therefore split across two consecutive
      // entries.
      stgEvent.WaitTimer = (60);
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      stgEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
      stgEvent.SpawnDelay = (0);
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      stgEvent.WaitMonsterCount = -1;

      /* BGM変更指定 */
      stgEvent.BGM_isChangeBGM = true;                                      // BGMを変更する
      // The only BGM change in the list. It is set on an ordinary one-goblin event instead of a
      // dedicated entry.
      stgEvent.BGM_NewBGM = LanveNo.System.SoundManager.BGMList.BGM05_Boss1;   // サキュバスボス戦BGM
      EventList.Add(stgEvent);




      // 000 ゴブリン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN;
      // At 14, 18, 16 and 14, this is the largest single batch in the list.
      stgEvent.SpawnCount = new int[] { 14, 18, 16, 14 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
      stgEvent.SpawnDelay = (10);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ゴブリンドリンカー
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (30);
      stgEvent.kind = Main.CHAR_KIND.ENE_GOBLIN_GD;
      // The first entry is 0, so only the second to fourth entries get the Goblin GD batch here.
      stgEvent.SpawnCount = new int[] { 0, 3, 4, 5 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2.0f, 2.5f };
      stgEvent.SpawnDelay = (10);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);




      // 100 サキュバスクイーン（細）
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (100);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
      // This event and the next are complementary. Here only the fourth entry spawns a queen, with
      // multiplier 3f; the next event spawns one for the first three entries, with multiplier 1f.
      // Together they produce exactly one queen for every entry.
      stgEvent.SpawnCount = new int[] { 0, 0, 0, 1 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
      stgEvent.SpawnDelay = (0);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 100 サキュバスクイーン
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (100);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS_QUEEN;
      // The fourth entry is 0 because the preceding event already covers it. Changing one of these
      // two arrays without the other would give two queens or none.
      stgEvent.SpawnCount = new int[] { 1, 1, 1, 0 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
      stgEvent.SpawnDelay = (0);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);




      // 000 サキュバスリリム
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (10);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS_LILITH;
      // The counts fall to 0 at the fourth entry (2, 4, 2, 0), which is the only entry where the
      // preceding queen event uses the 3f multiplier.
      stgEvent.SpawnCount = new int[] { 2, 4, 2, 0 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.2f, 1.3f, 1.5f  };
      stgEvent.SpawnDelay = (0);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 サキュバス
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (10);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS;
      stgEvent.SpawnCount = new int[] { 2, 4, 6, 6 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.25f, 1.4f, 1.5f };
      stgEvent.SpawnDelay = (0);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);


      // 000 サキュバス強
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (10);
      stgEvent.kind = Main.CHAR_KIND.ENE_SUCCUBUS_BLOOD;
      stgEvent.SpawnCount = new int[] { 2, 4, 6, 8 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 2f };
      stgEvent.SpawnDelay = (0);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 000 ミノタウロス
      stgEvent = new StgEvent();
      // The largest WaitTimer in the list. It is followed immediately by the dark Minotaur event,
      // which has WaitTimer 0.
      stgEvent.WaitTimer = (620);
      stgEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR;
      stgEvent.SpawnCount = new int[] { 1, 1, 1, 1 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 2f, 2f, 3f };
      stgEvent.SpawnDelay = (5);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);

      // 000 ミノタウロス闇
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = 0;
      stgEvent.kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK;
      stgEvent.SpawnCount = new int[] { 1, 2, 2, 2 };
      // Same counts as the earlier dark Minotaur event (1, 2, 2, 2), but the last multiplier is 3f
      // here instead of 2f.
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1.5f, 2f, 3f };
      stgEvent.SpawnDelay = (5);
      stgEvent.WaitMonsterCount = -1;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);



      // 900 ステージクリア
      stgEvent = new StgEvent();
      stgEvent.WaitTimer = (0);
      // The final entry. Its kind is CK_NOP, and both SpawnCount and SpawnDelay are -1, the only
      // negative counts and delay in the list. Any event added after it would come after it in
      // list order.
      stgEvent.kind = Main.CHAR_KIND.CK_NOP;
      stgEvent.SpawnCount = new int[] { -1, -1, -1, -1 };
      stgEvent.MultiplayIncreaseValue = new float[] { 1f, 1f, 1f, 1f };
      stgEvent.SpawnDelay = (-1);
      // Uses the same WaitMonsterCount of 0 as the fade-out event, making it one of only two
      // entries that differ from -1.
      stgEvent.WaitMonsterCount = 0;
      stgEvent.point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM;
      EventList.Add(stgEvent);
    }


  }


}
