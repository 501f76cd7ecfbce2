/*
 * A decoy effect object that is spawned at a position, wanders around, and finally explodes into a
 * ring of fire-wall fireballs. Init sets up the CharWork, registers Update as its per-frame
 * handler and fills the shared Act tables. SetParm then starts a decoy from NoDisplay. Update
 * steps it through Making, Ready and Bomb and back to NoDisplay. The decoy can be detonated early
 * by damage or by BlowDecoy. Per-decoy state lives in the FBW struct, which every method reads
 * through a pinned pointer over the CharWork's uint free buffer, so it persists between frames on
 * that CharWork.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
    /// <summary>
    /// Stateless helper: everything per-decoy is in the CharWork, and the Act tables and the Random
    /// below are static and shared by every decoy using this class.
    /// </summary>
    static public class EF_Decoy
    {
        // Char work
        public enum AnimList
        {
            /// <summary>
            /// The numeric values are passed as animation indexes to Anm_SetAnim_EFF, so the order
            /// must match the effect's animation list; Init relies on index 8 being _08_NoDisplay.
            /// </summary>
            _00_Tomahawk = 0,
            _01_Tomahawk_END,
            _02_Bazzsaw,

            _03_Decoy_Make,
            _04_Decoy_Miss_Stand,
            _05_Decoy_Scss_Stand,
            _06_Decoy_Miss_Bomb,    // no hit
            _07_Decoy_Scss_Bomb,    // hit
            _08_NoDisplay,
            _09_S_Decoy_Stand1,    // super stand1
            _10_S_Decoy_Stand2,    // super stand2
            _11_S_Decoy_Bomb,    // super bomb
        }

        /// <summary>
        /// Set as both max and current HP in Init, and SetParm restores HP to this maximum on every
        /// spawn.
        /// </summary>
        static private int MAX_DecoyHP = 100;    // でこい体力

        /// <summary>
        /// Lifecycle is NoDisplay -&gt; Making (SetParm) -&gt; Ready (make animation looped) -&gt;
        /// Bomb (HP gone or BlowDecoy) -&gt; NoDisplay (bomb animation looped); SetParm only
        /// accepts a decoy in NoDisplay.
        /// </summary>
        public enum DecoyState
        {
            NoDisplay = 0,
            Making,    // オギ→立ち
            Ready,    // 立ち
            Bomb,    // 爆発
            MAX,
        }

        /// <summary>
        /// Static, so every Init call rewrites the same three objects and all decoys share them.
        /// </summary>
        static Act ReadyAct = new Act();
        static Act BombAct = new Act();
        static Act SDecoyAct = new Act();

        /// <summary>
        /// SetParm picks the super speed only when the decoy is both super and successful. Update
        /// also reuses the normal speed times two (1.5) as the arrival threshold.
        /// </summary>
        static float DecoyWalkSpeed_Normal = 0.75f;    // デコイの移動速度(unit / frame)
        static float DecoyWalkSpeed_Super = 0.35f;    // スーパーデコイの移動速度(unit / frame)

        //=========================================================================================
        // Initialize
        //=========================================================================================
        static public void Init(LanveNo.System.CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_SP_ATK);
            cw.SetUpdateFunction(Update);    // Update関数登録

            unsafe
            {
                // The buffer is pinned only for this block; FBW is overlaid on it, so FBW must fit
                // inside arrayFreeBuffer.
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // Starting in NoDisplay is what lets the first SetParm call succeed.
                    p->decoyState = DecoyState.NoDisplay;
                    p->TargetPos  = Vector2.Zero;
                }
            }

            cw.Prm_MaxHP       = MAX_DecoyHP;
            cw.Prm_HP          = MAX_DecoyHP;
            cw.CW_Group        = System.CharWork.CW_GROUP.OBJECT;

            // 8 is _08_NoDisplay, shown with no Act so the idle decoy has no collision.
            LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, 8, null);        // NoDisplay

            //---------------------------
            // Act data setting

            // BombAct
            BombAct.AtkCol_HasAtkCol    = true;
            BombAct.AtkCol_Damage       = 70;
            BombAct.AtkCol_Prop         = Act.COL_GROUP.FIRE;
            // The hit window (frames 64 to 66) comes after frame 52, where the blow sound starts
            // and Update spawns the fire walls.
            BombAct.AtkCol_StartFrame   = 64;
            BombAct.AtkCol_EndFrame     = 66;
            BombAct.AtkCol_Size         = 48 * 2;
            
            BombAct.DmgCol_HasDmgCol    = false;
            
            BombAct.Snd_StartFrame      = 52;
            BombAct.Snd_SoundKind       = System.SoundManager.SEList.SE12_DecoyBlow;
            BombAct.Snd_StopPriority    = 2;// EFFECT
            BombAct.Snd_InterruptPriority = 2; // EFFECT

            // ReadyAct
            ReadyAct.AtkCol_HasAtkCol   = false;

            // While standing the decoy can only be hit, not hit others, which is how it loses HP
            // and can be blown up by damage.
            ReadyAct.DmgCol_HasDmgCol   = true;
            ReadyAct.DmgCol_Size        = 24 * 2;
            ReadyAct.DmgCol_Prop        = Act.COL_GROUP.COMMON;

            //SDecoyAct 
            SDecoyAct.AtkCol_HasAtkCol  = true;
            SDecoyAct.AtkCol_Damage     = 8;
            // Both the super stand's attack and damage collisions use the PLAYER group, unlike the
            // normal stand's COMMON damage collision.
            SDecoyAct.AtkCol_Repair     = 8;
            SDecoyAct.AtkCol_StartFrame = 1;
            SDecoyAct.AtkCol_EndFrame   = 3;
            SDecoyAct.AtkCol_Prop       = Act.COL_GROUP.PLAYER;
            SDecoyAct.AtkCol_Size       = 16 * 2;

            SDecoyAct.DmgCol_HasDmgCol  = true;
            SDecoyAct.DmgCol_Size       = 32 * 2;
            SDecoyAct.DmgCol_Prop       = Act.COL_GROUP.PLAYER;

            SDecoyAct.Snd_SoundKind     = System.SoundManager.SEList.SE13_BossWalk;
            SDecoyAct.Snd_StartFrame    = 0;
        }

        //=========================================================================================
        // Update
        //=========================================================================================
        static private void Update(Main main, LanveNo.System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    //---------------------------
                    LanveNo.System.CWManager.Anm_UpdateAnimation(cw, 1);

                    //---------------------------
                    if (cw.Prm_GetDmg_Point != 0) {
                        cw.Prm_HP -= cw.Prm_GetDmg_Point;
                        cw.Prm_GetDmg_Point = 0;
                        if (cw.Prm_HP <= 0) {
                            System.SoundManager.PlaySE(System.SoundManager.SEList.SE11_DecoyCountDown , 1 , 2);    // デコイ消滅SE再生
                            p->decoyState = DecoyState.Bomb;
                            if (p->isSuperDecoy) {
                                if (p->isSuccess) {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._11_S_Decoy_Bomb, BombAct);    // ボム
                                } else {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Decoy_Scss_Bomb, BombAct);    // ボム
                                }
                            } else {
                                if (p->isSuccess) {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Decoy_Scss_Bomb, BombAct);    // ボム
                                } else {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Decoy_Miss_Bomb, BombAct);    // ボム
                                }
                            }
                        }
                    }

                    switch (p->decoyState) {
                    case DecoyState.Making:
                        // A positive loop counter means the current animation has played through
                        // at least once, so the make animation is finished. A failed super decoy
                        // stands with the success stand _05, and only a successful super decoy
                        // uses SDecoyAct.
                        if(cw.spLoopCounter > 0){
                            if (p->isSuperDecoy) {
                                if (p->isSuccess) {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._09_S_Decoy_Stand1, SDecoyAct);    // アニメ設定
                                } else {
                                    if (cw.spLoopCounter > 0) {
                                        LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Decoy_Scss_Stand, ReadyAct);    // アニメ設定
                                    }
                                }
                            } else {
                                if (p->isSuccess) {
                                    LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Decoy_Scss_Stand, ReadyAct);    // アニメ設定
                                } else {
                                    if(cw.spLoopCounter > 0) {
                                        LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._04_Decoy_Miss_Stand, ReadyAct);    // アニメ設定
                                    }
                                }
                            }

                            p->decoyState = DecoyState.Ready;
                        }
                        break;

                    case DecoyState.Ready:
                        // ベクタの長さ
                        float tVectorLength = (p->TargetPos.X - cw.chrPos.X) * (p->TargetPos.X - cw.chrPos.X) 
                                              + (p->TargetPos.Y - cw.chrPos.Y) * (p->TargetPos.Y - cw.chrPos.Y);
                        if (tVectorLength < DecoyWalkSpeed_Normal * 2) {
                            // Clearing the direction means only one axis moves per leg. When a new
                            // target is chosen, the decoy stays still this frame and starts moving
                            // on the next.
                            cw.chrDir = Vector2.Zero;

                            // A coin flip decides whether the next leg is horizontal or vertical.
                            if (rnd.Next(2) == 0) {
                                // 横移動
                                float tDirX = 1.0f;
                                // Left of x=256 the +32 bias becomes -32.
                                if (cw.chrPos.X < 256) {
                                    tDirX = -1.0f;
                                }

                                // The offset is rnd 0..255 minus 128, plus or minus 32. For
                                // example, with chrPos.X=100 (bias -32) and rnd=200:
                                // 200-128-32+100 = 140, so the decoy heads right. The result is
                                // then clamped to 32..480.
                                p->TargetPos.X = rnd.Next(256) - 128 + 32 * tDirX + cw.chrPos.X;
                                p->TargetPos.Y = cw.chrPos.Y;
                                if (p->TargetPos.X < 32) {
                                    p->TargetPos.X = 32;
                                } else if (p->TargetPos.X > 480) {
                                    p->TargetPos.X = 480;
                                }
                                // If the target equals the current X, the direction is -1 but the
                                // distance is 0, so the next frame simply picks another target.
                                if (p->TargetPos.X > cw.chrPos.X) {
                                    cw.chrDir.X = 1.0f;
                                } else {
                                    cw.chrDir.X = -1.0f;
                                }
                            } else {
                                // 縦移動
                                p->TargetPos.X = cw.chrPos.X;
                                // rnd.Next(64) gives 0..63, so the offset is -32..31; the result
                                // is clamped to 32..320.
                                p->TargetPos.Y = rnd.Next(64) - 32 + cw.chrPos.Y;    // -32 ~ 32
                                if (p->TargetPos.Y < 32) {
                                    p->TargetPos.Y = 32;
                                } else if (p->TargetPos.Y > 320) {
                                    p->TargetPos.Y = 320;
                                }
                                if (p->TargetPos.Y > cw.chrPos.Y) {
                                    cw.chrDir.Y = 1.0f;
                                } else {
                                    cw.chrDir.Y = -1.0f;
                                }
                            }
                        } else {
                            // 移動
                            cw.chrPos += cw.chrDir * p->WalkSpeed;
                        }

                        // Each time a stand animation finishes, a successful super decoy
                        // alternates between _09 and _10.
                        if (p->isSuperDecoy && p->isSuccess && cw.spLoopCounter > 0) {
                            if (cw.spAnmNum == (int)AnimList._09_S_Decoy_Stand1) {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._10_S_Decoy_Stand2, SDecoyAct);    // アニメ設定
                            } else {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._09_S_Decoy_Stand1, SDecoyAct);    // アニメ設定
                            }
                        }

                        break;

                    case DecoyState.Bomb:
                        // Frame 52 matches BombAct's sound start. The fire-wall count is tripled
                        // for a successful super decoy; for example, 4 becomes 12.
                        if(cw.spAnmFrame == 52){
                            int tMax = p->FireWallCount;
                            if (p->isSuperDecoy && p->isSuccess) {
                                tMax *= 3;
                            }
                            for (int i = 0; i < tMax; i++) {
                                // GetWork can return null when no work is free; that fireball is
                                // skipped and the loop goes on, still drawing its random velocity.
                                LanveNo.System.CharWork evw = LanveNo.System.CWManager.GetWork();
                                Vector2 tVectorInit = Vector2.Zero;
                                if (p->isSuperDecoy && p->isSuccess) {
                                    // rnd.Next(-100, 100) yields -100..99, so the spread is
                                    // -4.0..3.96 here and -2.0..1.98 in the other branch.
                                    tVectorInit.X = rnd.Next(-100, 100) * 0.040f;    // -4 ~ 4
                                    tVectorInit.Y = rnd.Next(-100, 100) * 0.040f;    // -4 ~ 4
                                } else {
                                    tVectorInit.X = rnd.Next(-100, 100) * 0.020f;    // -2 ~ 2
                                    tVectorInit.Y = rnd.Next(-100, 100) * 0.020f;    // -2 ~ 2
                                }

                                if (evw != null) {
                                    EF_FireBall.Init(evw);
                                    EF_FireBall.SetParm(evw, 
                                                               ref cw.chrPos, 
                                                               ref tVectorInit, 
                                                               0.0f, 
                                                               EF_FireBall.FIREBALL_TYPE.FIREWALL, 
                                                               DecoyFireWallLife, 
                                                               5.0f, 
                                                               1);
                                    // Each fire wall starts at a random frame of animation 1 of
                                    // its own effect, so the flames are not in step.
                                    evw.spAnmFrame = rnd.Next(0, evw.spx.AnmList[1].TotalFrame);    // ランダムにアニメフレームを設定する
                                }
                            }
                        }
                        // Once the bomb animation has looped, the decoy hides and returns to
                        // NoDisplay, which makes the CharWork reusable by SetParm.
                        if (cw.spLoopCounter > 0) {
                            LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._08_NoDisplay, null);    // NoDisplay
                            p->decoyState = DecoyState.NoDisplay;
                        }
                        break;

                    case DecoyState.NoDisplay:
                    default:
                        // nothing
                        break;
                    }
                }
            }
        }

        //=========================================================================================
        static int seed = 0;
        /// <summary>
        /// The static initializer runs once, using seed 0, so one Random with a fixed sequence
        /// serves all decoys.
        /// </summary>
        static global::System.Random rnd = new global::System.Random(seed++);    // ランダム使用

        /// <summary>
        /// Passed to EF_FireBall.SetParm as the life of each fire wall.
        /// </summary>
        static int DecoyFireWallLife = 6;    // デコイ火柱持続時間 

        //---------------------------
        static public bool SetParm(LanveNo.System.CharWork cw, ref Vector2 Pos, bool Success, int FireWallCount, bool isSuperDecoy) 
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // A decoy that is still active is left untouched and the call returns false.
                    if (p->decoyState == DecoyState.NoDisplay) {
                        // ========================
                        // パラメタ
                        p->isSuperDecoy   = isSuperDecoy;
                        p->isSuccess      = Success;
                        p->FireWallCount  = FireWallCount;
                        p->decoyState     = DecoyState.Making;
                        p->TargetPos      = Pos;
                        // Success != false is simply Success; only a successful super decoy gets
                        // the slower speed.
                        if(isSuperDecoy && Success != false){
                            p->WalkSpeed      = DecoyWalkSpeed_Super;
                        }else{
                            p->WalkSpeed      = DecoyWalkSpeed_Normal;
                        }

                        // ========================
                        LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._03_Decoy_Make, null);    // アニメ設定
                        // Position and HP are reset on each spawn, so a reused CharWork does not
                        // keep damage from its previous life.
                        cw.chrPos = Pos;
                        cw.Prm_HP = cw.Prm_MaxHP;
                        return true;
                    }
                    return false;
                }
            }
        }

        //---------------------------
        static public bool BlowDecoy(LanveNo.System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // Only a standing decoy can be blown; one that is still Making, already in
                    // Bomb or hidden returns false. The animation choice matches the damage path
                    // in Update.
                    if (p->decoyState == DecoyState.Ready) {
                        // ========================
                        // パラメタ
                        System.SoundManager.PlaySE(System.SoundManager.SEList.SE11_DecoyCountDown , 1 , 2);    // デコイ消滅SE再生
                        p->decoyState     = DecoyState.Bomb;
                        if (p->isSuperDecoy) {
                            if (p->isSuccess) {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._11_S_Decoy_Bomb, BombAct);    // ボム
                            } else {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Decoy_Scss_Bomb, BombAct);    // ボム
                            }
                        } else {
                            if (p->isSuccess) {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Decoy_Scss_Bomb, BombAct);    // ボム
                            } else {
                                LanveNo.System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Decoy_Miss_Bomb, BombAct);    // ボム
                            }
                        }
                        return true;
                    }
                    return false;
                }
            }
        }

        //---------------------------
        static public DecoyState GetDecoyState(LanveNo.System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // The state is read through the same overlay, so it reflects the last Update,
                    // SetParm or BlowDecoy on this CharWork.
                    return p->decoyState;
                }
            }
        }

        //---------------------------
        // 否か返す
        static public bool GetDecoyQuality(LanveNo.System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // A super decoy reports true even when its isSuccess flag is false.
                    if (p->isSuperDecoy) {
                        return true;
                    } else {
                        return p->isSuccess;
                    }
                }
            }
        }

        //---------------------------
        // でコイ有効でなければ false
        static public bool GetPosition(LanveNo.System.CharWork cw , out Vector2 Pos)
        {
            unsafe
            {
                fixed (uint* ptr = cw.arrayFreeBuffer)
                {
                    FBW* p = (FBW*)ptr;
                    // Pos is always written, even when the method returns false.
                    Pos = cw.chrPos;
                    // Super or not does not matter here; the position is valid only for a
                    // successful decoy that is standing.
                    if (p->isSuccess && p->decoyState == DecoyState.Ready) {
                        return true;
                    }
                    return false;
                }
            }
        }

        //=========================================================================================
        // private data structure
        //=========================================================================================
        unsafe private struct FBW
        {
            /// <summary>
            /// The layout is overlaid on CharWork.arrayFreeBuffer and written through pointers, so
            /// it must stay unmanaged and small enough to fit that buffer.
            /// </summary>
            public int FireWallCount;
            public bool isSuccess;   // デコイで成功しているかどうか
            public bool isSuperDecoy;
            public DecoyState decoyState;
            public Vector2 TargetPos;
            public float WalkSpeed;
        };
    }
}
