/*
 * Runs a centipede enemy made of one head and up to eleven body segments, each a separate CharWork
 * whose free buffer is read as an FBW through a pinned pointer. SetParm on segment 0 spawns and
 * numbers the body. From then on, Update steers the head toward the nearest player, turning a
 * little each frame and bouncing off the field edges, and pushes its heading and mirror flags into
 * static history arrays. Each body segment waits 12 frames per segment number, then replays the
 * head's heading from that many frames back, so it walks the head's path. Damage to the body goes
 * into a static pool that the head subtracts from its own HP. Because all this state is static,
 * only one centipede can be active at a time.
 */
using System;


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using LanveNo;
using LanveNo.Action;
using LanveNo.System;


namespace LanveNo.EnemyAlgo
{
    public partial class Centipede_Dark : MonsterBase  
    {
        // 静的に確保するワークの構造体
        struct FBW
        {
            /// <summary>
            /// Nearest player position, fetched each time the steering timer runs out; it is used
            /// only to work out nextWay.
            /// </summary>
            public Vector2 FinalTargetPos;
            public Vector2 CurrentTargetPos;
            /// <summary>
            /// Frames left until the head re-aims at a player. After a hit on the head it is set to
            /// MAX_WAIT_TIMER so the head keeps fleeing for that long.
            /// </summary>
            public int WaitTimer;            
            /// <summary>
            /// Only the head's copies of these counters matter. cBodyLength is the number of live
            /// segments and also the CWarray index of the current tail, and Dead lowers it by one
            /// per lost segment.
            /// </summary>
            public int BornBodyLength;
            public int cBodyLength;

            /// <summary>
            /// Start delay of a body segment, set to BODY_BORN_WAIT * BodyNumber by SetParm.
            /// Segment 3 stays still for 36 frames.
            /// </summary>
            public int MoveWaitCounter;
            /// <summary>
            /// 0 means the head and 1..n mean body segments. It indexes CWarray and sets how far
            /// back in the history arrays a segment reads.
            /// </summary>
            public int BodyNumber;

            /// <summary>
            /// Current and wanted heading in radians. Each frame the head moves cWay toward nextWay
            /// by at most RotSpeed.
            /// </summary>
            public float cWay;
            public float nextWay;

            /// <summary>
            /// Spawn point shared by the head and every segment, so all segments start stacked on
            /// the head.
            /// </summary>
            public Vector2 BornPos;
            /// <summary>
            /// Either 0 or ANM_FLASH_OFFSET. Update adds it to the head's animation number after
            /// ChangeWay picks a direction.
            /// </summary>
            public int AnimNumOffset;

            /// <summary>
            /// Makes sure the love reward in Dead is published only once.
            /// </summary>
            public bool wasLovePublish;
        }

        //------------------------------------ 
        private const int MAX_BODY_LENGTH = 12;
        /// <summary>
        /// Frames between segment start times. It is also the history stride, so segment n reads
        /// entry n*12.
        /// </summary>
        private const int BODY_BORN_WAIT = 12;
        /// <summary>
        /// Bounds for rnd.Next. The upper bound is exclusive, so re-aim delays run from 5 to 59
        /// frames.
        /// </summary>
        private const int MIN_WAIT_TIMER = 5;
        private const int MAX_WAIT_TIMER = 60;
        
        /// <summary>
        /// Largest heading change per frame, in radians.
        /// </summary>
        private const float RotSpeed = 0.02f;

        /// <summary>
        /// Damage reported by body segments since the head's last Update. The head adds it to its
        /// own hit and then clears it.
        /// </summary>
        private static int cDmgPoint_Body = 0;
        // 体用のダメージポイント


        public static bool alreadyActive = false;
        /// <summary>
        /// One generator shared by every centipede segment.
        /// </summary>
        static Random rnd = new Random();
        /// <summary>
        /// Segment works indexed by BodyNumber. Dead uses it to find the tail to remove.
        /// </summary>
        static CharWork[] CWarray = new CharWork[MAX_BODY_LENGTH];

        /// <summary>
        /// Heading history with 13*12 = 156 slots. Slot k holds the head's heading and mirror flags
        /// from k frames ago. The deepest slot read is 11*12 = 132.
        /// </summary>
        static float[] WayArray = new float[13 * MAX_BODY_LENGTH];
        static bool[] XRevArray = new bool[13 * MAX_BODY_LENGTH];
        static bool[] YRevArray = new bool[13 * MAX_BODY_LENGTH];

