using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public partial class Rock
    {
        private struct FBW
        {
            public Vector2 CurrentPoint;
            public Vector2 StartPoint;
            public Vector2 DropPoint;
            public Vector2 ThrowVec;
            public int PlIndex;
            public float Length;
            public bool isBroken;
            public int ThrowDelay;
        }

        private static Act BombAction = new Act();
        public static unsafe void Init(CharWork cw)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                (*fpt).PlIndex = -1;
                (*fpt).isBroken = false;
                (*fpt).ThrowDelay = 10;
            }
            cw.Init(Main.CHAR_KIND.EF_CATAPULT);
            cw.isActive = false;
            cw.chrDrawLayer = (int)Main.DrawLayer.Effect;
            cw.CW_Group = CharWork.CW_GROUP.OBJECT;
            // 目標地点用アクション設定

            BombAction.DmgCol_HasDmgCol = false;
            BombAction.AtkCol_HasAtkCol = true;
            BombAction.AtkCol_Size = 80;
            BombAction.AtkCol_EndFrame = 3;
            BombAction.AtkCol_Damage = Main.GAME_CATPULT_DAMAGE[Main.GAME_Difficulty];
            BombAction.AtkCol_Prop = Act.COL_GROUP.COMMON;
            BombAction.Snd_StartFrame = 0;
            BombAction.Snd_SoundKind = SoundManager.SEList.SE28_BreakRock;
            BombAction.Snd_StopPriority = 2;
            BombAction.Snd_InterruptPriority = 2;
            CWManager.Anm_SetAnim_EFF(cw, (int)EFF_START_NO.PHANTOM_BREAK,null);
            cw.SetUpdateFunction(Update);
        }
        public static unsafe void SetPosition(CharWork cw, ref Vector2 StartPos, ref Vector2 EndPos,CharWork OwnerChar)
        {
            fixed (uint* p = cw.arrayFreeBuffer)
            {
                FBW* fpt = (FBW*)p;
                if (StartPos.X == EndPos.X && StartPos.Y == EndPos.Y) EndPos.X += 0.1f;
                cw.OwnerCW = OwnerChar;
                cw.chrPos = StartPos;
                (*fpt).CurrentPoint = StartPos;
                (*fpt).StartPoint = StartPos;
                (*fpt).DropPoint = EndPos;
                (*fpt).ThrowVec = EndPos - StartPos;
                (*fpt).Length = (*fpt).ThrowVec.Length();
                (*fpt).ThrowVec.Normalize();
                (*fpt).PlIndex = Player.GetPLIndex(OwnerChar);
            }
        }
    }
}
