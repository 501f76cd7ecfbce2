using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo.Action;
using LanveNo.System;


namespace LanveNo.EnemyAlgo
{
    public static partial class EF_YK2Man  
    {
        public enum AnimList
        {
            _00_Flying_LEFT,
            _01_Stay,
            _02_SwingTact,
            _03_Jump_ST,
            _04_Jump_LP
        }


        // 静的に確保するワークの構造体
        private struct FBW
        {
            public Vector2 PriPos;
            public bool isRightWay;

            public float Velocity;
            public int HealValue;

            public float SinValue;
            public int EventCounter;


            public Vector2 OffsetPos;
        } 

        static int seed = 0;

        private const float MAX_FLY_SPEED = 10f;
        private const float DEFAULT_FLY_SPEED = 4f;

        //---------------------------------------------------
        //
        public static unsafe void Init( CharWork cw )
        {
            new Random(seed++);

            cw.Init(Main.CHAR_KIND.EF_YK2MAN);

            cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始

            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                fbw->EventCounter = 0;

                fbw->Velocity = DEFAULT_FLY_SPEED;
                fbw->SinValue = 0f;

                fbw->HealValue = 5;

                CharWork pcw = GameManager.PL_GetCW_byIndex(4);
                if (pcw != null) 
                {
                    fbw->PriPos = pcw.chrPos; 

                    cw.chrPos.Y = pcw.chrPos.Y;
                }

                if (fbw->PriPos.X > 32*8)
                {
                    fbw->isRightWay = true;
                    cw.chrPos.X = -32;
                    CWManager.Anm_SetAnim_EFF( cw, 0, null, true, true, fbw->isRightWay );
                }
                else
                {
                    fbw->isRightWay = false;
                    cw.chrPos.X = 32 * 17;
                    CWManager.Anm_SetAnim_EFF( cw, 0, null, true, true, fbw->isRightWay );
                }
            }
            
            // SＥ生成
            SoundManager.PlaySE( SoundManager.SEList.SE66_YK2man_StageIn, 3, 2 );           

        }
        public static unsafe void SetParm( CharWork cw, int HealValue )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                fbw->HealValue = HealValue;
            }
        }
    }
}