        /// <summary>
        /// The AnimList has blocks of nine: eight directions and then a body frame. Adding 9 moves
        /// a pose into the flash block, so _02_Nrml_Rght + 9 = _11_Flsh_Rght.
        /// </summary>
        private const int ANM_FLASH_OFFSET = 9;
        private const int ANM_BLACK_OFFSET = 18;

        /// <summary>
        /// These values are cast to int for Anm_SetAnim_EFF, so the block order is what the offset
        /// arithmetic in SetAnim and Update depends on.
        /// </summary>
        private enum AnimList
        {
            _00_Nrml_Btm,
            _01_Nrml_Btm_Rght,
            _02_Nrml_Rght,
            _03_Nrml_Up_Rght,
            _04_Nrml_Up,
            _05_Nrml_Up_Left,
            _06_Nrml_Left,
            _07_Nrml_Btm_Left,
            _08_Nrml_Body,

            _09_Flsh_Btm,
            _10_Flsh_Btm_Rght,
            _11_Flsh_Rght,
            _12_Flsh_Up_Rght,
            _13_Flsh_Up,
            _14_Flsh_Up_Left,
            _15_Flsh_Left,
            _16_Flsh_Btm_Left,
            _17_Flsh_Body,

            _18_Blck_Btm,
            _19_Blck_Btm_Rght,
            _20_Blck_Rght,
            _21_Blck_Up_Rght,
            _22_Blck_Up,
            _23_Blck_Up_Left,
            _24_Blck_Left,
            _25_Blck_Btm_Left,
            _26_Blck_Body,
            MAX
        }

        /// <summary>
        /// Static collision setups shared by every segment. The head hits for 20 on frames 4 to 9,
        /// centNoAttack has only a hurtbox, and the body hits for 1 on frames 3 to 6. Every Init
        /// call writes the same values again.
        /// </summary>
        private static Act centHeadAct = new Act();
        private static Act centNoAttack = new Act();
        private static Act centBodyAct = new Act();

        /// <summary>
        /// Reference axis for ChangeWay's dot product.
        /// </summary>
        private static Vector2 DefaultWay = Vector2.UnitX;


        //---------------------------------------------------
        //
        public static unsafe bool Init( CharWork cw )
        {
            // Refuses to start a second centipede. The head's SetParm calls Init for each segment
            // before it sets alreadyActive, so those segment Inits still pass.
            if (alreadyActive) { return false; }

            // Pins the buffer so the FBW pointer stays valid inside this block. Every method that
            // touches FBW repeats this pattern.
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                fbw->FinalTargetPos = new Vector2(0, 0);
                fbw->CurrentTargetPos = new Vector2(0, 0);
                fbw->WaitTimer = 0;

                fbw->MoveWaitCounter = 0;

                fbw->BornBodyLength = 0;
                fbw->cBodyLength = 0;

                fbw->cWay = 0f;
                fbw->nextWay = 0f;
                fbw->AnimNumOffset = 0;

                fbw->wasLovePublish = false;

            }

            cw.Init(Main.CHAR_KIND.ENE_CENTIPEDE_DARK);

            {
                centHeadAct.AtkCol_HasAtkCol = true;
                centHeadAct.AtkCol_StartFrame = 4;
                centHeadAct.AtkCol_EndFrame = 9;
                centHeadAct.AtkCol_Size = 40;
                centHeadAct.AtkCol_Damage=20;
                centHeadAct.AtkCol_KnockBack = 1.25f;           
                centHeadAct.AtkCol_Prop = Act.COL_GROUP.ENEMY;
    
                centHeadAct.DmgCol_Size = 32;
                centHeadAct.DmgCol_Prop = Act.COL_GROUP.ENEMY;

                centNoAttack.AtkCol_HasAtkCol = false;
                centNoAttack.DmgCol_Size = 32;
                centNoAttack.DmgCol_Prop = Act.COL_GROUP.ENEMY;
                    
                centBodyAct.AtkCol_HasAtkCol = true;
                centBodyAct.AtkCol_StartFrame = 3;
                centBodyAct.AtkCol_EndFrame = 6;
                centBodyAct.AtkCol_Size = 40;
                centBodyAct.AtkCol_Damage=1;
                centBodyAct.AtkCol_KnockBack = 1.25f;           
                centBodyAct.AtkCol_Prop = Act.COL_GROUP.ENEMY;

                centBodyAct.DmgCol_Size = 32;
                centBodyAct.DmgCol_Prop = Act.COL_GROUP.ENEMY;
            }


