/*
 * Drives a centipede boss made of up to twelve CharWork objects: a head (BodyNumber 0) and
 * segments 1 to 11. All of them share static state, because only one centipede can be active at a
 * time. Calling SetParm with BodyNumber 0 after Init spawns and places every segment, and Update
 * then runs for each object every frame. The head shifts a shared heading history, steers toward
 * the nearest player, bounces off the area edges and writes its heading into slot 0; each segment
 * replays the heading stored 12 × BodyNumber slots back, so it retraces the head's path. Damage to
 * any segment is pooled into the head's HP, and each time that HP runs out the tail segment is
 * removed and the HP refilled, until the head alone dies.
 */
using System;
using LanveNo.System;
using LanveNo.Action;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace LanveNo.EnemyAlgo
{
    public partial class Centipede : MonsterBase
    {
        #region Local parameter
        /// <summary>
        /// Shared across all segments; it supplies the head's random wait between retargets.
        /// </summary>
        private static Random rnd = new Random(); // 汎用性ランダム
        /// <summary>
        /// Three sets of nine frames (eight head directions plus one body), in normal, flashing and
        /// black forms; the order must match the offsets below.
        /// </summary>
        private enum AnimList : int
        {
            _00_Nrml_Btm,       // 通常
            _01_Nrml_Btm_Rght,
            _02_Nrml_Rght,
            _03_Nrml_Up_Rght,
            _04_Nrml_Up,
            _05_Nrml_Up_Left,
            _06_Nrml_Left,
            _07_Nrml_Btm_Left,
            _08_Nrml_Body,
            _09_Flsh_Btm,      // 点滅
            _10_Flsh_Btm_Rght,
            _11_Flsh_Rght,
            _12_Flsh_Up_Rght,
            _13_Flsh_Up,
            _14_Flsh_Up_Left,
            _15_Flsh_Left,
            _16_Flsh_Btm_Left,
            _17_Flsh_Body,
            _18_Blck_Btm,      // 黒の時
            _19_Blck_Btm_Rght,
            _20_Blck_Rght,
            _21_Blck_Up_Rght,
            _22_Blck_Up,
            _23_Blck_Up_Left,
            _24_Blck_Left,
            _25_Blck_Btm_Left,
            _26_Blck_Body,
            MAX,
        }
        /// <summary>
        /// Adding 9 to a normal entry selects its flashing twin, e.g. _02_Nrml_Rght (2) + 9 =
        /// _11_Flsh_Rght (11); adding 18 selects the black twin.
        /// </summary>
        private const int ANM_FLASH_OFFSET = 9;
        private const int ANM_BLACK_OFFSET = 18;

        /// <summary>
        /// Slot count for CWarray: index 0 is the head and 1 to 11 are segments, so at most eleven
        /// segments are spawned.
        /// </summary>
        private const int MAX_BODY_LENGTH = 12;
        /// <summary>
        /// Frames of lag between neighbouring segments: segment k waits 12 × k frames before moving
        /// and then reads heading history slot 12 × k, so segment 11 lags by 132 frames.
        /// </summary>
        private const int BODY_BORN_WAIT = 12;
        private const int MIN_WAIT_TIMER = 5;
        /// <summary>
        /// Bounds for rnd.Next, which excludes its upper bound, so a normal retarget wait is 5 to
        /// 59 frames; a hit on the head sets the full 60 instead.
        /// </summary>
        private const int MAX_WAIT_TIMER = 60;
        /// <summary>
        /// Largest turn in radians per frame; a half turn of π takes about 157 frames.
        /// </summary>
        private const float RotSpeed = 0.02f;

        /// <summary>
        /// Indexed by BodyNumber; Dead uses the head's cBodyLength as the index of the current
        /// tail.
        /// </summary>
        private static CharWork[] CWarray = new CharWork[MAX_BODY_LENGTH];
        /// <summary>
        /// Per-frame history of the head's heading angle and mirror flags, with slot 0 newest; its
        /// 156 slots cover the deepest read at slot 132.
        /// </summary>
        private static float[] WayArray = new float[156];
        private static bool[] XRevArray = new bool[156];
        private static bool[] YRevArray = new bool[156];

        #region 体力・防御パラメータ
        /// <summary>
        /// Damage taken by segments this frame, summed by RegistDamage and drained by the head's
        /// Update, so hits on segments wear down the head's HP.
        /// </summary>
        private static int cDmgPoint_Body; // 体力
        #endregion

        /// <summary>
        /// Static Act settings shared by all objects: the head with a strong attack, a no-attack
        /// set used while the head reverses after a hit or a segment flashes, and the body with a
        /// weak attack. Init rewrites them each time with the same values.
        /// </summary>
        private static Act centHeadAct = new Act();
        private static Act centNoAttack = new Act();
        private static Act centBodyAct = new Act();

        /// <summary>
        /// Per-object working state, laid over cw.arrayFreeBuffer through a pointer, so the struct
        /// must stay no larger than that buffer.
        /// </summary>
        private struct FBW
        {
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            /// <summary>
            /// Head only: frames left before a new target heading is picked; it counts down once
            /// per frame and triggers when it drops below zero.
            /// </summary>
            public int WaitTimer;
            /// <summary>
            /// Head only: number of segments actually spawned, which is under eleven when
            /// CWManager.GetWork returns null.
            /// </summary>
            public int BornBodyLength;
            /// <summary>
            /// On the head, this is the live segment count and the index of the tail in CWarray;
            /// segments receive copies through SetBodyLength.
            /// </summary>
            public int cBodyLength;
            /// <summary>
            /// Segment only: frames to wait before moving, set to 12 × BodyNumber at spawn.
            /// </summary>
            public int MoveWaitCounter;
            public int BodyNumber;
            /// <summary>
            /// Headings in radians before the mirror flags are applied; cWay turns toward nextWay
            /// by at most RotSpeed each frame.
            /// </summary>
            public float cWay;
            public float nextWay;
            public Vector2 BornPos;
            /// <summary>
            /// Either 0 or ANM_FLASH_OFFSET. While nonzero, the head shows flashing frames, uses
            /// the no-attack Act and ignores further hits for reversal.
            /// </summary>
            public int AnimNumOffset;
            /// <summary>
            /// Guards the single GameManager.Love_PublishLove call on final death.
            /// </summary>
            public bool wasLovePublish;
        }
        #endregion Local parameter

        /// <summary>
        /// Set once the head has spawned its segments and cleared when it dies; while it is set,
        /// Init refuses to start another centipede, since all the statics would be shared.
        /// </summary>
        public static bool alreadyActive = false;

        private static Vector2 DefaultWay = Vector2.UnitX;

        /// <summary>
        /// Prepares one object as a head or a segment, and returns false without touching cw when a
        /// centipede is already active. The head's SetParm calls this for each segment before it
        /// sets the flag, which is why those calls succeed. The 60,60 position set here is later
        /// replaced by SetParm.
        /// </summary>
        public static bool Init(CharWork cw)
        {
            unsafe
            {
                if (alreadyActive == true)
                {
                    return false;
                }
                // Pins the buffer so the FBW pointer stays valid while the fields are written.
                fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
                {
                    FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;

                    ptrFreeBufW->FinalTargetPos = new Vector2();
                    ptrFreeBufW->CurrentTargetPos = new Vector2();
                    ptrFreeBufW->WaitTimer = 0;
                    ptrFreeBufW->MoveWaitCounter = 0;
                    ptrFreeBufW->BornBodyLength = 0;
                    ptrFreeBufW->cBodyLength = 0;
                    ptrFreeBufW->cWay = 0;
                    ptrFreeBufW->nextWay = 0;
                    ptrFreeBufW->AnimNumOffset = 0;
                    ptrFreeBufW->wasLovePublish = false;
                }
                cw.Init(Main.CHAR_KIND.ENE_CENTIPEDE);

                #region Act

                #region Head
                centHeadAct.AtkCol_HasAtkCol = true;
                centHeadAct.AtkCol_StartFrame = 4;
                centHeadAct.AtkCol_EndFrame = 9;
                centHeadAct.AtkCol_Size = 40;
                centHeadAct.AtkCol_Damage = 20;
                centHeadAct.AtkCol_KnockBack = 0.5f;
                centHeadAct.AtkCol_Prop = Act.COL_GROUP.ENEMY;
                centHeadAct.DmgCol_Size = 32;
                centHeadAct.DmgCol_Prop = Act.COL_GROUP.ENEMY;
                #endregion Head

                #region Hit Reverse
                // No attack collision, only a size-32 damage box, so an object using this can
                // still be hit while it cannot hurt players.
                centNoAttack.AtkCol_HasAtkCol = false;
                centNoAttack.DmgCol_Size = 32;
                centNoAttack.DmgCol_Prop = Act.COL_GROUP.ENEMY;
                #endregion Hit Reverse
                #region Body
                // Same hitbox size as the head, but 1 damage instead of 20, active on frames 3 to
                // 6.
                centBodyAct.AtkCol_HasAtkCol = true;
                centBodyAct.AtkCol_StartFrame = 3;
                centBodyAct.AtkCol_EndFrame = 6;
                centBodyAct.AtkCol_Size = 40;
                centBodyAct.AtkCol_Damage = 1;
                centBodyAct.AtkCol_KnockBack = 0.5f;
                centBodyAct.AtkCol_Prop = Act.COL_GROUP.ENEMY;
                centBodyAct.DmgCol_Size = 32;
                centBodyAct.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                #endregion Body

                #endregion Act

                // 更新関数(メイン処理)登録
                cw.SetUpdateFunction(Centipede.Update);

                // 初期位置決定
                cw.chrPos.X = 60;
                cw.chrPos.Y = 60;

                cw.CW_Group = CharWork.CW_GROUP.MONSTER;

                // HP and attack are scaled by a multiplayer factor indexed by GameManager.PL_Count
                // - 1, so at least one player must be counted; e.g. a base HP of 100 with a factor
                // of 1.5 gives 150.
                cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].MaxHP[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
                cw.Prm_HP = cw.Prm_MaxHP;
                cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].WalkSpeed[Main.GAME_Difficulty];
                cw.Prm_BaseAtk = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].MultiPlay_Atk_Value[GameManager.PL_Count - 1]);
                cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE].BaseDef[Main.GAME_Difficulty];
                cw.Prm_FireRegist = 3;

                return true;
            }
        }
        /// <summary>
        /// Copies the head's live segment count into a segment's buffer.
        /// </summary>
        private static unsafe void SetBodyLength(CharWork cw, int BodyLength)
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;
                ptrFreeBufW->cBodyLength = BodyLength;
            }
        }
        /// <summary>
        /// Called from the head's Update when its HP reaches zero, and returns true only when the
        /// centipede is finished. While segments remain, it plays a death hit at the tail, releases
        /// that tail, shortens the chain and refills the head's HP; with three segments, the head
        /// must be emptied four times.
        /// </summary>
        private static unsafe bool Dead(CharWork cw)
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;
                if (ptrFreeBufW->cBodyLength > 0)
                {
                    CharWork ccw = CWManager.GetWork();
                    if (ccw != null)
                    {
                        EFF_Hit.Init(ccw);
                        // The index is the tail; with cBodyLength 3, the effect plays at segment
                        // 3.
                        EFF_Hit.SetParm(ccw, ref CWarray[ptrFreeBufW->cBodyLength].chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                    CWManager.ReleaseWork(CWarray[ptrFreeBufW->cBodyLength]);
                    // After the decrement, indices 1 to cBodyLength still name live segments, so
                    // the released slot is no longer reached through the count.
                    ptrFreeBufW->cBodyLength--;
                    for (int i = 1; i <= ptrFreeBufW->cBodyLength; i++)
                    {
                        SetBodyLength(CWarray[i], ptrFreeBufW->cBodyLength);
                    }
                    // The HP is refilled and false is returned, so Update carries on this frame.
                    cw.Prm_HP = cw.Prm_MaxHP;
                    return false;
                }
                else
                {
                    CharWork ccw = CWManager.GetWork();
                    if (ccw != null)
                    {
                        EFF_Hit.Init(ccw);
                        // cBodyLength is 0 here, so the effect plays at the head, CWarray[0].
                        EFF_Hit.SetParm(ccw, ref CWarray[ptrFreeBufW->cBodyLength].chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT);
                    }
                    if(false == ptrFreeBufW->wasLovePublish)
                    {
                        ptrFreeBufW->wasLovePublish = true;
                        GameManager.Love_PublishLove(7);
                    }
                    GameManager.MON_unRegistMonster(cw);
                    // Clearing the flag lets a later Init create a new centipede.
                    alreadyActive = false;
                    return true;
                }
            }
        }

        /// <summary>
        /// Segment animation: the body frame plus an offset, e.g. 9 gives _17_Flsh_Body, always
        /// with the no-attack Act, so a flashing segment deals no contact damage.
        /// </summary>
        private static void SetAnim(CharWork cw, int newAnimOffset)
        {
            CWManager.Anm_SetAnim_EFF(cw,
                                    (int)AnimList._08_Nrml_Body + newAnimOffset, 
                                    centNoAttack, // Act
                                    true, // 継続
                                    true, // アニメ反映
                                    false,
                                    true);
        }

        /// <summary>
        /// Head only: picks one of eight facing frames from cw.chrDir. The Z of the cross product
        /// equals -chrDir.Y, so a positive value means upward on screen, where Y grows downward,
        /// and selects the Up set. The dot product equals chrDir.X for a unit vector and is binned
        /// at ±0.85 and ±0.3. While the head reverses after a hit, each frame uses the no-attack
        /// Act; otherwise it uses the head Act, whose last flag is set only while cw.spLoopCounter
        /// is positive.
        /// </summary>
        public static unsafe void ChangeWay(CharWork cw, bool isResetFrame, bool isHitReverse)
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;
                if (0 == ptrFreeBufW->BodyNumber)
                {
                    // E.g. chrDir (0.6, -0.8) gives a dot of 0.6, in (0.3, 0.85], and a Z of 0.8 >
                    // 0, so _03_Nrml_Up_Rght is chosen.
                    float dot = Vector2.Dot(Vector2.UnitX, cw.chrDir);
                    Vector3 tmpZ = new Vector3(cw.chrDir.X, cw.chrDir.Y, 0);
                    if (Vector3.Cross(tmpZ, Vector3.UnitX).Z > 0)
                    {
                        if (dot <= 1 && dot > 0.85f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= 0.85f && dot > 0.3f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._03_Nrml_Up_Rght, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._03_Nrml_Up_Rght, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._03_Nrml_Up_Rght, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= 0.3f && dot > -0.3f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._04_Nrml_Up, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._04_Nrml_Up, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._04_Nrml_Up, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= -0.3f && dot > -0.85f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Nrml_Up_Left, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Nrml_Up_Left, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._05_Nrml_Up_Left, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                    }
                    else
                    {
                        // Downward or exactly level directions use the Bottom bins; e.g. (0, 1)
                        // gives a dot of 0 and _00_Nrml_Btm, while exactly level left or right
                        // still reaches the side frames.
                        if (dot <= 1 && dot > 0.85f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= 0.85f && dot > 0.3f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Nrml_Btm_Rght, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Nrml_Btm_Rght, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._01_Nrml_Btm_Rght, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= 0.3f && dot > -0.3f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Nrml_Btm, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Nrml_Btm, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Nrml_Btm, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else if (dot <= -0.3f && dot > -0.85f)
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Nrml_Btm_Left, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Nrml_Btm_Left, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._07_Nrml_Btm_Left, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                        else
                        {
                            if (isHitReverse)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centNoAttack, isResetFrame, true, false, false);
                            }
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, true);
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Places one object at Pos with the given BodyNumber and faces it left (-X). For the head,
        /// this also clears the heading history and spawns the segments; for a segment, it sets the
        /// body animation. Call this after Init.
        /// </summary>
        public static unsafe void SetParm(CharWork cw, ref Vector2 Pos, int BodyNumber)
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;
                cw.chrPos = Pos;
                cw.chrDir = Vector2.UnitX;
                cw.chrDir.X *= -1;
                ptrFreeBufW->BornPos = Pos;
                ptrFreeBufW->BodyNumber = BodyNumber;
                // Segment k starts moving 12 × k frames after the head, e.g. segment 2 after 24
                // frames.
                ptrFreeBufW->MoveWaitCounter = BODY_BORN_WAIT * BodyNumber;

                // Registers the object by number, so Dead can find the tail by index.
                CWarray[BodyNumber] = cw;

                if (0 == BodyNumber)
                {
                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._00_Nrml_Btm, centHeadAct);
                    // Because the history is static, stale headings from a previous centipede
                    // would otherwise steer the new segments.
                    for (int i = 0; i < WayArray.Length; i++)
                    {
                        XRevArray[i] = false;
                        YRevArray[i] = false;
                        WayArray[i] = 0;
                    }
                    // Asks for eleven works. Each new segment is numbered from the running count,
                    // not from i, so segment numbers stay contiguous from 1 even if GetWork fails
                    // for some.
                    for (int i = 1; i < MAX_BODY_LENGTH; i++)
                    {
                        CharWork ccw = CWManager.GetWork();
                        if (null != ccw)
                        {
                            ptrFreeBufW->BornBodyLength++;
                            ptrFreeBufW->cBodyLength++;
                            Centipede.Init(ccw);
                            // Passing the head's BornPos starts every segment stacked on the head;
                            // recursion stops there because segment numbers are nonzero.
                            Centipede.SetParm(ccw, ref ptrFreeBufW->BornPos, ptrFreeBufW->cBodyLength);
                        }
                    }
                    // Set only after the loop, so the segments' own Init calls above are not
                    // refused.
                    alreadyActive = true;
                }
                else
                {
                    // Segments get eleven here; Dead later overwrites it with the head's live
                    // count through SetBodyLength.
                    ptrFreeBufW->cBodyLength = 11;
                    CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._08_Nrml_Body, centBodyAct);
                }
            }
        }

        /// <summary>
        /// Adds segment damage to the shared pool that the head drains once per frame.
        /// </summary>
        private static void RegistDamage(int DmgPoint)
        {
            cDmgPoint_Body += DmgPoint;
        }

        // 更新関数: 頭が舵を取り、体はWayArrayに残った頭の進路を遅れてなぞる
        private static unsafe void Update(Main main, CharWork cw)
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* ptrFreeBufW = (FBW*)lpFreeBuffer;
                CWManager.Anm_UpdateAnimation(cw);

                if (0 == ptrFreeBufW->BodyNumber)
                {
                    #region Head
                    // 進路の履歴を1フレーム送る([0]が今の頭)
                    for (int i = WayArray.Length - 1; i > 0; i--)
                    {
                        // Shifting from the end moves every entry one slot older and drops the
                        // last; slot 0 keeps its value until it is rewritten below, so the mirror
                        // flags carry over from frame to frame.
                        WayArray[i] = WayArray[i - 1];
                        XRevArray[i] = XRevArray[i - 1];
                        YRevArray[i] = YRevArray[i - 1];
                    }

                    // 体が受けたダメージも頭の体力から引く
                    int dmg = cw.Prm_GetDmg_Point + cDmgPoint_Body;
                    // Cleared right after use, so segment damage counts once; the head's own
                    // damage comes from cw.Prm_GetDmg_Point.
                    cDmgPoint_Body = 0;
                    if (dmg > 0)
                    {
                        cw.Prm_HP -= dmg;
                        // The combo is added on every HP depletion, including those that only drop
                        // a tail segment.
                        if (cw.Prm_HP <= 0)
                        {
                            GameManager.Combo_Add(ref cw.chrPos);
                            // Returns only on final death; otherwise the head carries on with
                            // refilled HP.
                            if (Dead(cw))
                            {
                                return;
                            }
                        }
                        else if (cw.Prm_GetDmg_Point > 0 && 0 == ptrFreeBufW->AnimNumOffset)
                        {
                            // 頭を殴られたら引き返す(その間は攻撃しない)
                            XRevArray[0] = !XRevArray[0];
                            // Flipping both mirror flags turns the motion around without changing
                            // cWay, and the 60-frame wait keeps the head from retargeting while it
                            // flashes. Only direct hits on the head trigger this, not pooled
                            // segment damage, and not again while it is already flashing.
                            YRevArray[0] = !YRevArray[0];
                            ptrFreeBufW->AnimNumOffset = ANM_FLASH_OFFSET;
                            ptrFreeBufW->WaitTimer = MAX_WAIT_TIMER;
                        }
                    }

                    // 近くのプレイヤーへ舵を切る
                    ptrFreeBufW->WaitTimer--;
                    // The head retargets when the timer reaches -1; e.g. after a hit, 60 becomes
                    // 59 this frame and the retarget happens 60 frames later.
                    if (ptrFreeBufW->WaitTimer < 0)
                    {
                        ptrFreeBufW->AnimNumOffset = 0;
                        // Retargeting also ends any flashing state.
                        ptrFreeBufW->WaitTimer = rnd.Next(MIN_WAIT_TIMER, MAX_WAIT_TIMER);
                        GameManager.PL_GetNearestPlayerPos(out ptrFreeBufW->FinalTargetPos, ref cw.chrPos);
                        Vector2 vec = ptrFreeBufW->FinalTargetPos - cw.chrPos;
                        // The flags are applied here and again in WayVector, which cancels them
                        // out, so the resulting motion points at the target. E.g. with X mirrored
                        // and the target 100 to the right, vec becomes (-100, 0), the angle is π,
                        // and WayVector turns cos π = -1 back into +1.
                        if (XRevArray[0]) vec.X *= -1;
                        if (YRevArray[0]) vec.Y *= -1;
                        ptrFreeBufW->nextWay = (float)Math.Atan2(vec.Y, vec.X);
                    }
                    // Wrapping keeps the difference in [-π, π], so the head turns the short way;
                    // e.g. cWay 3.1 and nextWay -3.1 give about 0.08 rather than -6.2.
                    float diff = MathHelper.WrapAngle(ptrFreeBufW->nextWay - ptrFreeBufW->cWay);
                    if (Math.Abs(diff) <= RotSpeed)
                    {
                        ptrFreeBufW->cWay = ptrFreeBufW->nextWay;
                    }
                    else
                    {
                        // E.g. with cWay 0 and nextWay 0.05, the 0.05 difference exceeds 0.02, so
                        // cWay becomes 0.02; reaching 0.05 takes three frames.
                        ptrFreeBufW->cWay = MathHelper.WrapAngle(ptrFreeBufW->cWay + Math.Sign(diff) * RotSpeed);
                    }

                    // 画面の端で跳ね返る
                    Vector2 way = WayVector(ptrFreeBufW->cWay, XRevArray[0], YRevArray[0]);
                    Vector2 next = cw.chrPos + way * cw.Prm_WalkSpeed;
                    // Tests where the head would land this frame; leaving x 0 to 512 or y 0 to 352
                    // mirrors that axis before the move, so this frame's step already heads back
                    // inward.
                    if (next.X < 0 || next.X > 512)
                    {
                        XRevArray[0] = !XRevArray[0];
                    }
                    if (next.Y < 0 || next.Y > 352)
                    {
                        YRevArray[0] = !YRevArray[0];
                    }
                    // Stored after the bounce, so segments later replay exactly the same step.
                    WayArray[0] = ptrFreeBufW->cWay;

                    // chrDir drives both this frame's movement and ChangeWay's choice of facing.
                    cw.chrDir = WayVector(WayArray[0], XRevArray[0], YRevArray[0]);
                    cw.chrPos += cw.chrDir * cw.Prm_WalkSpeed;
                    // A nonzero offset means a hit reversal, which makes ChangeWay select the
                    // no-attack Act.
                    ChangeWay(cw, false, 0 != ptrFreeBufW->AnimNumOffset);
                    // Shifts the chosen normal frame to its flashing twin, e.g. _06 + 9 =
                    // _15_Flsh_Left.
                    cw.spAnmNum += ptrFreeBufW->AnimNumOffset;
                    #endregion Head
                }
                else
                {
                    #region Body
                    // ダメージは頭へ送り、点滅の間は攻撃しない
                    if (cw.Prm_GetDmg_Point > 0)
                    {
                        // A segment's damage is not taken from its own HP here; it is pooled for
                        // the head.
                        RegistDamage(cw.Prm_GetDmg_Point);
                        // The flashing body frame uses the no-attack Act, so a segment that has
                        // been hit stops dealing contact damage.
                        SetAnim(cw, ANM_FLASH_OFFSET);
                    }
                    else if (cw.spLoopCounter > 0)
                    {
                        // While cw.spLoopCounter is positive and no new hit arrives, this restores
                        // the normal body frame with the attacking body Act, ending the flash.
                        CWManager.Anm_SetAnim_EFF(cw, (int)AnimList._08_Nrml_Body, centBodyAct, false, true, false, true);
                    }

                    // 生まれた順に遅れて、頭の通った道をなぞる
                    if (ptrFreeBufW->MoveWaitCounter > 0)
                    {
                        // Segment k stays at the spawn point until its delay runs out.
                        ptrFreeBufW->MoveWaitCounter--;
                    }
                    else
                    {
                        // Segment k reads the head's heading and mirror flags from 12 × k slots
                        // back; e.g. segment 4 reads slot 48. Having started at the head's spawn
                        // point and waited the same lag, it moves at the same walk speed and
                        // repeats the head's steps.
                        int old = ptrFreeBufW->BodyNumber * BODY_BORN_WAIT;
                        cw.chrPos += WayVector(WayArray[old], XRevArray[old], YRevArray[old]) * cw.Prm_WalkSpeed;
                    }
                    #endregion Body
                }
            }
        }

        /// <summary>
        /// Turns a heading angle into a unit direction and mirrors X and/or Y; e.g. angle 0 gives
        /// (-1, 0) with XRev and stays (1, 0) with only YRev.
        /// </summary>
        private static Vector2 WayVector(float Way, bool XRev, bool YRev)
        {
            Vector2 vec = new Vector2((float)Math.Cos(Way), (float)Math.Sin(Way));
            if (XRev) vec.X *= -1;
            if (YRev) vec.Y *= -1;
            return vec;
        }
    }
}
