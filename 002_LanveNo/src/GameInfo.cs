/*
 * Declares the internal class GameInfo in the LanveNo namespace, with no fields, methods or state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace LanveNo
{
    class GameInfo
    {
        
    }
}
