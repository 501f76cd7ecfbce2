using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class EF_Secret
    {
        static private int seed =0;

        static Act		ScrtAct = new Act();

        enum AnimList{
            No_Disp = 0,
            Flower_Grow,
            Duck_Run,
            MAX,
        }

        private const int SECRET_HP =(80);
        /// <summary>
        /// 座標を設定する
        /// </summary>
        /// <param name="cw">CharWorkへの参照</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos)
        {
            cw.chrPos = Pos;

        }
    }
}
