/*
 * Places an energy-ball work at a start point and points it at a target point with a unit-length
 * direction.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    public static class EF_EnergyBall
    {
        static int seed = 0;
        static LanveNo.Action.Act EnergyAct = new Action.Act();

        const float ENERGYBALL_SPEED = 3.0f;    //弾の速さ

        public static void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_FIRE);
            cw.CW_Group = CharWork.CW_GROUP.EFFECT;
            cw.chrDrawLayer = 6;
            cw.SetUpdateFunction(Update);

            //当たり判定設定（プレイヤーと姫に当たる）
            EnergyAct.AtkCol_HasAtkCol = true;
            EnergyAct.AtkCol_Prop = Act.COL_GROUP.ENEMY_FLYING;
            EnergyAct.AtkCol_Size = 20;
            EnergyAct.AtkCol_Damage = 20;
            EnergyAct.AtkCol_KnockBack = 1.0f;
            EnergyAct.AtkCol_Lv = 5;
            EnergyAct.DmgCol_HasDmgCol = false;

            CWManager.Anm_SetAnim_EFF(cw, (int)EF_FireBall.AnimList._05_EnergyBall, EnergyAct);
        }

        static void Update(Main main, CharWork cw)
        {
            CWManager.Anm_UpdateAnimation(cw, 1);

            //着弾の演出が終わったら消える
            if (cw.spAnmNum == (int)EF_FireBall.AnimList._07_EnergyBallHit)
            {
                if (cw.spLoopCounter > 0)
                {
                    CWManager.ReleaseWork(cw);
                }
                return;
            }

            //当たったら着弾
            if (cw.Prm_AtkHitCount > 0)
            {
                CWManager.Anm_SetAnim_EFF(cw, (int)EF_FireBall.AnimList._07_EnergyBallHit, null, true, false, false);
                return;
            }

            cw.chrPos += cw.chrDir * ENERGYBALL_SPEED;

            //画面外に出たら消える
            if (cw.chrPos.X < -32 || cw.chrPos.X > Main.FIELD_WIDTH + 32
             || cw.chrPos.Y < -32 || cw.chrPos.Y > Main.FIELD_HEIGHT + 32)
            {
                CWManager.ReleaseWork(cw);
            }
        }

        /// <summary>
        /// キャラクター・挙動のパラメータを設定
        /// </summary>
        /// <param name="cw">CharWork</param>
        /// <param name="Pos">キャラクターの現在座標</param>
        /// <param name="TargetPos">キャラクターの目標座標</param>
        public static void SetParm(CharWork cw, ref Vector2 Pos, ref Vector2 TargetPos)
        {
            cw.chrPos = Pos;
            cw.chrDir = TargetPos - Pos;
            cw.chrDir.Normalize();
        }
    }
}
