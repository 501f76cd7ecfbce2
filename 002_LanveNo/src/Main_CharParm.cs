/*
 * Plain container of a character's stats as public integer fields, with no behavior or validation.
 */
using Microsoft.Xna.Framework;
using LanveNo.System;

namespace LanveNo
{
    class Main_CharParm
    {
        public int HP_Max;
        public int HP;
        public int Attack;
        public int Defense;
        public int Gold;
        public int LV;
    }
}
