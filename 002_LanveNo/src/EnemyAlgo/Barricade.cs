/*
 * Runs field barricades that sit on a 32-pixel grid, take damage or repair through the damage
 * point each frame, and break at zero HP. Per-object state (normal or super type and its HP cap)
 * lives in a small struct laid over the character's free buffer. Init, Update,
 * UpgradeSuperBarricade and GetBarricadeType each reach that struct through a pinned pointer. Init
 * must run first: it writes the struct, sets stats and the first animation, and installs Update as
 * the per-frame callback. SetParm moves the barricade to a position claimed in the field grid, and
 * UpgradeSuperBarricade raises the cap and refills HP.
 */
namespace LanveNo.EnemyAlgo
{
    public static class Barricade
    {
        /// <summary>
        /// Layout read from and written to cw.arrayFreeBuffer through a pointer cast; it must fit
        /// inside that buffer, and every method here assumes this same layout.
        /// </summary>
        private struct FBW
        {
            public BarricadeType barricadeType;
            public int MaxHP;
        }

        /// <summary>
        /// Update computes animation numbers as type * 4 + damage stage, which follows this order:
        /// 0 to 3 for the normal barricade from undamaged to worst, and 4 to 7 for the super one.
        /// </summary>
        public enum Anim
        {
            Barricade_100,
            Barricade_75,
            Barricade_50,
            Barricade_25,
            S_Barricade_100,
            S_Barricade_75,
            S_Barricade_50,
            S_Barricade_25,
            Rock
        }

        public enum BarricadeType
        {
            Barricade,
            SuperBarricade,
        }

        /// <summary>
        /// Incremented on each Init, so successive barricades get a Random seeded 0, 1, 2 and so
        /// on, and the sequence of starting positions repeats in the same order every run.
        /// </summary>
        private static int seed = 0;
        /// <summary>
        /// These caps are copied into the buffer's MaxHP, and Update's damage thresholds are
        /// fractions of whichever cap is stored.
        /// </summary>
        private static int MAX_HP_BARRICADE = 600;
        private static int MAX_HP_S_BARRICADE = 1600;

        /// <summary>
        /// One collision setup is shared by every barricade, and Init rewrites its group and size
        /// each time, so a change here affects all barricades at once.
        /// </summary>
        private static Action.Act BarAct = new Action.Act();

        public static void Init(System.CharWork cw)
        {
            global::System.Random rnd = new global::System.Random(seed++);

            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    pFreeWork->barricadeType = BarricadeType.Barricade;
                    pFreeWork->MaxHP = MAX_HP_BARRICADE;
                }
            }

            cw.Init(Main.CHAR_KIND.EF_BARRICADE);
            // Grid cells 1 to 36 and 1 to 20 give X from 32 to 1152 and Y from 32 to 640, in steps
            // of 32.
            cw.chrPos.X = rnd.Next(1, 37) * 32;
            cw.chrPos.Y = rnd.Next(1, 21) * 32;
            cw.chrPushable = false;

            // HP starts at the normal cap, and the type stays Barricade until
            // UpgradeSuperBarricade runs.
            cw.Prm_HP = MAX_HP_BARRICADE;
            cw.Prm_FireRegist = 0.5f;

            cw.chrVelocity = Microsoft.Xna.Framework.Vector2.Zero;
            cw.spAnmNum = 0;
            cw.spAnmFrame = 0;

            BarAct.DmgCol_Prop = Action.Act.COL_GROUP.BARRICADE;
            BarAct.DmgCol_Size = 26;

            // Animation 0 is the undamaged normal barricade.
            System.CWManager.Anm_SetAnim_EFF(cw, 0, BarAct, false, true, false);

            cw.SetUpdateFunction(Update);

