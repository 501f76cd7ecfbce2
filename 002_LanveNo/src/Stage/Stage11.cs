/*
 * Adds a compile-time constant and one static texture field to the partial Stage11 class.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Sprx;
using Sprx.OLD;

namespace LanveNo.Stage
{
    partial class Stage11
    {
        public const int MAX_SURVIVE_LV = 20;
        /// <summary>
        /// Stays null until assigned, and one assignment serves every Stage11 instance.
        /// </summary>
        public static Texture2D BG;
    }
}
