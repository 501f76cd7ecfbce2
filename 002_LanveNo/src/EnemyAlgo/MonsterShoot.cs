using System;

using Microsoft.Xna.Framework;

using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static partial class MonsterShoot
    {
        private struct FBW
        {
            public Main.CHAR_KIND kind;
            public Vector2 tPos; //敵移動目標
            public Vector2 cPos;
            
            public float TotalLength;
        }
        private static int seed = 0;
        private static float MoveSpeed = 3.5f;

        public static unsafe void SetPerm(CharWork cw, ref Vector2 Pos, ref Vector2 TargetPos, Main.CHAR_KIND Kind)
        {
            fixed (uint* work_32_ptr = cw.arrayFreeBuffer)
            {
                FBW* work_ptr = (FBW*)work_32_ptr;

                //初期化
                work_ptr->kind = Kind;
                
                work_ptr->tPos = TargetPos;
                work_ptr->cPos = Pos;

                cw.Init(Kind);
                cw.SetUpdateFunction(Update);
                cw.chrPos = Pos;
                cw.chrDir = TargetPos - Pos; //敵の向きを目標地点に向ける

                //目標地点までの距離を記録しておく
                work_ptr->TotalLength = cw.chrDir.Length();
                cw.chrDir.Normalize();

                cw.chrDrawLayer = 8;
                
                CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Dead, ref cw.chrDir);
            }
        }
    }
}
