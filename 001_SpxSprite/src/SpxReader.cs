/*
 * Rebuilds an Spx sprite from XNA compiled content: five Int32 counts are read first, then the
 * cut, pattern and animation lists through ReadObject. The other classes are plain field holders
 * that those lists and their nested part and keyframe lists contain.
 */
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;

namespace SpxSprite
{
    public class SpxReader : ContentTypeReader<Spx>
    {
        /// <summary>
        /// existingInstance is ignored; a new Spx is built and returned on every call.
        /// </summary>
        protected override Spx Read( ContentReader input, Spx existingInstance )
        {
            Spx spx = new Spx();

            // The stream has no field tags, so these reads must follow the writer's order exactly;
            // swapping any two would shift every later value.
            spx.PatternCount = input.ReadInt32();
            spx.Bank0_CutCount = input.ReadInt32();
            spx.Bank1_CutCount = input.ReadInt32();
            spx.Bank2_CutCount = input.ReadInt32();
            spx.AnimationCount = input.ReadInt32();

            // ReadObject hands each list to the reader registered for its type, so list lengths
            // come from the stream itself, not from the counts above.
            spx.CutList = input.ReadObject<List<CutData>>();
            spx.PtnList = input.ReadObject<List<PatternData>>();
            spx.AnmList = input.ReadObject<List<AnimationData>>();

            return spx;
        }
    }

    public class CutData
    {
        public int BankNum;
        public int PosX;
        public int PosY;
        public int SizeX;
        public int SizeY;
    };

    public class PartData
    {
        public int     PatternNum;
        public int     BankNum;
        public int     CutNum;

        public int     PosX;  
        public int     PosY;  
        public int     SizeX;
        public int     SizeY;
        public bool    XRev;
        public bool    YRev;
        public bool    AlphaBlend;
        public int     BlendType;
    };

    public class PatternData
    {       
        public List<PartData> PartList;
    }

    public class Info
    {
        public int PatternCount;
        public int Bank0_CutCount;
        public int Bank1_CutCount;
        public int Bank2_CutCount;
        public int Bank3_CutCount;
        public int AnimationCount;
    };

    public class KeyFrameData
    {
        public int AnimNum;	// アニメーションの添え字
        public int PtnNum;
        public int Duration;
    };   
    public class AnimationData
    {
        public List<KeyFrameData> KeyList;
        public int TotalFrame;
    };

    public class Spx
    {
        public int                  PatternCount;
        public int                  Bank0_CutCount;
        public int                  Bank1_CutCount;
        public int                  Bank2_CutCount;
        public int                  AnimationCount;

        public List<CutData>        CutList;
        public List<PatternData>    PtnList;
        public List<AnimationData>  AnmList;
    };
}
