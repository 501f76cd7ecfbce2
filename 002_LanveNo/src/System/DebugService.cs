/*
 * Collects debug shapes during a frame and draws them in one batch. SetPoint, SetSphere and
 * SetSquare append to fixed 512-entry arrays, and calls beyond that are dropped. Draw renders all
 * queued points, spheres and squares with its own SpriteBatch and then empties the lists. Init
 * must run first to create the batch, the arrays and the textures. Counts reset only in Draw, so
 * shapes queued without a Draw call pile up until the arrays fill.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace LanveNo.System
{
    class DebugService
    {
        static int MAX_POINT_COUNT = 512;
        static Vector2[] PNT_PosArray;
        static Color[] PNT_ColorArray;
        static Texture2D DBG_Dot;
        static int cPointCount;

        static int MAX_SPHERE_COUNT = 512;
        static Vector2[] SPH_PosArray;
        static float[] SPH_SizeArray;
        static Color[] SPH_ColorArray;
        static Texture2D DBG_Sphere;
        static int cSphereCount;

        /// <summary>
        /// Spheres and squares draw only the top-left 128x128 region of their texture, with the
        /// origin at its centre (64, 64), so each shape is centred on its position.
        /// </summary>
        static Rectangle rect = new Rectangle(0, 0, 128, 128);
        static Vector2 origin = new Vector2(64, 64);

        static int MAX_SQUARE_COUNT = 512;
        static Vector2[] SQR_PosArray;
        static Vector2[] SQR_ScaleArray;
        static Color[] SQR_ColorArray;
        static Texture2D DBG_Square;
        static int cSquareCount;

        static private SpriteBatch DebugSpriteBatch;

        public static void Init(Main main)
        {
            DebugSpriteBatch = new SpriteBatch(main.GraphicsDevice);

            PNT_PosArray = new Vector2[MAX_POINT_COUNT];
            PNT_ColorArray = new Color[MAX_POINT_COUNT];
            {
                Int32 t;
                for (t = 0; t < MAX_POINT_COUNT; t++)
                {
                    PNT_PosArray[t] = new Vector2(0, 0);
                    PNT_ColorArray[t] = new Color(255, 255, 255, 255);
                }
            }
            DBG_Dot = main.Content.Load<Texture2D>("System/DebugPoint");
            cPointCount = 0;

            SPH_PosArray = new Vector2[MAX_SPHERE_COUNT];
            SPH_ColorArray = new Color[MAX_SPHERE_COUNT];
            SPH_SizeArray = new float[MAX_SPHERE_COUNT];
            {
                Int32 t;
                for (t = 0; t < MAX_SPHERE_COUNT; t++)
                {
                    SPH_PosArray[t] = new Vector2(0, 0);
                    SPH_SizeArray[t] = 0.0f;
                    SPH_ColorArray[t] = new Color(255, 255, 255, 255);
                }
            }
            DBG_Sphere = main.Content.Load<Texture2D>("System/SYS_Sphere");
            cSphereCount = 0;


            SQR_PosArray    = new Vector2[MAX_SQUARE_COUNT];
            SQR_ColorArray  = new Color[MAX_SQUARE_COUNT];
            SQR_ScaleArray  = new Vector2[MAX_SQUARE_COUNT];
            {
                Int32 t;
                for (t = 0; t < MAX_SQUARE_COUNT; t++)
                {
                    SQR_PosArray[t]   = new Vector2(0, 0);
                    SQR_ScaleArray[t] = new Vector2(0, 0);
                    SQR_ColorArray[t] = new Color(255, 255, 255, 255);
                }
            }
            DBG_Square = main.Content.Load<Texture2D>("System/SYS_Square");
            cSquareCount = 0;

        
        }

        public static void SetPoint(ref Vector2 pos, Color color)
        {
            // Once 512 points are queued, further points this frame are silently ignored.
            if (cPointCount < MAX_POINT_COUNT)
            {
                PNT_PosArray[cPointCount] = pos;
                PNT_ColorArray[cPointCount] = color;
                cPointCount++;
            }
        }
        public static void SetSphere(ref Vector3 pos,int size, Color color)
        {
            // The Z component is dropped; only X and Y place the sphere.
            Vector2 D2Pos = new Vector2(pos.X, pos.Y);
            SetSphere(ref D2Pos, size, color);
        }

        public static void SetSphere(ref Vector2 pos, int size, Color color)
        {
            if (cSphereCount < MAX_SPHERE_COUNT)
            {
                SPH_PosArray[cSphereCount] = pos;
                // Size is a percentage of the 128-pixel region: size 50 gives scale 0.5, a
                // 64-pixel sphere.
                SPH_SizeArray[cSphereCount] = 0.01f * size;
                SPH_ColorArray[cSphereCount] = color;
                cSphereCount++;
            }
        }

        public static void SetSquare(ref Vector2 pos,int Width,int Height ,Color color)
        {
            if (cSquareCount < MAX_SQUARE_COUNT)
            {
                SQR_PosArray[cSquareCount] = pos;
                // Width and height scale separately: 200 by 50 gives scale (2.0, 0.5), drawing 256
                // by 64 pixels.
                SQR_ScaleArray[cSquareCount].X = 0.01f * Width;
                SQR_ScaleArray[cSquareCount].Y = 0.01f * Height;
                SQR_ColorArray[cSquareCount] = color;
                cSquareCount++;
            }
        }



        public static void Draw()
        {
            //描画するものが何もない場合は、なにもしない！
            if ((cPointCount == 0) && (cSphereCount == 0) && (cSquareCount == 0))
            {
                return;
            }

            DebugSpriteBatch.Begin();

            {
                Int32 t;
                for (t = 0; t < cPointCount; t++)
                {
                    // Points are drawn at full texture size with their top-left corner at the
                    // position.
                    DebugSpriteBatch.Draw(
                        DBG_Dot,
                        PNT_PosArray[t],
                        PNT_ColorArray[t]
                    );

                }
            }

            {
                Int32 t;
                for (t = 0; t < cSphereCount; t++)
                {
                    DebugSpriteBatch.Draw(
                        DBG_Sphere,
                        SPH_PosArray[t],
                        rect,   //DbgSphere はサイズでかいので！
                        SPH_ColorArray[t],
                        0.0f,
                        origin,
                        SPH_SizeArray[t],
                        SpriteEffects.None,
                        0.0f
                    );

                }
            }


            {
                Int32 t;
                for (t = 0; t < cSquareCount; t++)
                {
                    DebugSpriteBatch.Draw(
                        DBG_Square,
                        SQR_PosArray[t],
                        rect,   //DbgSquare はサイズでかいので！
                        SQR_ColorArray[t],
                        0.0f,
                        origin,
                        SQR_ScaleArray[t],
                        SpriteEffects.None,
                        0.0f
                    );

                }
            }

            DebugSpriteBatch.End();

            // Clearing the counts means shapes must be queued again each frame to stay visible.
            cPointCount     = 0;
            cSphereCount    = 0;
            cSquareCount    = 0;
        }

    }
}
