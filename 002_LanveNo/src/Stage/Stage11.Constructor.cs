/*
 * Gives Stage11 a public parameterless constructor whose empty body initializes no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace LanveNo.Stage
{
    partial class Stage11
    {
        #region LanveNo_Constructor_Stage11
        public Stage11()
        {
        }
        #endregion
    }
}
