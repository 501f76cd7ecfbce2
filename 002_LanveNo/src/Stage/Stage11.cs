/*
 * Adds the shared static state of the partial Stage11 class, the survive-mode stage: the level
 * count, one event list per level (filled by Init in Stage11.Levels.cs), the extra opening wait that
 * later levels add to their first entries, the wall settings, the background texture and the map
 * layouts that GameManager picks from at random when a survive game starts.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using LanveNo.System;

namespace LanveNo.Stage
{
    partial class Stage11
    {
        public const int MAX_SURVIVE_LV = 20;
        /// <summary>
        /// Stays null until assigned, and one assignment serves every Stage11 instance.
        /// </summary>
        public static Texture2D BG;

        /// <summary>
        /// One event list per survive level, indexed 0 to MAX_SURVIVE_LV - 1. The slots stay null
        /// until Init gives each one a new list; StageManager registers EventList[0] as the stage's
        /// list and reads the later levels straight from here.
        /// </summary>
        public static List<StgEvent>[] EventList = new List<StgEvent>[MAX_SURVIVE_LV];

        /// <summary>
        /// Extra wait that Init adds to the opening entries of the later levels (and to a few
        /// entries mid-level). 0 leaves each written wait as it is.
        /// </summary>
        public static int StageStartTimePlus = 0;

        /// <summary>
        /// Wall placement and material, fixed like every other stage: UP_BTM with ROCK.
        /// </summary>
        public static GameManager.STG_Wall Wall = GameManager.STG_Wall.UP_BTM;
        public static GameManager.STG_Wall_Type WallType = GameManager.STG_Wall_Type.ROCK;

        /// <summary>
        /// MAP OBJ Config.
        /// -1　地形なし
        /// -9  OutArea
        /// The default grid that Stage12/14/15/16 share: the layout registered by StageManager.Init
        /// and the first of the twenty that GameManager picks from in survive mode.
        /// </summary>
        public static int[] MapObjArray = Stage12.MapObjArray;

        /// <summary>
        /// The other nineteen survive layouts: no other layout stands, so each keeps the default grid.
        /// </summary>
        public static int[] MapObjArray1 = MapObjArray;
        public static int[] MapObjArray2 = MapObjArray;
        public static int[] MapObjArray3 = MapObjArray;
        public static int[] MapObjArray4 = MapObjArray;
        public static int[] MapObjArray5 = MapObjArray;
        public static int[] MapObjArray6 = MapObjArray;
        public static int[] MapObjArray7 = MapObjArray;
        public static int[] MapObjArray8 = MapObjArray;
        public static int[] MapObjArray9 = MapObjArray;
        public static int[] MapObjArray10 = MapObjArray;
        public static int[] MapObjArray11 = MapObjArray;
        public static int[] MapObjArray12 = MapObjArray;
        public static int[] MapObjArray13 = MapObjArray;
        public static int[] MapObjArray14 = MapObjArray;
        public static int[] MapObjArray15 = MapObjArray;
        public static int[] MapObjArray16 = MapObjArray;
        public static int[] MapObjArray17 = MapObjArray;
        public static int[] MapObjArray18 = MapObjArray;
        public static int[] MapObjArray19 = MapObjArray;
    }
}
