/*
 * Holds one heads-up panel's state: the HP, MP and gold values to display, a window message state,
 * the drawing work values for the face, window, gauges and four skill slots, and the class, colour
 * and skill levels shown.
 */
using Microsoft.Xna.Framework;
using LanveNo.System;

namespace LanveNo.GameSystem
{
    /// <summary>
    /// Because this is a struct, assigning it or passing it by value copies it. A change made to a
    /// copy must be stored back to reach the original.
    /// </summary>
    struct InterfaceData
    {
        public int PlayerNum;     // いくつめのインターフェイスか

        public int HP;            // HP(表示用)
        public int MP;            // MP(表示用)
        public int Gold;          // 所持金(表示用)
        public Interface.WndMsg state;

        public CharWork FaceCW;       // 顔CW値
        public CharWork WindowCW;     // 画面CW値
        public CharWork HPGaugeCW;    // HPゲージCW値
        public CharWork MPGaugeCW;    // MPゲージCW値
        public CharWork SKL0GaugeCW;  // スキルゲージCW値
        public CharWork SKL1GaugeCW;
        public CharWork SKL2GaugeCW;
        public CharWork SKL3GaugeCW;
        public CharWork SKL0IconCW;
        public CharWork SKL1IconCW;
        public CharWork SKL2IconCW;
        public CharWork SKL3IconCW;

        public Main.CLASS_KIND ClassKind;// クラスの種類
        public Main.COLOR_KIND ColorKind;

        public int SKL0_LV;           // アイコンのスロット(表示用)
        public int SKL1_LV;
        public int SKL2_LV;
        public int SKL3_LV;
    }
}
