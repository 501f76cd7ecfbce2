/*
 * Creates and animates static field objects such as rocks, trees, holes, water, lava and poison
 * pools. Init gives each object a random grid position, the rock animation and an unlimited poison
 * life, and refreshes three collision setups shared by all objects. SetParm then stores the object
 * type in the free buffer and picks its animation, collision and draw layer, and SetPosition
 * places the object with or without claiming a field cell. Each frame, Update advances the
 * animation and, while spLoopCounter is positive, re-applies the type's animation. Gero pools also
 * count down the life set by SetPoisonLife and release themselves at zero.
 */
namespace LanveNo.EnemyAlgo
{

    public static class StageObject
    {
        /// <summary>
        /// These values are the animation numbers passed to Anm_SetAnim_EFF; Gero objects are drawn
        /// with the Poison number.
        /// </summary>
        public enum AnimList
        {
            Barricade_100,
            Barricade_75,
            Barricade_50,
            Barricade_25,
            S_Barricade_100,
            S_Barricade_75,
            S_Barricade_50,
            S_Barricade_25,
            Rock,
            Hole,
            Tree,
            Poison,
            Pole,
            DesertTree,
            LivingTree,
            Lava,
            Pole_s,
            Stone_Head,
            Stone_Wall,
            DeadTree,
            Water,
            StoneHenge1,
            StoneHenge2,
            Gero,
        }

        /// <summary>
        /// ObjType is set by SetParm. PoisonLife is -1 for no limit; otherwise it holds the loop
        /// passes left before a Gero pool is released.
        /// </summary>
        private struct FBW
        {
            public AnimList ObjType;
            public int PoisonLife;
        }

        /// <summary>
        /// Static initializers run in textual order, so rnd is seeded with 0, and positions and
        /// start frames follow the same sequence on every run.
        /// </summary>
        private static int seed = 0;
        /// <summary>
        /// Collision setups shared by every stage object: solid objects get a barricade-group
        /// damage box, poison and lava get an enemy-side attack box, and Gero gets a larger attack
        /// box with less damage.
        /// </summary>
        static Action.Act ActRock = new Action.Act();
        static Action.Act ActPoison = new Action.Act();
        static Action.Act ActGero = new Action.Act();
        static global::System.Random rnd = new global::System.Random(seed++);

        public static void Init(System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    // -1 makes Gero skip its countdown until SetPoisonLife gives a limit.
                    pFreeWork->PoisonLife = -1;
                }
            }

            cw.Init(Main.CHAR_KIND.EF_ROCK);

            // Cells 1..36 by 1..20 on a 32-pixel grid, so X runs from 32 to 1152 and Y from 32 to
            // 640.
            cw.chrPos.X = rnd.Next(1, 37) * 32;
            cw.chrPos.Y = rnd.Next(1, 21) * 32;

            // These setups are rewritten on every Init, so a change reaches all objects already on
            // the field.
            ActRock.DmgCol_HasDmgCol = true;
            ActRock.DmgCol_Prop = Action.Act.COL_GROUP.BARRICADE;
            ActRock.DmgCol_Pos_UP = Microsoft.Xna.Framework.Vector2.Zero;
            ActRock.DmgCol_Pos_DOWN = Microsoft.Xna.Framework.Vector2.Zero;
            ActRock.DmgCol_Pos_RIGHT = Microsoft.Xna.Framework.Vector2.Zero;

            ActPoison.DmgCol_HasDmgCol = false;
            ActPoison.AtkCol_HasAtkCol = true;
            ActPoison.AtkCol_StartFrame = 1;
            ActPoison.AtkCol_EndFrame = 10;
            ActPoison.AtkCol_Size = 20;
            // Starting value only; Update overwrites it every frame with 4 or 7.
            ActPoison.AtkCol_Damage = 10;
            ActPoison.AtkCol_Lv = 0;
            ActPoison.AtkCol_KnockBack = 0;
            ActPoison.AtkCol_Prop = Action.Act.COL_GROUP.ENEMY;

            ActGero.DmgCol_HasDmgCol = false;
            ActGero.AtkCol_HasAtkCol = true;
            ActGero.AtkCol_StartFrame = 1;
            ActGero.AtkCol_EndFrame = 10;
            ActGero.AtkCol_Size = 32;
            ActGero.AtkCol_Damage = 5;
            ActGero.AtkCol_Lv = 0;
            ActGero.AtkCol_KnockBack = 0;
            ActGero.AtkCol_Prop = Action.Act.COL_GROUP.ENEMY;

