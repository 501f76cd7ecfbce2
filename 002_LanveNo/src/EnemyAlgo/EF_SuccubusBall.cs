using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    public static partial class EF_SuccubusBall 
    {
        static int seed = 0;
        static Act ScbBallAct = new Act();
        static Random rnd = new Random(seed++);


        struct FBW　//FreeBufferWork
        {
            public float        Speed;
            public bool         isLilith;
        };


        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos, ref Vector2 Dir, float Speed, bool ThreeWay,bool isLilith)
        {
            fixed (uint* ptr = cw.arrayFreeBuffer)
            {
                FBW* fw = (FBW*)ptr;

                cw.chrPos     = Pos;
                cw.chrDir     = Dir;
                cw.chrDir.Normalize();
                fw->Speed = Speed;
                fw->isLilith = isLilith;

                if (ThreeWay)
                {
                    Matrix T1;
                    T1 = Matrix.CreateRotationZ(MathHelper.ToRadians(35));
                    Vector2 D2 = Vector2.Transform(Dir, T1);
                    CharWork CWork = CWManager.GetWork();
                    if (CWork != null)
                    {
                        Init(CWork);
                        SetParm(CWork, ref Pos, ref D2, Speed * 0.95f, false, isLilith);
                    }

                    T1 = Matrix.CreateRotationZ(MathHelper.ToRadians(-35));
                    D2 = Vector2.Transform(Dir, T1);
                    CWork = CWManager.GetWork();
                    if (CWork != null)
                    {
                        Init(CWork);
                        SetParm(CWork, ref Pos, ref D2, Speed * 0.95f, false, isLilith);
                    }
                }
            }



        }
    }
}
