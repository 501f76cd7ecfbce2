/*
 * Returns the larger absolute component of a vector, which is its greatest movement along either
 * screen axis; for (-3, 2), it returns 3.
 */
using System;
using Microsoft.Xna.Framework;

namespace LanveNo.System
{
    class Library
    {
        // Screen coordinates, Check maximum moving axis
        public static float GetNearerAxis(ref Vector2 Pos)
        {
            float x = Math.Abs(Pos.X);
            float y = Math.Abs(Pos.Y);

            if (x > y)
            {
                return x;
            }
            else
            {
                return y;
            }
        }
    }
}
