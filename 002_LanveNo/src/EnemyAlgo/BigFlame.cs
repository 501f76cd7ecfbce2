/*
 * Holds a shared random source, a shared Act and FIRE_TYPE, which lists three flame kinds plus a
 * MAX count entry.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.System;
using LanveNo.GameSystem;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class BigFlame
    {
        static Random rnd = new Random();
        static Act act = new Act();
        //炎の種類

        public enum FIRE_TYPE
        {
            FIRE,		//カプセル解除後の通常ステータス
            FIRE_WALL,		//壁
            FIRE_BALL,		//火の玉
            MAX
        };

    }
}
