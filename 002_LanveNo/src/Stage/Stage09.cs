/*
 * Holds the static data for one stage: a background texture, a flat array of tile codes, the spawn
 * script and the wall settings. Init must run before EventList or BG are read, because until then
 * BG is null and EventList is the empty list from its field initializer. Each StgEvent pairs
 * per-difficulty spawn counts with per-difficulty health multipliers and is gated by a timer
 * value, a remaining-monster count, or both. Some events spawn nothing and only fade or switch the
 * music. The script ends with a CK_NOP event that waits for zero monsters.
 */
using System.Collections.Generic;
using SpxSprite;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so one shared copy of the stage data exists. MapObjArray holds 39
    /// rows of ten codes, 390 entries in all, and -9 fills every row outside the playable band.
    /// Only the middle rows mix -1 (nothing placed), 15 (open passage), wall codes, 12 (rock), 13
    /// (bone) and 99 (pit). Values 72 and 82 also appear in those rows but are not in the legend,
    /// so check how the map reader handles them before reusing them.
    /// </summary>
    class Stage09
    {
        /// <summary>
        /// Stays null until Init loads it. Anything that draws it before Init will get a null
        /// texture.
        /// </summary>
        public static Texture2D BG;

        // マップオブジェクトの設定
        // -9：デフォルト 
        // -1：何もオブジェ置かれていない
        // 15：何も無い通路
        //  1：黒曜石の壁枠１
        //  2：黒曜石の壁枠２
        //  3：黒曜石の壁枠３
        //  4：黒曜石の壁枠４
        //  5：松明付きの壁
        //  6：絵付きの壁（松明無し）
        //  7：二重の壁１
        //  8：二重の壁２
        //  9：二重の壁３
        // 10：二重の壁４
        // 11：二重の壁の角
        // 12：岩
        // 13：骨
        // 99：奈落


        public static int[] MapObjArray = new int[]
        {
            //   0   1   2   3   4   5   6   7   8   9
            /*10*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*20*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*30*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*40*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*50*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*60*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*70*/ -9, -9, -9, -9, -9, -9, -1, -1, -1, -1,
            /*80*/ -1, -1, 15, -1, -1, 15, -1, -1, 12, 15,
            /*90*/ -1, -9, -9, -9, -9, -9, -9, -1, 13, -1,
            /*100*/ 15, -1, 2, 15, 5, 2, -1, -1, 15, 15,
            /*110*/-1, -1, -9, -9, -9, -9, -9, -9, -1, -1,
            /*120*/ 15, 15, 12, 15, 5, 15, 15, 2, 2, 15,
            /*130*/-1, 99, -1, -9, -9, -9, -9, -9, -9, -1,
            /*140*/-1, 15, 5, 15, 15, -1, -1, -1, 15, -1,
            /*150*/ 12, -1, -1, -1, -9, -9, -9, -9, -9, -9,
            /*160*/-1, -1, 2, 15, 82, 15, -1, -9, -1, 72,
            /*170*/ 2, -1, 5, -1, -1, -9, -9, -9, -9, -9,
            /*180*/ -9, -1, 99, 2, 15, 15, -1, -1, -1, -1,
            /*190*/ 15, 72, 5, 15, -1, -1, -9, -9, -9, -9,
            /*200*/ -9, -9, -1, -1, 12, 15, 15, 15, 15, 3,
            /*210*/ 15, 82, -1, 15, 2, -1, -1, -9, -9, -9,
            /*220*/ -9, -9, -9, -1, -1, 15, 2, 15, 12, 15,
            /*230*/ 15, 5, 2, -1, 15, 2, -1, -1, -9, -9,
            /*240*/ -9, -9, -9, -9, -1, 8, -1, -1, 2, -1,
            /*250*/  2,  2, -1, -1, 12, 2, -1, -1, -1, -9,
            /*260*/ -9, -9, -9, -9, -9, -1, -1, -1, -1, -1,
            /*270*/ -1, -1, -1, -1, -1, -1, -1, -1, -1, -1,
            /*280*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*290*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*300*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*310*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*320*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*330*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*340*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*350*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*360*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*370*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*380*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9,
            /*390*/ -9, -9, -9, -9, -9, -9, -9, -9, -9, -9
        };

        /// <summary>
        /// Replaces EventList with a new list on every call rather than appending to it, so calling
        /// Init again starts the script over. BG is also assigned again through the content manager
        /// that Main supplies.
        /// </summary>
        public static void Init(Main main)
        {
            // The asset name is resolved by main.objContent, so this path must match the built
            // content layout, or Load throws.
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG09");
            // In every SpawnCount and MultiplayIncreaseValue array, the four slots line up by
            // difficulty. For example, ENE_DAEMON_HELL with {0, 1, 2, 3} spawns none on the first
            // difficulty and three on the last. In the same way, ENE_MINOTAUR {1, 1, 0, 0} and
            // ENE_MINOTAUR_DARK {0, 1, 2, 2} trade places as difficulty rises. According to the
            // notes in the goblin entry, the multiplier applies to health once six or more players
            // are present. WaitMonsterCount is -1 to ignore the count, 0 to wait for a wipe, and
            // any other value fires the event when the remaining count equals it. The lone daemon
            // with 15 is one such case. Keep all arrays at four entries, since each difficulty
            // reads its own slot.
            EventList = new List<StgEvent>
 {
new StgEvent

 {
  // The closing steps depend on their order. First, the goblin entry with all-zero counts spawns
  // nothing; it waits for zero monsters and fades the music over 1.0. Next, the entry with
  // WaitTimer 60 spawns one goblin and switches to BGM06_Boss2. Then ENE_DRAGONOID_KING spawns
  // once, with a multiplier of 1 on every difficulty, followed by its escort waves. Finally,
  // CK_NOP has -1 counts and -1 delay and waits for zero. If these are reordered, the music change
  // will no longer come after the wipe.
  WaitTimer = 0//ステージ開始時間
  ,kind = Main.CHAR_KIND.ENE_GOBLIN//モンスターの種類

    ,SpawnCount =  new int[]{4, 4, 4, 4}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 5//次のモンスターが出るまでの時間
   ,WaitMonsterCount = -1//残りモンスターがこの数と同一になったら発生（-1で関係なし、0で全滅）
   ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DAEMON

    ,SpawnCount = new int[]{2, 4, 3, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DAEMON_HELL

    ,SpawnCount =  new int[]{0, 1, 2, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 300//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_MINOTAUR

    ,SpawnCount =  new int[]{1, 1, 0, 0}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 30
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK

    ,SpawnCount =  new int[]{0, 1, 2, 2}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 30
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 1200//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GHOST

    ,SpawnCount =  new int[]{1, 2, 2, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1f, 1.5f, 2f}
    ,SpawnDelay = 0
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 50//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN

    ,SpawnCount =  new int[]{4, 4, 3, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 200//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN_CF

    ,SpawnCount =  new int[]{4, 4, 4, 4}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN

    ,SpawnCount =  new int[]{2, 2, 3, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN_GD

    ,SpawnCount =  new int[]{2, 3, 3, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DAEMON

    ,SpawnCount =  new int[]{1, 1, 1, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1f, 1f, 1f}
    ,SpawnDelay = 0
    ,WaitMonsterCount = 15
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DAEMON

    ,SpawnCount =  new int[]{3, 4, 3, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 120//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DAEMON_HELL

    ,SpawnCount =  new int[]{0, 1, 2, 3}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 120//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN_CF
//敵の種類
    ,SpawnCount =  new int[]{3, 5, 5, 5}//それぞれの難易度で、何匹出現するか
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2.5f}//６人以上でそぞれぞれ何倍に体力が増えるか
    ,SpawnDelay = 0//前のモンスターと何秒感覚でPOPするか
    ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
    ,WaitMonsterCount = -1//残りモンスターがこの数と同一になったら発生（-1で関係なし、0で全滅）
    ,GOB_BALLOON_GetOut = true
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN

    ,SpawnCount =  new int[]{0, 0, 0, 0}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = 0
    ,BGM_isFadeOut = true
    ,BGM_FadeOutTime = 1.0f
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 60
    ,kind = Main.CHAR_KIND.ENE_GOBLIN

    ,SpawnCount =  new int[]{1, 1, 1, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 0
   ,WaitMonsterCount = -1
      ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
      ,BGM_isChangeBGM = true
      ,BGM_NewBGM = LanveNo.System.SoundManager.BGMList.BGM06_Boss2
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_DRAGONOID_KING

    ,SpawnCount =  new int[]{1, 1, 1, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1f, 1f, 1f}
    ,SpawnDelay = 0
   ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}

,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN_GD

    ,SpawnCount =  new int[]{4, 4, 6, 6}
    ,MultiplayIncreaseValue = new float[]{1f, 1.3f, 1.75f, 2f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 300//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_GOBLIN

    ,SpawnCount =  new int[]{14, 14, 10, 10}
    ,MultiplayIncreaseValue = new float[]{1f, 1.3f, 1.6f, 2f}
    ,SpawnDelay = 10
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 300//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_MINOTAUR

    ,SpawnCount =  new int[]{1, 2, 2, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.ENE_MINOTAUR_DARK

    ,SpawnCount =  new int[]{0, 0, 0, 1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 2f}
    ,SpawnDelay = 5
    ,WaitMonsterCount = -1
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
,new StgEvent
{
  WaitTimer = 0//ステージ開始時間
    ,kind = Main.CHAR_KIND.CK_NOP

    ,SpawnCount =  new int[]{-1, -1, -1, -1}
    ,MultiplayIncreaseValue = new float[]{1f, 1.5f, 2f, 3f}
    ,SpawnDelay = -1
   ,WaitMonsterCount = 0
     ,point = LanveNo.System.GameManager.MonsterSpawnPoint.RANDOM//POP地点
}
 };

        }

        //モンスターの数
        public static int MonsterCount = 0;//ボスは別枠。

        /// <summary>
        /// Inside namespace LanveNo, the bare name System binds to LanveNo.System, so this full
        /// type name needs the global:: prefix to reach the framework's System namespace. The empty
        /// list set here is what callers see until Init swaps it out.
        /// </summary>
        public static global::System.Collections.Generic.List<StgEvent> EventList = new global::System.Collections.Generic.List<StgEvent>();

        //ステージの壁。
        public static LanveNo.System.GameManager.STG_Wall Wall = LanveNo.System.GameManager.STG_Wall.UP_BTM;
        /// <summary>
        /// Wall and WallType are fixed field initializers that Init never touches, so both keep
        /// these values from type load onward.
        /// </summary>
        public static LanveNo.System.GameManager.STG_Wall_Type WallType = LanveNo.System.GameManager.STG_Wall_Type.ROCK;
    }
}