            // Rock is the default until SetParm picks the real type.
            System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Rock, ActRock, false, true, false);

            cw.SetUpdateFunction(Update);

        }

        private static void Update(Main main, System.CharWork cw)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    // ActPoison is shared, so this per-frame write sets the damage of every poison
                    // and lava object at once. Accelerated survive mode uses damage 4 and a triple
                    // animation step; otherwise the damage is 7 and the step is 1.
                    if ((Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL))
                    {
                        ActPoison.AtkCol_Damage = 4;
                        System.CWManager.Anm_UpdateAnimation(cw, 3);
                    }
                    else
                    {
                        ActPoison.AtkCol_Damage = 7;
                        System.CWManager.Anm_UpdateAnimation(cw, 1);
                    }

                    // While the loop counter is positive, the animation is re-applied for the
                    // stored type. Pole, DesertTree and LivingTree do nothing here, and types with
                    // no case keep running as already set.
                    if (cw.spLoopCounter > 0)
                    {
                        switch (pFreeWork->ObjType)
                        {
                            
                            case AnimList.Rock:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Rock, ActRock);
                                break;
                            case AnimList.Tree:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Tree, ActRock);
                                break;
                            case AnimList.Hole:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Hole, null);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.Poison:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Poison, ActPoison);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.Gero:
                                // In accelerated mode, Gero gets another triple step on top of the
                                // one above.
                                if ((Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL))
                                {
                                    System.CWManager.Anm_UpdateAnimation(cw, 3);
                                }
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Poison, ActGero);
                                cw.chrDrawLayer = 4;

                                // -1 means no limit. The life drops only on frames where the loop
                                // counter is positive, not every frame, so with a life of 3 the
                                // pool is released on the third such pass.
                                if (pFreeWork->PoisonLife == -1)
                                {
                                    break;
                                }

                                pFreeWork->PoisonLife--;

                                if (pFreeWork->PoisonLife == 0)
                                {
                                    // Returns the work to the pool; the following break ends this
                                    // Update, so cw is not touched again.
                                    System.CWManager.ReleaseWork(cw);
                                };

                                break;
                            case AnimList.Pole:
                                break;
                            case AnimList.DesertTree:
                                break;
                            case AnimList.LivingTree:
                                break;
                            case AnimList.Lava:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Lava, ActPoison);
                                cw.chrDrawLayer = 4;
							break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// With isRegistPosition, the object moves only if FieldManager takes the cell for this ID,
        /// and otherwise returns false with chrPos left unchanged. Without it, the position is
        /// always set and no cell is claimed.
        /// </summary>
        public static bool SetPosition(System.CharWork cw, ref Microsoft.Xna.Framework.Vector2 Pos, bool isRegistPosition)
		{
            if (isRegistPosition)
            {
                if (System.FieldManager.SetNewPosition((int)Pos.X, (int)Pos.Y, cw.CW_ID))
                {
                    cw.chrPos = Pos;
                    return true;
                }

                return false;
            }
            else
            {
                cw.chrPos = Pos;
                return true;
            }
        }

        /// <summary>
        /// Stores the type for Update and sets the matching animation, collision and draw layer.
        /// Holes, poison, Gero, lava and water draw on layer 4, and Hole and Water get no collision
        /// setup.
        /// </summary>
        public static void SetParm(System.CharWork cw, AnimList ObjType)
        {
            unsafe
            {
                fixed (uint* pBuffer = cw.arrayFreeBuffer)
                {
                    FBW* pFreeWork;
                    pFreeWork = (FBW*)pBuffer;

                    pFreeWork->ObjType = ObjType;

switch (ObjType)
{
                    	
							case AnimList.Rock:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Rock, ActRock);
                                break;
                            case AnimList.Tree:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Tree, ActRock);
                                break;
                            case AnimList.Hole:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Hole, null);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.Poison:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Poison, ActPoison);
                                // Gives each pool its own start frame from 0 to 77, so neighboring
                                // pools are out of step; LivingTree uses 0 to 52 and Water 0 to 9.
                                cw.spAnmFrame = rnd.Next(78);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.Gero:
                                // Gero is drawn with the Poison animation but hits with ActGero's
                                // larger, 5-damage box.
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Poison, ActGero);
                                cw.spAnmFrame = rnd.Next(78);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.Pole:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Pole, ActRock);
                                break;
                            case AnimList.DesertTree:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DesertTree, ActRock);
                                break;
                            case AnimList.Pole_s:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Pole_s, ActRock);
                                break;
                            case AnimList.Stone_Head:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Stone_Head, ActRock);
                                break;
                            case AnimList.Stone_Wall:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Stone_Wall, ActRock);
                                break;
                            case AnimList.Lava:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Lava, ActPoison);
                                cw.spAnmFrame = rnd.Next(78);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.LivingTree:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.LivingTree, ActRock);
                                cw.spAnmFrame = rnd.Next(53);
                                break;
                            case AnimList.DeadTree:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.DeadTree, ActRock);
								break;
                            case AnimList.Water:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.Water, null);
                                cw.spAnmFrame = rnd.Next(10);
                                cw.chrDrawLayer = 4;
                                break;
                            case AnimList.StoneHenge1:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.StoneHenge1, ActRock);
                                break;
                            case AnimList.StoneHenge2:
                                System.CWManager.Anm_SetAnim_EFF(cw, (int)AnimList.StoneHenge2, ActRock);
                                break;
                }
                }
            }
        }

        /// <summary>
        /// Sets how many loop passes a Gero pool lasts; accelerated survive mode multiplies the
        /// value by 6, so a Life of 5 becomes 30.
        /// </summary>
        public static void SetPoisonLife(System.CharWork cw, int Life)
		{
			unsafe
			{
				fixed (uint* pBuffer = cw.arrayFreeBuffer)
				{
					FBW* pFreeWork;
					pFreeWork = (FBW*)pBuffer;

                    if ((Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL))
                    {
                        pFreeWork->PoisonLife = Life * 6;
                    }
                    else
                    {
                        pFreeWork->PoisonLife = Life;
                    }

                }
			}
		}
    }
}
