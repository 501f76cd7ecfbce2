/*
 * Runs a stationary catapult that one player at a time can board to aim a reticle and lob rocks at
 * it. Init lays the per-object state over the work's free buffer and allocates two helper works, a
 * reticle and a rider label, whose IDs are kept in that state. Update runs every frame: it applies
 * damage or repair, steers the reticle through MoveReticle while someone rides, and steps a
 * four-state reload cycle. RideOnCatapult is where a rider is attached or detached, and
 * ReleaseCatapult tears down both helper works before freeing the catapult itself.
 */
using System;
using Microsoft.Xna.Framework;
using LanveNo;
using LanveNo.System;
using LanveNo.Action;


namespace LanveNo.EnemyAlgo
{
    public static partial class Catapult
    {
        #region 静的メンバ
        /// <summary>
        /// Held input is normalized and scaled by this before smoothing in MoveReticle, so the
        /// speed settles near 5.25 pixels per frame: v = 0.95v + 0.075 × 3.5 gives v = 0.2625 /
        /// 0.05.
        /// </summary>
        static float ReticleSpeed = 3.5f;
        /// <summary>
        /// Frames spent in NoStone after a throw, because Update lowers ReadyCount by one per call.
        /// </summary>
        static int ReloadTime = 150;
        /// <summary>
        /// Both the starting HP and the repair cap. The pinch threshold is a third of it, which is
        /// 266 after integer division.
        /// </summary>
        static int MAX_HP = 800;
        /// <summary>
        /// This value also sets the lockout after a dismount, and it is the divisor that turns
        /// RideTimer into ReticlePositionValue, so its 10 frames take that value from 0.9 down to
        /// 0.
        /// </summary>
        static int RideUpTime = 10;//リフトアップ(乗り降り)にかかる時間

        /// <summary>
        /// Every catapult shares this one Act. Init rewrites its barricade damage box, size 26,
        /// each time, and the catapult's animation changes pass it.
        /// </summary>
        static LanveNo.Action.Act CatAct = new LanveNo.Action.Act();
        #endregion

        #region アニメーションリスト定義
        /// <summary>
        /// The first four entries line up with CAT_State and the next four are their pinch
        /// versions, because Update picks the animation as the state plus READY_NOSTONE_PINCH.
        /// Reordering either enum changes which animation plays.
        /// </summary>
        public enum CAT_AnimList
        {
            READY_NOSTONE ,
            READY_SET,
            READY_OK,
            FIRE,
            READY_NOSTONE_PINCH,
            READY_SET_PINCH,
            READY_OK_PINCH,
            FIRE_PINCH,
            FLY_ROCK,
            BRAKE_ROCK,
            Reticle
        }

        /// <summary>
        /// The cycle runs NoStone, Reday_Set, Ready_OK, Fire, then back to NoStone. The numeric
        /// values double as animation indices.
        /// </summary>
        public enum CAT_State
        {
            NoStone,
            Reday_Set,
            Ready_OK,
            Fire
        }
        #endregion

        #region buffer構造体
        /// <summary>
        /// Every method overlays this struct on cw.arrayFreeBuffer through a pinned pointer, so the
        /// state lives inside the work itself. Any change to field order or size changes what each
        /// method reads.
        /// </summary>
        private struct FBW
        {
            //カタパルトが持っているワーク
            public CAT_State State;//状態
            public int ReadyCount;//石発射までの時間
            public int RideTimer;//リフトアップ時間計測
            public int PlIndex;//座っているPLの番号 -1は座っていない
            public int Pl_CWID;//PLのCW_ID
            /// <summary>
            /// Stays -1 if Init could not get a work for this helper, and the same goes for
            /// PLinfo_CWID.
            /// </summary>
            public int Ret_CWID;//照準のCW_ID
            public int PLinfo_CWID;//PL情報のCW_ID
            public bool isPinch;
            /// <summary>
            /// Smoothed reticle velocity in pixels per frame, carried from frame to frame.
            /// </summary>
            public Vector2 PadDir;
            public float ReticlePositionValue;//照準の上下表示位置(0で0％1で100％)
            /// <summary>
            /// The reticle position before the lift-up squash and the screen clamp. It starts at
            /// the catapult's own position when someone boards.
            /// </summary>
            public Vector2 LocalReticlePos;
            
        }
        #endregion

