/*
 * Stage index 0: StageManager.Init registers it in both branches so that the stage lists line up
 * with the stage numbers, but play starts at stage 1, so it is never played. It still carries the
 * full stage form (grid, walls, background and an event list of the closing wait entry alone),
 * so SetNewStageEventList and CountMonster can read it like any other stage.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;

namespace LanveNo.Stage
{
    /// <summary>
    /// Every member is static, so callers read the stage data straight off the type after
    /// calling Init.
    /// </summary>
    class Stage00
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
            BG = main.objContent.Load<Texture2D>("Content/Stage/STG00");

            //stgEvent配列
            EventList = new List<StgEvent>();

            //終了
            StgEvent se = new StgEvent();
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