            // Counts the barricade as a field object; the break path in Update undoes this with
            // GMINFO_DeletFieldObject.
            System.GameManager.GMINFO_SetNewFieldObject();
        }

        private static void Update(Main main, System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    System.CWManager.Anm_UpdateAnimation(cw, 1);
                    // A nonzero damage point is handled once and then cleared. A negative value
                    // raises HP, which is why the result is clamped to MaxHP.
                    if (cw.Prm_GetDmg_Point != 0)
                    {
                        cw.Prm_HP -= cw.Prm_GetDmg_Point;
                        if (cw.Prm_HP > pFreeWork->MaxHP)
                            cw.Prm_HP = pFreeWork->MaxHP;
                        cw.Prm_GetDmg_Point = 0;
                        cw.Prm_GetDmg_EnemyPos = Microsoft.Xna.Framework.Vector2.Zero;



                        // Stages use integer division of the stored cap. For 600, HP below 200
                        // gives stage 3 with a warning sound, below 300 gives stage 2, and below
                        // 540 gives stage 1. For 1600 the limits are 533, 800 and 1440. HP from
                        // the 90% limit up to one below the cap changes no animation, so the
                        // previous stage stays shown.
                        if (cw.Prm_HP < (pFreeWork->MaxHP / 3))
                        {
                            System.SoundManager.PlaySE(System.SoundManager.SEList.SE46_BarDamage_Danger, 1, 1, 1f);

                            if (pFreeWork->barricadeType == BarricadeType.Barricade)
                            {
                                System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.Barricade * 4) + 3, BarAct, false, true, false);
                            }
                            else
                            {
                                System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.SuperBarricade * 4) + 3, BarAct, false, true, false);
                            }
                        }
                        else if (cw.Prm_HP < (pFreeWork->MaxHP / 2))
                        {
                            if (pFreeWork->barricadeType == BarricadeType.Barricade)
                            {
                                System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.Barricade * 4) + 2, BarAct, false, true, false);
                            }
                            else
                            {
                                System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.SuperBarricade * 4) + 2, BarAct, false, true, false);
                            }
                        }
                        else
                            if (cw.Prm_HP < (pFreeWork->MaxHP / 10 * 9))
                            {
                                if (pFreeWork->barricadeType == BarricadeType.Barricade)
                                {
                                    System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.Barricade * 4) + 1, BarAct, false, true, false);
                                }
                                else
                                {
                                    System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.SuperBarricade * 4) + 1, BarAct, false, true, false);
                                }
                            }
                            else if (cw.Prm_HP == pFreeWork->MaxHP)
                            {
                                if (pFreeWork->barricadeType == BarricadeType.Barricade)
                                {
                                    System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.Barricade * 4) + 0, BarAct, false, true, false);
                                }
                                else
                                {
                                    System.CWManager.Anm_SetAnim_EFF(cw, 0 + ((int)BarricadeType.SuperBarricade * 4) + 0, BarAct, false, true, false);
                                }
                                System.SoundManager.PlaySE(System.SoundManager.SEList.SE63_FullRepair, 0, 0);
                            }
                        // This is checked after the stage switch, so a breaking hit also plays the
                        // warning sound before the break sound. Breaking frees the grid cell,
                        // returns the work to the pool and updates the game counters, and cw must
                        // not be used afterwards.
                        if (cw.Prm_HP <= 0)
                        {
                            System.SoundManager.PlaySE(System.SoundManager.SEList.SE26_BarBreak, 1, 2);
                            System.FieldManager.RemovePosition((int)cw.chrPos.X, (int)cw.chrPos.Y, cw.CW_ID);
                            System.CWManager.ReleaseWork(cw);

                            System.GameManager.Gscr_Add_BrokenBarricade_Count();
                            System.GameManager.GMINFO_DeletFieldObject();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the barricade only if FieldManager accepts the cell for this ID. On false, chrPos
        /// keeps its old value and the caller has to handle the refusal.
        /// </summary>
        public static bool SetParm(System.CharWork cw, ref Microsoft.Xna.Framework.Vector2 Pos)
        {
            if (System.FieldManager.SetNewPosition((int)Pos.X, (int)Pos.Y, cw.CW_ID))
            {
                cw.chrPos = Pos;
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Switches an existing barricade to the super type: the cap becomes 1600 and HP is
        /// refilled to it, dropping any damage taken, and animation 4, the undamaged super frame,
        /// is shown.
        /// </summary>
        public static void UpgradeSuperBarricade(System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    pFreeWork->barricadeType = BarricadeType.SuperBarricade;

                    pFreeWork->MaxHP = MAX_HP_S_BARRICADE;
                    cw.Prm_HP = MAX_HP_S_BARRICADE;
                    System.CWManager.Anm_SetAnim_EFF(cw, 4, BarAct);
                }
            }
        }

        /// <summary>
        /// Returns the type stored by Init or UpgradeSuperBarricade in the free buffer.
        /// </summary>
        public static BarricadeType GetBarricadeType(System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    return pFreeWork->barricadeType;
                }
            }
        }
    }
}