            cw.SetUpdateFunction(Update);             // 通常ルーチンを 設定して 更新開始

            // Placeholder position. SetParm replaces it with the spawn point.
            cw.chrPos.X = 60;
            cw.chrPos.Y = 60;

            cw.CW_Group = CharWork.CW_GROUP.MONSTER;    // グループを「敵１」に指定

            // エネミーパラメータより
            cw.Prm_MaxHP = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].MaxHP[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
            // Max HP is the table value for the difficulty times the multiplayer factor for
            // PL_Count-1, cut to int. Dead refills the head to this value each time it loses a
            // segment.
            cw.Prm_HP = cw.Prm_MaxHP;  

            cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].WalkSpeed[Main.GAME_Difficulty];
            cw.Prm_BaseAtk = (int)(Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].BaseAtk[Main.GAME_Difficulty]
                                    * Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].MultiPlay_Atk_Value[GameManager.PL_Count - 1]);
            cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.CENTIPEDE_DARK].BaseDef[Main.GAME_Difficulty];

            cw.Prm_FireRegist = 3.0f;

            return true;

        }


        //---------------------------------------------------
        //
        private static unsafe bool Dead( CharWork cw )
        {
            // Runs when the head's HP reaches zero. While body segments remain, it removes only
            // the tail, refills the head's HP and returns false so the head keeps going. With 11
            // segments the HP bar has to be emptied 12 times.
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                if (fbw->cBodyLength > 0)
                {
                    // The hit effect appears only if a free work can be taken. The tail segment is
                    // released either way.
                    CharWork DeadEffect3 = CWManager.GetWork();

                    if (DeadEffect3 != null)
                    {
                        EFF_Hit.Init( DeadEffect3 );
                        EFF_Hit.SetParm( DeadEffect3, ref CWarray[fbw->cBodyLength].chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT );
                    }

                    // The released segment is the one at index cBodyLength, the highest live
                    // number, so the centipede shrinks from its end.
                    CWManager.ReleaseWork(CWarray[fbw->cBodyLength]);
                    
                    fbw->cBodyLength--;
                    
                    cw.Prm_HP = cw.Prm_MaxHP;

                    return false;
                }
                else
                {
                    // Here cBodyLength is 0, so CWarray[0] is the head itself and the effect
                    // appears on it.
                    CharWork DeadEffect3 = CWManager.GetWork();

                    if (DeadEffect3 != null)
                    {
                        EFF_Hit.Init( DeadEffect3 );
                        EFF_Hit.SetParm( DeadEffect3, ref CWarray[fbw->cBodyLength].chrPos, EFF_Hit.HIT_TYPE.DEATH_HIT );
                    }
                }
            
                // Clearing alreadyActive lets a later Init start a new centipede.
                GameManager.MON_unRegistMonster( cw );

                alreadyActive = false;

                // 愛：10
                if ( !fbw->wasLovePublish )
                {
                    // The flag is set before publishing, so a repeated Dead call cannot award the
                    // love twice.
                    fbw->wasLovePublish = true;
                    GameManager.Love_PublishLove(10);
                }
            }

            return true;                    
        }

        //---------------------------------------------------
        //  
        private static void SetAnim(CharWork cw, int newAnimOffset)
        {
            // An offset of 0 gives _08_Nrml_Body and ANM_FLASH_OFFSET gives _17_Flsh_Body. Both
            // use centNoAttack, so a flashing segment cannot hit.
            CWManager.Anm_SetAnim_EFF( cw, (int)(AnimList._08_Nrml_Body + newAnimOffset), centNoAttack, true, true, false, true );
        }

        public static unsafe void ChangeWay( CharWork cw, bool isResetFrame, bool isHitReverse )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // Only the head chooses directional sprites. For a body segment this method does
                // nothing.
                if (fbw->BodyNumber == 0)
                {
                    // Dot with UnitX equals chrDir.X, the cosine of the heading when chrDir is a
                    // unit vector, as WayVector returns.
                    float way = Vector2.Dot( DefaultWay, cw.chrDir);

                    Vector3 v1 = new Vector3(cw.chrDir.X, cw.chrDir.Y, 0f );

                    // The Z of chrDir × UnitX is -chrDir.Y, so this branch is taken when moving
                    // toward negative Y and uses the Up sprites. For chrDir (0.5, -0.866), Z =
                    // 0.866 and way = 0.5, which selects _03_Nrml_Up_Rght.
                    if (Vector3.Cross(v1, Vector3.UnitX).Z > 0)
                    {
                        if ( (way <= 1.0f) && (way > 0.85f) )
                        {
                            // Every band follows one pattern. While fleeing, the sprite is bound
                            // to centNoAttack so the head cannot hit. Otherwise it uses
                            // centHeadAct, and the last argument is true only when the animation
                            // has looped.
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= 0.85f) && (way > 0.3f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._03_Nrml_Up_Rght, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._03_Nrml_Up_Rght, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._03_Nrml_Up_Rght, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= 0.3f) && (way > -0.3f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._04_Nrml_Up, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._04_Nrml_Up, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._04_Nrml_Up, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= -0.3f) && (way > -0.85f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._05_Nrml_Up_Left, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._05_Nrml_Up_Left, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._05_Nrml_Up_Left, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                    }
                    else
                    {
                        // For non-negative Y the same bands select the Btm sprites. Pure right and
                        // pure left share sprites with the upper half, and any way of -0.85 or
                        // less falls through to Left.
                        if ( (way <= 1.0f) && (way > 0.85f) )
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._02_Nrml_Rght, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= 0.85f) && (way > 0.3f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._01_Nrml_Btm_Rght, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._01_Nrml_Btm_Rght, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._01_Nrml_Btm_Rght, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= 0.3f) && (way > -0.3f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._00_Nrml_Btm, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._00_Nrml_Btm, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._00_Nrml_Btm, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else if ((way <= -0.3f) && (way > -0.85f))
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._07_Nrml_Btm_Left, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._07_Nrml_Btm_Left, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._07_Nrml_Btm_Left, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                        else
                        {
                            if (isHitReverse)
                            {
                                // ハメ防止
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centNoAttack, isResetFrame, true, false, false );
                            }   
                            else if (cw.spLoopCounter > 0)
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, true );
                            }
                            else
                            {
                                CWManager.Anm_SetAnim_EFF( cw, (int)AnimList._06_Nrml_Left, centHeadAct, isResetFrame, true, false, false );
                            }
                        }
                    }
                }
            }
        }

        //---------------------------------------------------
        //  
        public static unsafe void SetParm( CharWork cw, ref Vector2 Pos, int BodyNumber )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // Any position given here also becomes BornPos below, which every segment starts
                // from.
                cw.chrPos = Pos;
                
                // Starts facing negative X. For the head, Update replaces chrDir on its first
                // frame.
                cw.chrDir = Vector2.UnitX;
                cw.chrDir.X *= -1;

                fbw->BornPos = Pos;

                fbw->BodyNumber = BodyNumber;

                // Spaces segment start times by segment number, so each one waits until the head's
                // path has moved past the shared spawn point.
                fbw->MoveWaitCounter = BODY_BORN_WAIT * BodyNumber;

                // Registering by number lets Dead find the tail and lets the head's loop below
                // overwrite slots 1..n.
                CWarray[BodyNumber] = cw;

                if ( BodyNumber == 0 )
                {
                    CWManager.Anm_SetAnim_EFF( cw, (int)(AnimList._00_Nrml_Btm), centHeadAct );

                    // The history arrays are static, so they are cleared before any segment can
                    // read them, and a new centipede does not replay an old one's headings.
                    for (int i = 0; i < WayArray.Length; i++)
                    {
                        XRevArray[i] = false;
                        YRevArray[i] = false;
                        WayArray[i] = 0f;
                    }

                    // cBodyLength rises before each SetParm call, so segment numbers stay
                    // consecutive from 1 even if some GetWork calls return null. The loop starts
                    // at 1 because slot 0 is the head.
                    for (int i = 1; i < MAX_BODY_LENGTH; i++)
                    {
                        CharWork CentipedeBody = CWManager.GetWork();

                        if (CentipedeBody != null)
                        {
                            fbw->BornBodyLength++;
                            fbw->cBodyLength++;

                            Init( CentipedeBody );

                            SetParm( CentipedeBody, ref fbw->BornPos, fbw->cBodyLength );
                        }
                    }

                    // Set only after the loop, because the segment Init calls inside it would fail
                    // once this is true.
                    alreadyActive = true;
                }
                else
                {
                    CWManager.Anm_SetAnim_EFF( cw, (int)(AnimList._08_Nrml_Body), centBodyAct );
                }
            }
        }
        private static void RegistDamage(int DmgPoint)
        {
            // Values add up until the head's next Update reads and clears them.
            cDmgPoint_Body += DmgPoint;
        }

        //---------------------------------------------------
        //  頭が舵を取り、体はWayArrayに残った頭の進路を遅れてなぞる
        private static unsafe void Update( Main main, CharWork cw )
        {
            fixed (uint* lpFreeBuffer = cw.arrayFreeBuffer)
            {
                FBW* fbw =(FBW*)lpFreeBuffer;

                // Both the head and the segments advance their animation before anything else
                // happens this frame.
                CWManager.Anm_UpdateAnimation( cw );

                if ( fbw->BodyNumber == 0 )
                {
                    // 進路の履歴を1フレーム送る([0]が今の頭)
                    for (int i = WayArray.Length - 1; i > 0; i--)
                    {
                        // Shifts every entry one frame older, from the end down. Slot 0 keeps last
                        // frame's values until it is rewritten below, which is how the mirror
                        // flags carry over between frames.
                        WayArray[i] = WayArray[i - 1];
                        XRevArray[i] = XRevArray[i - 1];
                        YRevArray[i] = YRevArray[i - 1];
                    }

                    // 体の受けたダメージも頭の体力から
                    int Damage = cw.Prm_GetDmg_Point + cDmgPoint_Body;
                    // Clearing the pool right away stops the same body damage from being applied
                    // twice.
                    cDmgPoint_Body = 0;

                    if ( Damage > 0 )
                    {
                        cw.Prm_HP -= Damage;

                        if ( cw.Prm_HP <= 0 )
                        {
                            GameManager.Combo_Add( ref cw.chrPos );

                            // Dead returns true only when no body is left. Otherwise HP was
                            // refilled and this frame carries on, skipping the reversal below.
                            if ( Dead( cw ) )
                            {
                                return;
                            }
                        }
                        else if ( (cw.Prm_GetDmg_Point > 0) && (fbw->AnimNumOffset == 0) )
                        {
                            // ハメ防止：頭を殴られたら引き返す
                            XRevArray[0] = !XRevArray[0];
                            // Flipping both mirror flags turns the head 180 degrees. This happens
                            // only when the head itself was struck and is not already flashing, so
                            // body-only damage never turns it around.
                            YRevArray[0] = !YRevArray[0];
                            fbw->AnimNumOffset = ANM_FLASH_OFFSET;
                            // Holds the fleeing direction for 60 frames before the next re-aim.
                            fbw->WaitTimer = MAX_WAIT_TIMER;
                        }
                    }

                    // 近くのプレイヤーへ舵を切る
                    fbw->WaitTimer--;

                    if ( fbw->WaitTimer < 0 )
                    {
                        // The flash ends when the timer expires, and the head can attack again.
                        fbw->AnimNumOffset = 0;
                        fbw->WaitTimer = rnd.Next( MIN_WAIT_TIMER, MAX_WAIT_TIMER );

                        GameManager.PL_GetNearestPlayerPos( out fbw->FinalTargetPos, ref cw.chrPos );

                        Vector2 v1 = fbw->FinalTargetPos - cw.chrPos;
                        // Pre-mirrors the target vector with the same flags that WayVector applies
                        // later, so the mirrored heading still points at the player. With XRev set
                        // and the player at (+100, 0), v1 becomes (-100, 0), nextWay is π, and
                        // WayVector turns (-1, 0) back into (+1, 0).
                        if ( XRevArray[0] ) { v1.X *= -1; }
                        if ( YRevArray[0] ) { v1.Y *= -1; }

                        fbw->nextWay = (float)Math.Atan2( v1.Y, v1.X );
                    }

                    // WrapAngle gives the shortest signed difference in [-π, π]. Turning from 0
                    // toward π/2 takes 79 frames at 0.02 per frame.
                    float Turn = MathHelper.WrapAngle( fbw->nextWay - fbw->cWay );

                    // Snapping once the target is within one step keeps the heading from swinging
                    // back and forth past nextWay.
                    if ( Math.Abs( Turn ) <= RotSpeed )
                    {
                        fbw->cWay = fbw->nextWay;
                    }
                    else
                    {
                        fbw->cWay = MathHelper.WrapAngle( fbw->cWay + Math.Sign( Turn ) * RotSpeed );
                    }

                    // 画面の端で跳ね返る
                    Vector2 NextPos = cw.chrPos + WayVector( fbw->cWay, XRevArray[0], YRevArray[0] ) * cw.Prm_WalkSpeed;

                    // The test uses the predicted next position against a 512 by 352 area.
                    // Flipping a mirror flag reflects travel on that axis before the head leaves,
                    // and the body segments replay the flag later, so they bounce at the same
                    // place.
                    if ( (NextPos.X < 0) || (NextPos.X > 512) ) { XRevArray[0] = !XRevArray[0]; }
                    if ( (NextPos.Y < 0) || (NextPos.Y > 352) ) { YRevArray[0] = !YRevArray[0]; }

                    // Slot 0 now holds this frame's heading, along with the flags set above. Body
                    // segments read this later.
                    WayArray[0] = fbw->cWay;

                    // The unit direction is stored on the work so ChangeWay can pick a sprite from
                    // it.
                    cw.chrDir = WayVector( WayArray[0], XRevArray[0], YRevArray[0] );
                    cw.chrPos += cw.chrDir * cw.Prm_WalkSpeed;

                    // isResetFrame is false, so changing direction keeps the current animation
                    // frame. The flashing state is passed in so a fleeing head gets no attack box.
                    ChangeWay( cw, false, fbw->AnimNumOffset != 0 );
                    // Applied after ChangeWay, so this moves the chosen pose into the flash block.
                    cw.spAnmNum += fbw->AnimNumOffset;
                }
                else
                {
                    // ダメージは頭へ送り、点滅の間は攻撃しない
                    if ( cw.Prm_GetDmg_Point > 0 )
                    {
                        // A segment does not lose HP itself. The damage goes to the head through
                        // the static pool, and the segment switches to the flashing body without
                        // an attack.
                        RegistDamage( cw.Prm_GetDmg_Point );
                        SetAnim( cw, ANM_FLASH_OFFSET );
                    }
                    else if ( cw.spLoopCounter > 0 )
                    {
                        // After any body animation finishes a loop, the attacking body animation
                        // is set again, which also ends a flash.
                        CWManager.Anm_SetAnim_EFF( cw, (int)(AnimList._08_Nrml_Body), centBodyAct, false, true, false, true );
                    }

                    // 生まれた順に遅れて、頭の通った道をなぞる
                    if ( fbw->MoveWaitCounter > 0 )
                    {
                        fbw->MoveWaitCounter--;
                    }
                    else
                    {
                        // Segment n replays the heading from n*12 frames ago. Segment 2 reads slot
                        // 24: it started 24 frames after the head from the same point and at the
                        // same table speed, so it follows the head's path.
                        int Old = fbw->BodyNumber * BODY_BORN_WAIT;

                        cw.chrPos += WayVector( WayArray[Old], XRevArray[Old], YRevArray[Old] ) * cw.Prm_WalkSpeed;
                    }
                }
            }
        }

        //---------------------------------------------------
        //  
        private static Vector2 WayVector( float Way, bool XRev, bool YRev )
        {
            // Unit vector for the angle, mirrored on each axis whose flag is set. The head and the
            // segments both move with this, so they treat the flags the same way.
            Vector2 v1 = new Vector2( (float)Math.Cos( Way ), (float)Math.Sin( Way ) );

            if ( XRev ) { v1.X *= -1; }
            if ( YRev ) { v1.Y *= -1; }

            return v1;
        }
    }
}
