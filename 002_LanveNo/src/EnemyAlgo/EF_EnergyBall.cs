/*
 * Places an energy-ball work at a start point and points it at a target point with a unit-length
 * direction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class EF_EnergyBall
    {
        static int seed = 0;
        static LanveNo.Action.Act EnergyAct = new Action.Act();

        /// <summary>
        /// キャラクター・挙動のパラメータを設定
        /// </summary>
        /// <param name="cw">CharWork</param>
        /// <param name="Pos">キャラクターの現在座標</param>
        /// <param name="Dir">キャラクターの目標座標</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos, ref Vector2 Dir)
        {
            cw.chrPos = Pos;
            // Dir is a target point, not a direction: subtracting Pos gives the offset, so (10,0)
            // - (4,0) = (6,0), which normalizes to (1,0).
            cw.chrDir = Dir - Pos;
            cw.chrDir.Normalize();
        }
    }
}