        #region 初期化関数
        /// <summary>
        /// Run this before SetParm and before any ride, since it builds the buffer state and helper
        /// works the other methods read. It also registers the catapult with GameManager, which
        /// Update undoes when the catapult breaks.
        /// </summary>
        public static unsafe void Init(CharWork cw)
        {
            cw.Init(Main.CHAR_KIND.EF_CATAPULT);
            cw.Prm_HP = MAX_HP;
            cw.Prm_FireRegist = 0.5f;
            cw.isActive = true;
            cw.CW_Group = CharWork.CW_GROUP.OBJECT;
            cw.chrDrawLayer = 5;
            CatAct.DmgCol_Prop = LanveNo.Action.Act.COL_GROUP.BARRICADE;
            CatAct.DmgCol_Size = 26;
            CWManager.Anm_SetAnim_EFF(cw, 0, CatAct);
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    pFBW->State = CAT_State.Ready_OK;//最初は石が有る状態
                    pFBW->ReadyCount = -1;//最初は石を持っている状態
                    // Because this starts at 10, Update's no-rider branch must count it down
                    // before RideOnCatapult accepts the first rider.
                    pFBW->RideTimer = 10;
                    pFBW->PlIndex = -1;
                    pFBW->Pl_CWID = -1;//PLのCW_ID
                    pFBW->isPinch = false;
                    pFBW->PadDir = Vector2.Zero;
                    pFBW->Ret_CWID = -1;
                    pFBW->PLinfo_CWID = -1;
                    pFBW->ReticlePositionValue = 1.0f;
                    // The reticle is its own work, drawn on layer 8 above the catapult's layer 5,
                    // and it stays inactive until a player boards.
                    CharWork workRet = CWManager.GetWork();
                    if (workRet != null)
                    {
                        workRet.Init(Main.CHAR_KIND.EF_CATAPULT);
                        workRet.isActive = false;
                        workRet.Act_cAct = null;
                        workRet.CW_Group = CharWork.CW_GROUP.OBJECT;
                        workRet.chrDrawLayer = 8;
                        pFBW->Ret_CWID = workRet.CW_ID;
                    }
                    // The second helper work is the rider label, shown 32 pixels above the
                    // catapult and also hidden until someone boards.
                    workRet = CWManager.GetWork();
                    if (workRet != null)
                    {
                        workRet.Init(Main.CHAR_KIND.SYS_PLINFO);
                        workRet.isActive = false;
                        workRet.Act_cAct = null;
                        workRet.CW_Group = CharWork.CW_GROUP.OBJECT;
                        workRet.chrDrawLayer = 6;
                        pFBW->PLinfo_CWID = workRet.CW_ID;
                    }
                }
            }            
            cw.SetUpdateFunction(Update);
            GameManager.GMINFO_SetNewCatapult();
        }

        /// <summary>
        /// Any rider is detached first, so the player is freed and the helpers are hidden. Then
        /// both helper works and the field cell are released. The catapult's own work goes last
        /// because the buffer pointer reads from it until then.
        /// </summary>
        static void ReleaseCatapult(CharWork cw)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    //PLが乗っているならPlに解除指示
                    if (pFBW->PlIndex != -1)
                    {
                        GameManager.PL_RideOnValkyrie(pFBW->PlIndex, false);
                        RideOnCatapult(cw, GameManager.PL_GetCW_byIndex(pFBW->PlIndex), pFBW->PlIndex, false);
                    }
                    //できればこんなの必要ない
                    CharWork workPLinfo = CWManager.GetCharWorkByID(pFBW->PLinfo_CWID);
                    CWManager.ReleaseWork(workPLinfo);

                    //PLが操作している照準を解除する
                    CharWork workRet = CWManager.GetCharWorkByID(pFBW->Ret_CWID);
                    CWManager.ReleaseWork(workRet);
                    //完了
                    FieldManager.RemovePosition((int)(cw.chrPos.X), (int)(cw.chrPos.Y), cw.CW_ID);
                    CWManager.ReleaseWork(cw);
                }
            }
        }
        #endregion

        #region 自動処理関数
        /// <summary>
        /// Steers the reticle from the rider's held D-pad and does nothing when nobody rides.
        /// PositionValue runs from 1 to 0 during lift-up and squashes the reticle's Y toward the
        /// top, so at 1 it sits at the clamped top edge and at 0 it shows its true position.
        /// </summary>
        static void MoveReticle(LanveNo.System.CharWork cw,float PositionValue)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    if (pFBW->PlIndex >= 0)
                    {
                        CharWork workRet = CWManager.GetCharWorkByID(pFBW->Ret_CWID);
                        CWManager.Anm_UpdateAnimation(workRet, 1);

                        Vector2 tempPad = Vector2.Zero;
                        // When opposite directions are both held, the later check wins, so down
                        // beats up and right beats left.
                        if ((GameStick.intPadHold[pFBW->PlIndex] & GameStick.GPAD_COM_U) > 0)//上
                        {
                            tempPad.Y = -1.0f;
                        }
                        if ((GameStick.intPadHold[pFBW->PlIndex] & GameStick.GPAD_COM_D) > 0)//下
                        {
                            tempPad.Y = 1.0f;
                        }
                        if ((GameStick.intPadHold[pFBW->PlIndex] & GameStick.GPAD_COM_L) > 0)//左
                        {
                            tempPad.X = -1.0f;
                        }
                        if ((GameStick.intPadHold[pFBW->PlIndex] & GameStick.GPAD_COM_R) > 0)//右
                        {
                            tempPad.X = 1.0f;
                        }

                        if(tempPad.Length()>0)
                        {
                            // Normalizing keeps diagonal movement at the same speed as straight
                            // movement.
                            tempPad.Normalize();
                            tempPad *= ReticleSpeed;
                            // Blends 95% of the old velocity with the new input, so the reticle
                            // speeds up gradually instead of jumping.
                            pFBW->PadDir = pFBW->PadDir * 0.95f + tempPad * 0.075f;
                        }
                        else
                        {
                            // With no input the velocity loses a quarter each frame, so a 4-pixel
                            // drift falls to about 1.3 after four frames.
                            pFBW->PadDir = pFBW->PadDir * 0.75f;
                        }                        
                        //移動量
                        pFBW->LocalReticlePos += pFBW->PadDir;
                        // Squash example: with LocalReticlePos.Y at 200 and PositionValue at 0.5,
                        // the drawn Y is 100.
                        workRet.chrPos = pFBW->LocalReticlePos;
                        //高度な表現なので見ても役に立たないかも
                        workRet.chrPos.Y = pFBW->LocalReticlePos.Y * (1.0f - PositionValue);
                        //画面外に出て欲しくないので補正
                        if (workRet.chrPos.X < 32)
                        {
                            // Keeps the reticle, and so the rock's landing point, within X 32–480
                            // and Y 32–320.
                            workRet.chrPos.X = 32;
                        }
                        if (workRet.chrPos.X > 480)
                        {
                            workRet.chrPos.X = 480;
                        }
                        if (workRet.chrPos.Y < 32)
                        {
                            workRet.chrPos.Y = 32;
                        }
                        if (workRet.chrPos.Y > 320)
                        {
                            workRet.chrPos.Y = 320;
                        }
                        // The clamped position is written back only after lift-up ends, so the
                        // stored position cannot run past the edges. During lift-up,
                        // LocalReticlePos keeps moving unclamped.
                        if (PositionValue == 0.0f)
                        {
                            pFBW->LocalReticlePos = workRet.chrPos;
                        }
                    }                    
                }
            }
        }

        /// <summary>
        /// The order matters. Damage can release the catapult and return before anything else reads
        /// the buffer. Rider handling runs before the state machine, so a dismount on this frame
        /// also blocks firing. The animation is chosen last, from the final state.
        /// </summary>
        static void Update(Main main, CharWork cw)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    CWManager.Anm_UpdateAnimation(cw, 1);

                    //ダメージと修理
                    if (cw.Prm_GetDmg_Point != 0)
                    {
                        // A negative damage value works as a repair, and the cap keeps repairs
                        // from going above MAX_HP.
                        cw.Prm_HP -= cw.Prm_GetDmg_Point;
                        if (cw.Prm_HP > MAX_HP)
                        {
                            cw.Prm_HP = MAX_HP;
                        }
                        cw.Prm_GetDmg_Point = 0;
                        if (cw.Prm_HP <= 0)
                        {
                            //壊れた
                            SoundManager.PlaySE(SoundManager.SEList.SE26_BarBreak, 1, 2);
                            // The GameManager counters are updated before ReleaseCatapult, and the
                            // return keeps the rest of Update from touching the freed work.
                            GameManager.Gscr_Add_BrokenBarricade_Count();
                            GameManager.GMINFO_DeleteCatapult();
                            GameManager.GMINFO_DeletFieldObject();
                            ReleaseCatapult(cw);
                            return;
                        }
                        // This is recomputed only on frames where damage or repair arrives. For
                        // example, 300 HP minus 40 gives 260, which is below 266, so pinch turns
                        // on and the warning plays.
                        pFBW->isPinch = cw.Prm_HP < MAX_HP / 3;
                        if (pFBW->isPinch)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE46_BarDamage_Danger, 1, 1, 1f);
                        }
                        else if (cw.Prm_HP == MAX_HP)
                        {
                            // The full-repair sound plays only when a repair lands exactly on the
                            // cap.
                            SoundManager.PlaySE(SoundManager.SEList.SE63_FullRepair, 0, 0);
                        }
                    }

                    //乗っているPLの操作
                    if (pFBW->PlIndex >= 0)
                    {
                        CharWork workPLinfo = CWManager.GetCharWorkByID(pFBW->PLinfo_CWID);
                        CWManager.Anm_UpdateAnimation(workPLinfo, 1);
                        // RideOnCatapult set this to RideUpTime. While it counts down, dismount
                        // and fire requests are both ignored.
                        if (pFBW->RideTimer > 0)
                        {
                            //リフトアップ中、照準は上から降りてくる
                            pFBW->RideTimer--;
                            // Example: from 10, the first frame gives 9 / 10 = 0.9, the tenth
                            // frame gives 0, and the value stays at 0 afterwards.
                            pFBW->ReticlePositionValue = (float)pFBW->RideTimer / RideUpTime;
                        }
                        else if ((GameStick.intPadTrigger[pFBW->PlIndex] & GameStick.GPAD_X) > 0)
                        {
                            //降りる
                            GameManager.PL_RideOnValkyrie(pFBW->PlIndex, false);
                            // Dismounting sets PlIndex to -1 and RideTimer back to RideUpTime, so
                            // the MoveReticle call below does nothing and boarding is refused for
                            // the next ten frames.
                            RideOnCatapult(cw, GameManager.PL_GetCW_byIndex(pFBW->PlIndex), pFBW->PlIndex, false);
                        }
                        MoveReticle(cw, pFBW->ReticlePositionValue);
                    }
                    else if (pFBW->RideTimer > 0)
                    {
                        pFBW->RideTimer--;//降りた直後はすぐに乗れない
                    }

                    switch (pFBW->State)
                    {
                        case CAT_State.NoStone://石の補充待ち
                            // Counts down the ReloadTime frames. From 150 it reaches 0 after 150
                            // calls.
                            pFBW->ReadyCount--;
                            if (pFBW->ReadyCount <= 0)
                            {
                                pFBW->State = CAT_State.Reday_Set;
                            }
                            break;
                        case CAT_State.Reday_Set://石をセット中
                            // spLoopCounter turns positive once the current animation has played
                            // through, so the stone-loading animation finishes before the catapult
                            // becomes ready.
                            if (cw.spLoopCounter > 0)
                            {
                                pFBW->State = CAT_State.Ready_OK;
                                pFBW->ReadyCount = -1;
                            }
                            break;
                        case CAT_State.Ready_OK://乗っているPLがボタンを押したら照準へ石を投げる
                            // Firing needs a rider who is past lift-up plus a fresh A press; a
                            // held button does not count.
                            if (pFBW->PlIndex >= 0 && pFBW->RideTimer <= 0
                                && (GameStick.intPadTrigger[pFBW->PlIndex] & GameStick.GPAD_A) > 0)
                            {
                                CharWork workRock = CWManager.GetWork();
                                if (workRock != null)
                                {
                                    Vector2 startPos = cw.chrPos;
                                    // The rock travels from the catapult to wherever the reticle
                                    // is now, and the rider's work is passed along with the two
                                    // positions.
                                    Vector2 endPos = CWManager.GetCharWorkByID(pFBW->Ret_CWID).chrPos;
                                    Rock.Init(workRock);
                                    Rock.SetPosition(workRock, ref startPos, ref endPos, GameManager.PL_GetCW_byIndex(pFBW->PlIndex));
                                }
                                // The state moves to Fire whether or not a rock work was
                                // available.
                                pFBW->State = CAT_State.Fire;
                            }
                            break;
                        case CAT_State.Fire://投げ終わったら補充待ち
                            if (cw.spLoopCounter > 0)
                            {
                                pFBW->State = CAT_State.NoStone;
                                // The reload countdown starts only after the throw animation has
                                // played through.
                                pFBW->ReadyCount = ReloadTime;
                            }
                            break;
                    }

                    //状態とピンチに合わせたアニメーション
                    int anim = (int)pFBW->State + (pFBW->isPinch ? (int)CAT_AnimList.READY_NOSTONE_PINCH : 0);
                    // Setting the animation only when it changes avoids restarting the current
                    // animation every frame.
                    if (cw.spAnmNum != anim)
                    {
                        CWManager.Anm_SetAnim_EFF(cw, anim, CatAct);
                    }
                }
            }
        }

        #endregion
        
        #region 外部から操作する全般
        /// <summary>
        /// Claims the field cell at the truncated integer coordinates. On failure the position is
        /// left unchanged and false is returned.
        /// </summary>
        public static bool SetParm(LanveNo.System.CharWork cw, ref Vector2 Pos)
        {
            if (FieldManager.SetNewPosition((int)Pos.X, (int)Pos.Y, cw.CW_ID))
            {
                cw.chrPos = Pos;
                return true;
            }
            return false;
        }

        //PLが乗る(isRideOn=true)・降りる(false)。乗れなかったらfalse
        public static bool RideOnCatapult(CharWork cat, CharWork pl, int plIndex, bool isRideOn)
        {
            unsafe//ワーク構造体を定義して使いやすいようにする
            {
                fixed (uint* pbuffer = cat.arrayFreeBuffer)
                {
                    FBW* pFBW = (FBW*)pbuffer;
                    // Both helper works are looked up by the IDs stored in Init before either
                    // branch uses them.
                    CharWork workRet = CWManager.GetCharWorkByID(pFBW->Ret_CWID);
                    CharWork workPLinfo = CWManager.GetCharWorkByID(pFBW->PLinfo_CWID);
                    if (isRideOn)
                    {
                        //他のPLが乗っている、または降りた直後
                        if (pFBW->PlIndex != -1 || pFBW->RideTimer > 0)
                        {
                            // A refused ride leaves the catapult's state unchanged.
                            return false;
                        }
                        pFBW->PlIndex = plIndex;
                        pFBW->Pl_CWID = pl.CW_ID;
                        // Starting the lift-up timer here also drives the reticle's descent in
                        // Update and blocks fire and dismount until it ends.
                        pFBW->RideTimer = RideUpTime;
                        pFBW->ReticlePositionValue = 1.0f;
                        pFBW->PadDir = Vector2.Zero;
                        // The reticle's stored position, the player and the visible reticle are
                        // all snapped to the catapult, and the reticle starts from rest.
                        pFBW->LocalReticlePos = cat.chrPos;
                        pl.chrPos = cat.chrPos;
                        //照準を出す
                        CWManager.Anm_SetAnim_EFF(workRet, (int)CAT_AnimList.Reticle);
                        workRet.chrPos = cat.chrPos;
                        workRet.isActive = true;
                        //誰が乗っているかをカタパルトの上に出す
                        CWManager.Anm_SetAnim_EFF(workPLinfo, plIndex * 6 + (int)GameManager.PL_ColorArray[plIndex]);
                        workPLinfo.chrPos = cat.chrPos;
                        workPLinfo.chrPos.Y -= 32;
                        workPLinfo.isActive = true;
                    }
                    else
                    {
                        // Dismounting ignores the pl argument and does not move the player. The
                        // callers handle the player side through GameManager.PL_RideOnValkyrie.
                        pFBW->PlIndex = -1;
                        pFBW->Pl_CWID = -1;
                        // Reusing RideUpTime here creates the lockout that makes ride requests
                        // fail until Update counts it back to zero.
                        pFBW->RideTimer = RideUpTime;
                        workRet.isActive = false;
                        workPLinfo.isActive = false;
                    }
                    // Dismounting always returns true, even when nobody was riding.
                    return true;
                }
            }
        }
        #endregion        

    }
}
