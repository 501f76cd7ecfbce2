/*
 * Keeps a fixed pool of CharWork slots for every character and effect, and runs their per-frame
 * cycle. Init builds the pool once, GetWork hands out free slots from a rotating cursor, and the
 * Release methods return slots by setting kind back to CK_NOP. Update moves each live slot
 * according to the game state, then runs attack-versus-damage/guard collision and action sounds,
 * and then registers sprites per draw layer in ascending Y. Collision writes results into the
 * target's Prm_ fields, which the default path clears after that target's next Update. The Anm_
 * helpers switch actions and set facing, velocity and attack power, and ChrAlgo_WhereWillIGo picks
 * a 32-unit grid step toward a target.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using LanveNo;
using LanveNo.Action;
using System.Collections.Generic;
using System.Diagnostics;

namespace LanveNo.System
{
    /// <summary>
    /// All members are static and share one pool, so Init must run before any other member is used;
    /// until then the arrays are null.
    /// </summary>
    public static class CWManager
    {
        /// <summary>
        /// The pool itself: one CharWork per slot, created once in Init and reused. A slot counts
        /// as free when its kind is CK_NOP.
        /// </summary>
        private static CharWork[] arrayCharwork;
        
        
        /// <summary>
        /// In-use flags indexed by CW_ID, and so by slot index, because GetWork sets CW_ID to the
        /// slot index. GetCharWorkByID reads them, and GetWork needs both this flag to be false and
        /// kind to be CK_NOP before it hands out a slot.
        /// </summary>
        private static bool[] CW_IDarray;
        /// <summary>
        /// Starting index for GetWork's first search pass. It moves forward by one for each
        /// allocation and wraps to 0.
        /// </summary>
        private static int cCW_IDnum;
        
        /// <summary>
        /// Collision time in milliseconds. Update sets it to 0 each frame, and UpdateCollision
        /// fills it only when Main.isDISPLAY_FRAMERATE_COLLISION is set.
        /// </summary>
        public static int UpdateTime;
        /// <summary>
        /// Count of attackers with an active attack box in the last collision pass.
        /// </summary>
        public static int AtkColCount;
        /// <summary>
        /// Reset for each attacker, so after the pass it holds only the count for the last attacker
        /// with an active attack box.
        /// </summary>
        public static int DmgColCount;
        public static int GrdColCount;
        /// <summary>
        /// Count of pairs that reached the exact distance test, for damage and guard together.
        /// </summary>
        public static int ColCalcCount;
        /// <summary>
        /// Times UpdateCollision when the collision frame-rate display is on. It is started,
        /// stopped and reset within one call.
        /// </summary>
        private static Stopwatch sw = new Stopwatch();        //calc時間

        /// <summary>
        /// Consecutive entries differ by 3, the same spacing as the +0/+1/+2 direction offsets that
        /// Anm_SetAnim_CHR adds to an action's base animation number.
        /// </summary>
        public static int[] CharAnim_AnimNum = new int[] { 0, 3, 6, 9, 12, 15, 18, 21, 24, 27, 30, 33, 36, 39, 42, 45, 48 };
        /// <summary>
        /// The second index into Act.ActionList[kind] in Anm_SetAnim_CHR, so the order must match
        /// the order of each kind's action list.
        /// </summary>
        public enum AnmKind : int{
			Stand	= 0,
			Walk		,
			Damage,	
			Dead	,
			Throw	,
			Make	,
			Atk01	,
			Atk02	,
			Atk03	,
			Atk04	,
			Atk05	,
			Sp01	,
			Sp02	,
			Sp03	,
			Sp04	,
			Sp05	,
		}
		/// <summary>
		/// Direction codes stored in the priority array of ChrAlgo_WhereWillIGo. MAX is not used as
		/// a direction.
		/// </summary>
		private enum CHR_ALGO_WAY : int {
			UP		= 0,
			BOTTOM	,
			LEFT	,
			RIGHT	,
			MAX		,
		}
		/// <summary>
		/// Selects which box Col_GetCollisioinState returns. Any value other than Attack or Damage
		/// is treated as Guard.
		/// </summary>
		private enum COL_GET_COLISSION_TYPE : int {
			Attack	= 0,
			Damage	,
			Guard	,
			MAX		
		}
		/// <summary>
		/// Request type for BAR_GetBarricadeCW. CATAPULT matches by kind, and the two barricade
		/// values match by EnemyAlgo.Barricade.GetBarricadeType.
		/// </summary>
		public enum BAR_TYPE : int{
			BARRICADE			 = 0
			,S_BARRICADE		 = 1
			,CATAPULT			 = 2
		};
        
        /// <summary>
        /// Preallocated with CHARWORK_MAX entries in Init and reused for every draw layer each
        /// frame, so no sort entries are allocated per frame.
        /// </summary>
        private static List<SortData> SortList;
        private static int counter;
        private static int[] YParm;
        private static int[] ArrayNum;
        /// <summary>
        /// Allocates the pool and the sort buffers. Calling it again replaces every CharWork, so
        /// any reference held elsewhere would point at an old object.
        /// </summary>
        public static void Init(Main _main)
        {
            arrayCharwork = new CharWork[Main.CHARWORK_MAX];
            CW_IDarray = new bool[Main.CHARWORK_MAX];
            for (int i = 0; i < Main.CHARWORK_MAX; i++)
            {
                arrayCharwork[i] = new CharWork();
                // Every slot starts with CW_ID unset by this code, group NOT_USED and a false
                // in-use flag. GetWork also requires kind CK_NOP, which this loop does not set.
                arrayCharwork[i].CW_Group = CharWork.CW_GROUP.NOT_USED;	// とりあえず空に
                CW_IDarray[i] = false;
            }

			YParm = new int[Main.CHARWORK_MAX];
			ArrayNum = new int[Main.CHARWORK_MAX];
            SortList = new List<SortData>();
            for (int i = 0; i < Main.CHARWORK_MAX; i++)
            {
                SortData data = new SortData();
                SortList.Add(data);
            }
		}

        /// <summary>
        /// Returns a free slot marked in use, with CW_ID set to its index and Act_cAct cleared, or
        /// null when the pool is full. Callers in this file check for null before use.
        /// </summary>
        public static CharWork GetWork()
        {
            //最後に作成した場所から探す
            for (int i = cCW_IDnum; i < Main.CHARWORK_MAX; i++)
            {
                // A slot must pass both checks: not flagged in use, and kind CK_NOP. A slot
                // released only by setting kind is therefore still skipped while its flag stays
                // set.
                if (!CW_IDarray[i])
                {
                    if (arrayCharwork[i].kind == Main.CHAR_KIND.CK_NOP)
                    {
                        CW_IDarray[i] = true;
                        arrayCharwork[i].CW_ID = i;
                        arrayCharwork[i].Act_cAct = null;
                        // The cursor moves one step from its own previous value, not to i+1. If
                        // the cursor is 5 and slot 9 is the first free one, the next search starts
                        // at 6. At CHARWORK_MAX it wraps to 0.
                        cCW_IDnum++;  // 自身のIDを作成（前回作成したところの次ID)
                        if (cCW_IDnum >= Main.CHARWORK_MAX)
                            cCW_IDnum = 0;
                        return arrayCharwork[i];
                    }
                }
            }

            //見つからなければ先頭から探す
            for (int i = 0; i < Main.CHARWORK_MAX; i++)
            {
                if (!CW_IDarray[i])
                {
                    if (arrayCharwork[i].kind == Main.CHAR_KIND.CK_NOP)
                    {
                        CW_IDarray[i] = true;
                        arrayCharwork[i].CW_ID = i;
                        arrayCharwork[i].Act_cAct = null;
                        cCW_IDnum = 0;  // 自身のIDを作成
                        return arrayCharwork[i];
                    }
                }
            }
            // Both passes found nothing, so every slot is either flagged or has a non-NOP kind.
            return null;
        }

        /// <summary>
        /// Returns a work to the pool. Null is ignored, and a work whose CW_ID is already -1 only
        /// has its fields reset, so releasing twice is harmless.
        /// </summary>
        public static void ReleaseWork(CharWork work)
        {
            if (work == null) return;
            if (work.CW_ID != -1)
                CW_IDarray[work.CW_ID] = false;
            work.CW_ID = -1;
            work.Act_cAct = null;
            // Setting kind to CK_NOP is what takes the slot out of Update, collision, sound and
            // drawing, because all of them skip CK_NOP.
            work.kind = Main.CHAR_KIND.CK_NOP;
            work.CW_Group = CharWork.CW_GROUP.NOT_USED;	// とりあえず空に
        }

        /// <summary>
        /// Resets every slot in the same way as ReleaseWork, whatever its group. CW_IDarray is
        /// cleared only through each slot's own CW_ID, so a slot that already had CW_ID -1 leaves
        /// its flag as it was.
        /// </summary>
        public static void ReleaseWorkAll()
        {
            for (int i = 0; i < Main.CHARWORK_MAX; i++)
            {
                if(arrayCharwork[i].CW_ID >= 0)
                    CW_IDarray[arrayCharwork[i].CW_ID] = false;
                arrayCharwork[i].CW_ID = -1;
                arrayCharwork[i].Act_cAct = null;
                arrayCharwork[i].kind = Main.CHAR_KIND.CK_NOP;
                arrayCharwork[i].CW_Group = CharWork.CW_GROUP.NOT_USED;	// とりあえず空に
            }
        }

        /// <summary>
        /// Releases every slot whose group matches. Passing NOT_USED only resets slots that are
        /// already free.
        /// </summary>
        public static void ReleaseGameWork(CharWork.CW_GROUP cw_Group)
        {
            for (int i = 0; i < arrayCharwork.Length; i++)
            {
                if (arrayCharwork[i].CW_Group == cw_Group)
                {
                    CWManager.ReleaseWork(arrayCharwork[i]);
                }
            }
        }

        /// <summary>
        /// -1 means no character. Any other value is used directly as an index into CW_IDarray, so
        /// it must lie in 0..CHARWORK_MAX-1. A slot whose flag is cleared yields null even though
        /// its object still exists.
        /// </summary>
        public static CharWork GetCharWorkByID(int ChrID)
        {
            if (ChrID == -1)
                return null;

            if (CW_IDarray[ChrID])
                return arrayCharwork[ChrID];
            return null;
        }

		/// <summary>
		/// Launches every slot in the pool, free ones included, away from the point (256,0), which
		/// uses the same velocity rule as BlowChara.
		/// </summary>
		static public void GameOver() {
            Vector2 v = new Vector2(256, 0);
			
			
			foreach(var c in arrayCharwork){
                BlowChara(c, ref v, 128);
			}
		}
     
		/// <param name="BlowParm">250以下であればZとX方向、250より大きければZ方向重視</param>
		static public void BlowChara(CharWork cw, ref Vector2 CenterPos, int BlowParm) {
			// The clamp to 180 is followed by an unconditional assignment of 180, so the rest of
			// the method always works with BlowParm = 180.
			if(BlowParm < 180)
				BlowParm = 180;
			
            BlowParm = 180;

			// Random.Next(0, n) returns 0..n-1 and returns 0 when n is 0, so a character with
			// Prm_DeadDmg_Count 0 gets no random push.
			var r = new Random ();
			//右左最初の力
			float _x = cw.chrPos.X - CenterPos.X;
			// Only the sign of the offset from the center is kept here, as ±0.75. The random
			// sideways push therefore always points away from the center.
			if (_x > 0)
				_x = 0.75f;
			else
				_x = -0.75f;
			
			//重視方向の大きさ調整
			if(BlowParm > 250)
				//Z方向重視
				cw.chrVelocity.X = (cw.chrPos.X - CenterPos.X)*0.13f + r.Next(0,cw.Prm_DeadDmg_Count) * _x;
			else
				//X方向重視
				cw.chrVelocity.X = (cw.chrPos.X - CenterPos.X)*0.03f + r.Next(0,cw.Prm_DeadDmg_Count) * _x;
			
			// Integer division: -180/28 gives -6, so every blown character starts rising at 6
			// units per frame. Update's MG_GAMEOVER branch then adds 0.2 gravity each frame.
			// Example: a character at X 356 with center X 256 gets X velocity 100*0.03 = 3 plus
			// r*0.75.
			cw.chrVelocity.Y = -BlowParm/28;						//初期速度
		}
		
		/// <summary>
		/// Puts every live LASTBOSS_CHILD into its Dead animation, with damage set as if it came
		/// from (256,0).
		/// </summary>
		static public void BlowLastBossChild() {
            CharWork cw;
            Vector2 v = new Vector2(256, 0);
            
			foreach(var c in arrayCharwork){
				if(c.CW_Group == CharWork.CW_GROUP.LASTBOSS_CHILD && c.kind != Main.CHAR_KIND.CK_NOP) {
					cw = c;
					
					//変更後座標の設定
					Anm_SetAnim_CHR(cw, AnmKind.Dead, ref cw.chrDir);
					
					cw.Prm_GetDmg_EnemyPos 			= v;
					// Plain assignment, not the accumulation done in Chr_TakeDamage, so this
					// replaces any damage already queued this frame.
					cw.Prm_GetDmg_Point 			= 110;
				}
			}
		}
		
        /// <summary>
        /// Update and collision are both skipped while Main.isDebugPause is set, but sprites are
        /// still registered so the frozen scene stays visible.
        /// </summary>
        public static void Update(Main main) {
            
            // Counts live slots, used only by the CharWork count overlay.
            int debug_CheckActiveCount  = 0;
            UpdateTime = 0;
            
            if (Main.isDebugPause == false) {
                for (int act_i = 0; act_i < Main.CHARWORK_MAX; act_i++) {
                    if (arrayCharwork[act_i].kind != Main.CHAR_KIND.CK_NOP) {
						debug_CheckActiveCount++;
					
						// A character in hit stop only counts down and skips its Update, movement
						// and the counter resets below. Damage and hit counts gathered during hit
						// stop are therefore kept until it resumes.
						if(arrayCharwork[act_i].Prm_HitStop > 0) {
							
							arrayCharwork[act_i].Prm_HitStop--;
							
						} else {
	                        switch(GameManager.GameState)
	                        {
	                            // During these pause states only SYSTEM works such as the pause
	                            // menu run. The continue skips the rest of the iteration for every
	                            // other group, so those characters stay frozen.
	                            case GameManager.GAME_State.MG_PAUSE_PUSHBACK:      //pause最初の1フレーム分
	                            case GameManager.GAME_State.MG_PAUSE_SURE_TO_TITLE:
	                            case GameManager.GAME_State.MG_PAUSE_SURE_RESTART:
		                            if(arrayCharwork[act_i].CW_Group != CharWork.CW_GROUP.SYSTEM)
		                                continue;
		                            arrayCharwork[act_i].Update(main);
	                                break;
									
								// Non-listed groups stop running their own Update and become
								// falling bodies driven only by velocity and gravity, until their
								// Y reaches 512.
								case GameManager.GAME_State.MG_GAMEOVER:
								//ゲームオーバー時はSYSTEM、PRINCESS、OBJECT、EFFECTグループだけ更新し、それ以外は落下させる
									if((arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.SYSTEM) 
										|| (arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.PRINCESS) 
										|| (arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.OBJECT) 
										|| (arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.EFFECT)) {
										
										//各キャラUpdate
										arrayCharwork[act_i].Update(main);
										
									} else if(arrayCharwork[act_i].chrPos.Y < 512) {
										
										//落下ルーチン
										//一応物体は下に落とす
										arrayCharwork[act_i].chrPos += arrayCharwork[act_i].chrVelocity;
										// Gravity of 0.2 per frame. With the -6 start from
										// BlowChara, a body rises for 30 frames before it falls.
										arrayCharwork[act_i].chrVelocity.Y += 0.2f;				//重力
										// Advances the animation by 2 frames per update, so the
										// falling pose plays at double speed.
										Anm_UpdateAnimation(arrayCharwork[act_i],2);
										
									}
									break;
									
								default:
	                                //各キャラUpdate
	                            	arrayCharwork[act_i].Update(main);
	                                
	                                // Velocity damping for characters that can be knocked back.
	                                // Example: velocity (10,0) with Prm_Weight 1 becomes (9,0),
	                                // and the position moves 9 units; with weight 0 the velocity
	                                // decays but the position does not move.
	                                if(arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.PLAYER 
									   || arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.MONSTER
									   || arrayCharwork[act_i].CW_Group == CharWork.CW_GROUP.LASTBOSS_CHILD
									  ) {
										float spd = arrayCharwork[act_i].chrVelocity.Length();
										if(spd > 0) {
											arrayCharwork[act_i].chrVelocity *= 0.9f;
											arrayCharwork[act_i].chrPos += arrayCharwork[act_i].chrVelocity * arrayCharwork[act_i].Prm_Weight;
										}
	                	            }	                
	                                
		                            // These per-frame hit results are filled by UpdateCollision,
		                            // which runs after this loop. Each character's Update
		                            // therefore sees last frame's hits before they are zeroed
		                            // here.
		                            arrayCharwork[act_i].Prm_AtkHitCount = 0;	//atkされた回数
		                            arrayCharwork[act_i].Prm_GrdHitCount = 0;	//guardされた回数
	                                arrayCharwork[act_i].Prm_GetDmg_Point = 0;
									arrayCharwork[act_i].Prm_GetDmg_Level = 0;
									break;
							}
						}
                    }
                }

				//Collision
                if (GameManager.GameState == GameManager.GAME_State.MG_PLAYING || GameManager.GameState == GameManager.GAME_State.ENDING)
                {
                    // Collision runs in MG_PLAYING and ENDING, but sounds only in MG_PLAYING.
                    UpdateCollision();
                }
                if (GameManager.GameState == GameManager.GAME_State.MG_PLAYING)
                {
                    UpdateSound();
                }
            }  //if (Main.isDebugPause == false)
			
			//描画レイヤー毎にY座標で並べ替えてスプライトを登録する
            for (int i = 0; i < Main.MAX_DRAWLAYERNUM; i++)
			{
			    // Clears every sort entry so that entries past this layer's live count carry
			    // ArrayNum -1 and are skipped at registration.
			    for (int j = 0; j < Main.CHARWORK_MAX; j++)
			    {
			        SortList[j].ArrayNum = -1;
			        SortList[j].Key = -1;
			    }

			    //まずはY値の並べ替えで
			    counter = 0;
			    for (int j = 0; j < Main.CHARWORK_MAX; j++)
			    {
			        if (arrayCharwork[j].kind != Main.CHAR_KIND.CK_NOP
			          && arrayCharwork[j].isActive && arrayCharwork[j].isVisible
			          && arrayCharwork[j].chrDrawLayer == i)
			        {
			            // Sort key is the integer Y position, so within a layer a sprite with a
			            // lower Y is registered earlier.
			            SortList[counter].Key = (int)arrayCharwork[j].chrPos.Y;
			            SortList[counter].ArrayNum = j;
			            counter++;
			        }
			    }

			    if(counter > 1) {
			        // Sorts the whole list, unused entries included. Their Key of -1 places them
			        // before Y values of 0 and up, and their ArrayNum of -1 makes the registration
			        // loop skip them.
			        SortList.Sort(Hikaku);
			    }

                // Each sprite comes from SpriteDraw.GetBlankSprite per frame and is filled in
                // place. When no blank sprite remains, that character is not registered this
                // frame.
                Sprite sp;  //フレーム毎に参照が変わるので消さずにおいておく
				for (int j = 0; j < Main.CHARWORK_MAX; j++)
				{
				    // Rechecks kind and isActive, but not isVisible, because the collection loop
				    // already filtered on visibility.
				    if(SortList[j].ArrayNum != -1 
				      && arrayCharwork[SortList[j].ArrayNum].kind != Main.CHAR_KIND.CK_NOP 
				      && arrayCharwork[SortList[j].ArrayNum].isActive)
				    {
				        sp = SpriteDraw.GetBlankSprite();
				        if (sp != null)
				        {
				            sp.PosX = (int)arrayCharwork[SortList[j].ArrayNum].chrPos.X;
				            sp.PosY = (int)arrayCharwork[SortList[j].ArrayNum].chrPos.Y;
				            sp.Textures = arrayCharwork[SortList[j].ArrayNum].textures;
				            sp.SpxData = arrayCharwork[SortList[j].ArrayNum].spx;
				            sp.AnimNum = arrayCharwork[SortList[j].ArrayNum].spAnmNum;
				            sp.AnimFrame = arrayCharwork[SortList[j].ArrayNum].spAnmFrame;
				            sp.Rev_X = arrayCharwork[SortList[j].ArrayNum].spXrev;
				            sp.Rev_Y = arrayCharwork[SortList[j].ArrayNum].spYrev;
				            sp.NoSort = arrayCharwork[SortList[j].ArrayNum].spNosort;
                            sp.color = arrayCharwork[SortList[j].ArrayNum].color;
				        }
				    }
				}
			}


            // Debug overlay showing live slots against capacity, e.g. "CharWork[37/256]" when 37
            // of 256 slots are live.
            if (Main.isDISPLAY_CHARWORK_COUNT)
            {
                String s = "CharWork[" + debug_CheckActiveCount + "/" + Main.CHARWORK_MAX + "]";
                main.gameFont.Draw(16, 16, s);
			}
		}
		
		/// <summary>
		/// Ascending comparison by Key, by subtraction. It is used by List.Sort, which is not
		/// stable, so characters with the same Y can swap order between frames.
		/// </summary>
		static private int Hikaku(SortData x, SortData y)
	    {
	        return (x.Key - y.Key);
	    }
		
		/// <summary>
		/// Quicksort over keydata in the inclusive range start..end, around the middle element's
		/// key. Every swap is mirrored in sortdata so that payload indices follow their keys.
		/// </summary>
		static public void Sprite_QuickSort(int [] keydata, int[] sortdata,int start, int end) {
			int i, j;
			int pivot, t;
	
			pivot = keydata[ (start + end) / 2];
			i = start;
			j = end;
	
			while (i < j && end - start > 1) {
				while (keydata[i] < pivot) i ++;
				while (pivot < keydata[j]) j --;
	
				t = keydata[i]; keydata[i] = keydata[j]; keydata[j] = t;
				t = sortdata[i]; sortdata[i] = sortdata[j]; sortdata[j] = t;
	
				if (i < end) i ++;
				if (start < j) j --;
			}
	
			if (start + 1 < i) Sprite_QuickSort(keydata, sortdata, start, i-1);
			if (j < end - 1) Sprite_QuickSort(keydata, sortdata, j+1, end);
		}

		/// <summary>
		/// Calls each live, active, visible work's own Draw in slot order. This is separate from
		/// the Y-sorted sprite registration done in Update.
		/// </summary>
		static public void Draw(Main main) {
		
		    for(int i = 0 ; i < Main.CHARWORK_MAX ; i++)
		    {
				if(arrayCharwork[i].kind != Main.CHAR_KIND.CK_NOP
				&& arrayCharwork[i].isActive && arrayCharwork[i].isVisible)
				{
					
				    arrayCharwork[i].Draw(main);
                    
                    if(Main.isDEBUG_DISPLAY_CHRWORK_POSITION)
                    {
                        Vector2 pos = new Vector2(arrayCharwork[i].chrPos.X, arrayCharwork[i].chrPos.Y);
                        // Marks each character's origin in red when position debugging is on.
                        DebugService.SetPoint(ref pos, Color.Red);
                    }
				}
			}
		}
		
		//ファイアーポールとの当たり判定の関係上作成。
		//欲しいキャラクターワークを取得できる。見つからなかったらNULLを返す
		static public CharWork BAR_GetBarricadeCW(BAR_TYPE barType) {
			// Returns the first active match in slot order, so with several barricades of one type
			// the lowest slot wins.
			foreach(var s in arrayCharwork) {
				// The extra barType check sends CATAPULT requests straight to the else branch,
				// where only EF_CATAPULT kinds can match.
				if(s.isActive && s.kind == Main.CHAR_KIND.EF_BARRICADE && barType != BAR_TYPE.CATAPULT) {
					var _type = EnemyAlgo.Barricade.GetBarricadeType(s);
					
					if(_type == EnemyAlgo.Barricade.BarricadeType.Barricade 
						&& barType == BAR_TYPE.BARRICADE)
					{
						return s;
					}
					if(_type == EnemyAlgo.Barricade.BarricadeType.SuperBarricade 
						&& barType == BAR_TYPE.S_BARRICADE)
					{
						return s;
					}
				} else if(s.isActive && s.kind == Main.CHAR_KIND.EF_CATAPULT 
					&& barType == BAR_TYPE.CATAPULT)
				{
					return s;
				}
			}
			
			return null;
		}

        /// <summary>
        /// Plays each work's action sound on every update where the current animation frame equals
        /// Snd_StartFrame. A looping action therefore replays it on each loop.
        /// </summary>
        static private void UpdateSound()
        {
            CharWork cw;
            for (int act_i = 0; act_i < Main.CHARWORK_MAX; act_i++)
            {
                cw = arrayCharwork[act_i];
                if (cw != null && cw.Act_cAct != null)
                {
                    if (cw.Act_cAct.Snd_StartFrame == cw.spAnmFrame)
                    {
                        SoundManager.PlaySE(cw.Act_cAct.Snd_SoundKind, cw.Act_cAct.Snd_StopPriority, cw.Act_cAct.Snd_InterruptPriority);
                    }
                }
            }
        }

		/// <summary>
		/// The body is empty, so calls to it in UpdateCollision have no effect.
		/// </summary>
		static public void Chr_SetHitStop( CharWork cw, int StopFrame ) {
		}
		
		//与ダメ、被ダメ処理
		static private void Chr_TakeDamage( CharWork cw, int DmgLV, int DmgPoint, Vector2 AttackersPos , Vector2 Velocity, CharWork AttackersCW) {
			// Example: DmgPoint 10 with Prm_BaseDef 0.05 gives 0.5, which truncates to 0 and is
			// then raised to 1. Any positive damage does at least 1 point, while a DmgPoint of 0
			// or less stays as computed.
			int finalDmg = (int)(DmgPoint * cw.Prm_BaseDef);
			//NoDefならり1はやっとく
			if(finalDmg <= 0 && DmgPoint > 0)
				finalDmg = 1;
			
			//ガードで成功したらダメージ判定がでませんように。というかマイナスになりませんように
			cw.Prm_GetDmg_Point += finalDmg;
									  
			//ダメージレベルが高かった場合そっちを優先しときます
			if(cw.Prm_GetDmg_Level  <= DmgLV)
				cw.Prm_GetDmg_Level = DmgLV;
			
			cw.Prm_GetDmg_EnemyPos			= AttackersPos;
			cw.Prm_GetDmg_LastAttackerCW	= AttackersCW;
			// Replaces the velocity rather than adding to it, so Vector2.Zero from barricade and
			// fire hits also stops any current motion.
			cw.chrVelocity = Velocity;
			
		}

		/// <summary>
		/// Used by the guard path to set the guarding character's velocity without recording
		/// damage.
		/// </summary>
		static private void Chr_QueVelocity( CharWork cw, Vector2 Velocity)
		{
			cw.chrVelocity = Velocity;
		}
		
		static public void Chr_AttackHit(CharWork cw) {
			// Both counters are zeroed after each Update in the default state path.
			cw.Prm_AtkHitCount++;
		}
		
		static public void Chr_GuardSuccess(CharWork cw) {
			cw.Prm_GrdHitCount++;
		}
		
		/// <summary>
		/// Each active attack box is tested against the damage box and then the guard box of every
		/// other live work. A target ID is written into the attacker's hit list on the first hit,
		/// so one action hits a given target only once, until the list wraps or an Anm_ call resets
		/// it.
		/// </summary>
		static public void UpdateCollision()
		{
			CharWork cWork, cWork2;
			bool isSameAs = false;
			Vector2 ColPos1 = Vector2.Zero;
			Vector2 ColPos2 = Vector2.Zero;
			Vector2 ColPos3 = Vector2.Zero;
			ColCalcCount = 0;			//calc数
			AtkColCount = 0;			//測定数
			DmgColCount = 0;
			GrdColCount = 0;

			if (Main.isDISPLAY_FRAMERATE_COLLISION)
				sw.Start();

			for (int c_i = 0; c_i < Main.CHARWORK_MAX; c_i++) {
				cWork = arrayCharwork [c_i];
				// Checks AtkCol_HasAtkCol before the frame-window check, so works with no attack
				// box never compute a position.
				if (cWork.kind != Main.CHAR_KIND.CK_NOP && cWork.Act_cAct != null  && cWork.isActive
					&& cWork.Act_cAct.AtkCol_HasAtkCol && Col_GetCollisioinState(cWork, ref ColPos1, COL_GET_COLISSION_TYPE.Attack ) )
				{
					AtkColCount++;
					DmgColCount = 0;
					GrdColCount = 0;
					for (int d_i = 0; d_i < Main.CHARWORK_MAX; d_i++) {
						cWork2 = arrayCharwork [d_i];
						// Single | evaluates both flags. A target needs at least one of a damage
						// box or a guard box to be considered.
						if (cWork2.kind != Main.CHAR_KIND.CK_NOP && cWork2.Act_cAct != null  &&  cWork.CW_ID != cWork2.CW_ID && cWork2.isActive
							&& (cWork2.Act_cAct.DmgCol_HasDmgCol | cWork2.Act_cAct.GrdCol_HasGrdCol) )
						{
							
							// ColPos2 is written only when the damage box is active this frame. If
							// it is not, the guard check below still runs.
							if (Col_GetCollisioinState (cWork2, ref ColPos2, COL_GET_COLISSION_TYPE.Damage ))
							{
								DmgColCount++;
								isSameAs = false;
								for (int col_i = 0; col_i < cWork.Col_cHitArrayCount; col_i++) {
									if (cWork.Col_HitColArray [col_i] == cWork2.CW_ID) {
										isSameAs = true;
										break;
									}
								}

								// Each continue in this section moves straight to the next target
								// and skips the guard check for the current one, whether the
								// target was already hit or shares the attacker's group.
								if(isSameAs){
									continue;
								} else if(cWork.Act_cAct.AtkCol_Prop == cWork2.Act_cAct.DmgCol_Prop
								        && cWork.Act_cAct.AtkCol_Prop != Act.COL_GROUP.COMMON){
									continue;
									} else {
										ColCalcCount++;
										
										bool HitFlag = false;
										float l = Math.Abs(ColPos1.X - ColPos2.X);
										// Cheap X-only rejection. Example: sizes 20 and 30 give a
										// limit of 25, so centers more than 25 apart in X never
										// reach the exact test.
										if(l <= (cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.DmgCol_Size) * 0.5)
										{
											// If either box is square, the test is a Y-extent
											// check on top of the X check. The attacker's height
											// is paired with the target's height when the target
											// is square, or with its size when it is not.
											if(cWork.Act_cAct.AtkCol_Shape == Act.COL_SHAPE.SQUARE
											|| cWork2.Act_cAct.DmgCol_Shape == Act.COL_SHAPE.SQUARE)
											{
												l = Math.Abs(ColPos1.Y - ColPos2.Y);
												if(cWork.Act_cAct.AtkCol_Shape == Act.COL_SHAPE.SQUARE)
												{
													if(l < (cWork.Act_cAct.AtkCol_SizeHeight + (cWork2.Act_cAct.DmgCol_Shape == Act.COL_SHAPE.SQUARE ? cWork2.Act_cAct.DmgCol_SizeHeight : cWork2.Act_cAct.DmgCol_Size)) * 0.5)
														HitFlag = true;
												}
												else
												if(l < (cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.DmgCol_SizeHeight) * 0.5)
													HitFlag = true;
											} else {
												// Circle against circle by squared distance. Example
												// with sizes 20 and 30 (radius sum 25): centers
												// (0,0) and (15,15) give 450 < 625, a hit, while
												// (20,20) gives 800, a miss.
												ColPos3 = ColPos1 - ColPos2;
												float ll = ColPos3.X * ColPos3.X + ColPos3.Y * ColPos3.Y;
												if(ll < ((cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.DmgCol_Size) * 0.5f) * ((cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.DmgCol_Size) * 0.5f))
													HitFlag = true;
											}
										}
										else
										{
											HitFlag = false;
										}
												
										if(HitFlag){
											// && binds tighter than ||, so this reads: groups
											// differ, or both are COMMON. The earlier same-group
											// skip already limits the cases that reach here to
											// exactly these two.
											if( cWork.Act_cAct.AtkCol_Prop != cWork2.Act_cAct.DmgCol_Prop 
											|| cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.COMMON
											&& cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.COMMON){
												
												// Recorded before the group filter below. A filtered
												// pair is still marked, so this action does not test
												// that target again.
												Col_RecordChrIDtoArray(cWork, cWork2.CW_ID);
												
												//ダメージ処理
												Vector2 VCenterPos = cWork.chrPos;
												CharWork _atkerCW;
												
												// Damage is credited to the owner when the attacking
												// work has one, so for example a thrown object is
												// attributed to its thrower.
												if(cWork.OwnerCW != null) {
													_atkerCW = cWork.OwnerCW;
												} else {
													_atkerCW = cWork;
												}
												
												//不正な決着処理チェック
												if((cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.PL_FLYING && (cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.PLAYER || cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.BARRICADE))
					                                || (cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.ENEMY_FLYING && (cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.ENEMY || cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.BARRICADE || cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.BLOW))
					                                || (cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.BLOW && cWork2.Act_cAct.DmgCol_Prop != Act.COL_GROUP.ENEMY)){
													
												//味方同士などの攻撃処理無し
													continue;
												} else
												//プレイヤーによるバリケード修復
												if(cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.PLAYER 
													&& cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.BARRICADE){
													
													// Super barricades scale the repair by
													// GAME_S_BARRICADE_REPAIR_VALUE on top of the
													// difficulty-scaled repair amount. The repair goes
													// through Chr_TakeDamage as damage points, with no
													// knockback.
													if(EnemyAlgo.Barricade.GetBarricadeType(cWork2) == EnemyAlgo.Barricade.BarricadeType.SuperBarricade) {
														Chr_TakeDamage(cWork2,
			                                                           cWork.Act_cAct.AtkCol_Lv,
			                                                           (int)(Main.GAME_S_BARRICADE_REPAIR_VALUE * (cWork.Act_cAct.AtkCol_Repair * Main.GAME_BARRICADE_REPAIR_VALUE[Main.GAME_Difficulty])),
			                                                           VCenterPos,
			                                                           Vector2.Zero,
			                                                           _atkerCW);
													} else {
				                                        Chr_TakeDamage(cWork2,
				                                                       cWork.Act_cAct.AtkCol_Lv,
				                                                       cWork.Act_cAct.AtkCol_Repair * Main.GAME_BARRICADE_REPAIR_VALUE[Main.GAME_Difficulty],
				                                                       VCenterPos,
				                                                       Vector2.Zero,
				                                                       _atkerCW);
													}
													
													//修復エフェクト計算
													CharWork barEFFkotei;
													// The hit effect takes its own pool slot. When the
													// pool is full the effect is skipped, but the repair
													// still applies.
													barEFFkotei = GetWork();
													if(barEFFkotei != null)
													{
														EnemyAlgo.EFF_Hit.Init(barEFFkotei);
														EnemyAlgo.EFF_Hit.SetParm(barEFFkotei, ref cWork2.chrPos, EnemyAlgo.EFF_Hit.HIT_TYPE.BARRICADE_REP);
													}
													
                                                    SoundManager.PlaySE(SoundManager.SEList.SE21_Shild, 0, 0, 0.8f);
			                                        
			                                    //バリケードへの攻撃
			                                    } else if(cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.BARRICADE){
			
			                                        //バリケード被弾エフェクト計算
													CharWork barEFF;
													barEFF = GetWork();
													if(barEFF != null)
													{
														EnemyAlgo.EFF_Hit.Init(barEFF);
														EnemyAlgo.EFF_Hit.SetParm(barEFF, ref cWork2.chrPos, EnemyAlgo.EFF_Hit.HIT_TYPE.BARRICADE_HIT);
													}
														
													// Fire damage is scaled by the barricade's
													// Prm_FireRegist, and the fire hit plays the damage
													// sound at a lower volume than other hits.
													if(cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.FIRE) {
														Chr_TakeDamage(cWork2,
					                                                   cWork.Act_cAct.AtkCol_Lv,
					                                                   (int)(cWork.Prm_FinalAtk * cWork2.Prm_FireRegist),			//バリケード耐火性能計算
					                                                   VCenterPos,
					                                                   Vector2.Zero,
					                                                   _atkerCW);
														
					                                    SoundManager.PlaySE(SoundManager.SEList.SE25_BarDmg,0,0,0.3f);
			                                            
			                                        } else {
														Chr_TakeDamage(cWork2,
					                                                   cWork.Act_cAct.AtkCol_Lv,
					                                                   cWork.Prm_FinalAtk,
					                                                   VCenterPos,
					                                                   Vector2.Zero,
					                                                   _atkerCW);
					                                                   
					                                    SoundManager.PlaySE(SoundManager.SEList.SE25_BarDmg,0,0,0.5f);
			                                        }
			                                        
												} else {
			                                        // Ordinary hits on non-barricade targets. Only
			                                        // non-fire attacks apply knockback.
			                                        Vector2 v;
			                                    
													//Flying系や炎攻撃以外はノックバック処理
													if(cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.FIRE)
													{
														Chr_TakeDamage(cWork2,
					                                                   cWork.Act_cAct.AtkCol_Lv,
					                                                   (int)(cWork.Prm_FinalAtk * cWork2.Prm_FireRegist),
					                                                   VCenterPos,
					                                                   Vector2.Zero,
					                                                   _atkerCW);
														
						                                CharWork fireEFF;
														fireEFF = GetWork();
														if(fireEFF != null)
														{
															// The effect appears halfway between the two
															// characters. Example: target (100,100), attacker
															// (140,120) gives (120,110).
															Vector2 EffPos = cWork2.chrPos + ((cWork.chrPos - cWork2.chrPos) * 0.5f);
															EnemyAlgo.EFF_Hit.Init(fireEFF);
															EnemyAlgo.EFF_Hit.SetParm(fireEFF, ref EffPos, EnemyAlgo.EFF_Hit.HIT_TYPE.NORMAL_HIT);
														}
														
														SoundManager.PlaySE(SoundManager.SEList.SE07_Damage,0,0,0.3f);
													} else {
														
														// Targets whose damage group is ENEMY get zero
														// velocity, which also stops their current motion
														// because Chr_TakeDamage replaces velocity.
														if(cWork2.Act_cAct.DmgCol_Prop == Act.COL_GROUP.ENEMY)
														{
															//プレイヤーのEnemyLayerなどは方向指定しない
				                                        	v = Vector2.Zero;
				                                        } else {
				                                        	// Knockback points from attacker to target, with
				                                        	// length KnockBack*3. Example: attacker (100,100),
				                                        	// target (130,140), KnockBack 2 gives (0.6,0.8)*6 =
				                                        	// (3.6,4.8).
				                                        	v = cWork2.chrPos - cWork.chrPos;
				                                        	v.Normalize();
				                                        	v *= cWork.Act_cAct.AtkCol_KnockBack * 3;
				                                        }
				                                        
					                                    Chr_TakeDamage(cWork2,
					                                                   cWork.Act_cAct.AtkCol_Lv,
					                                                   cWork.Prm_FinalAtk,
					                                                   VCenterPos,
					                                                   v,
					                                                   _atkerCW);
					                                                       
						                                CharWork damageEFF;
														damageEFF = GetWork();
														if(damageEFF != null)
														{
															Vector2 EffPos = cWork2.chrPos + ((cWork.chrPos - cWork2.chrPos) * 0.5f);
															EnemyAlgo.EFF_Hit.Init(damageEFF);
															EnemyAlgo.EFF_Hit.SetParm(damageEFF, ref EffPos, EnemyAlgo.EFF_Hit.HIT_TYPE.NORMAL_HIT);
														}
														
														if(cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.BLOW) {
															//軽い雑魚の音を混ぜられないのは残念だけどがまん。
										                    SoundManager.PlaySE(SoundManager.SEList.SE07_Damage,0,0,0.4f);
										                } else {
										                    SoundManager.PlaySE(SoundManager.SEList.SE07_Damage,0,0,0.8f);
										                }
													}
												}
												// Counted for every hit that passes the group
												// filter, repairs included.
												Chr_AttackHit(cWork);
												Chr_SetHitStop(cWork, 20);
											}
										}
									}
								}
								
								//ガードの処理
								if (Col_GetCollisioinState (cWork2, ref ColPos3, COL_GET_COLISSION_TYPE.Guard ))
								{
									GrdColCount++;
									isSameAs = false;
									for (int col_i = 0; col_i < cWork.Col_cHitArrayCount; col_i++) {
										if (cWork.Col_HitColArray [col_i] == cWork2.CW_ID) {
											isSameAs = true;
											break;
										}
									}
									
									// A target already recorded, including one just hit through
									// its damage box above, cannot also trigger a guard response
									// in the same pass.
									if(!isSameAs)
									{
										// The empty branch is the same-group skip used for damage,
										// written as a do-nothing case.
										if(cWork.Act_cAct.AtkCol_Prop == cWork2.Act_cAct.GrdCol_Prop
										    && cWork.Act_cAct.AtkCol_Prop != Act.COL_GROUP.COMMON){						
										} else {
											ColCalcCount++;
											float l;
											bool HitFlag = false;
											l = Math.Abs(ColPos1.X - ColPos3.X);
											 if(l <= (cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.GrdCol_Size) * 0.5)
											{
												
												if(cWork.Act_cAct.AtkCol_Shape == Act.COL_SHAPE.SQUARE
												|| cWork2.Act_cAct.GrdCol_Shape == Act.COL_SHAPE.SQUARE)
												{
													//四角との当たり判定
													l = Math.Abs(ColPos1.Y - ColPos3.Y);
													// Unlike the damage test, the square guard check
													// always pairs both heights, whichever side is
													// square.
													if(l < (cWork.Act_cAct.AtkCol_SizeHeight + cWork2.Act_cAct.GrdCol_SizeHeight) * 0.5)
														HitFlag = true;
												}else{
													//丸同士の当たり判定
													ColPos3 = ColPos1 - ColPos3;
													float ll = ColPos3.X * ColPos3.X + ColPos3.Y * ColPos3.Y;
													if(ll < ((cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.GrdCol_Size) * 0.5f) * ((cWork.Act_cAct.AtkCol_Size + cWork2.Act_cAct.GrdCol_Size) * 0.5f))
														HitFlag = true;
												}
											}
										
											if(HitFlag){
												if(cWork.Act_cAct.AtkCol_Prop != cWork2.Act_cAct.GrdCol_Prop
												|| cWork.Act_cAct.AtkCol_Prop == Act.COL_GROUP.COMMON
												&& cWork2.Act_cAct.GrdCol_Prop == Act.COL_GROUP.COMMON){
													
													Col_RecordChrIDtoArray(cWork, cWork2.CW_ID);
													
													// Player, player-flying and BLOW attacks are
													// recorded but get no guard response: no effect,
													// sound, push or hit counts.
													if(cWork.Act_cAct.AtkCol_Prop != Act.COL_GROUP.PL_FLYING && cWork.Act_cAct.AtkCol_Prop != Act.COL_GROUP.BLOW && cWork.Act_cAct.AtkCol_Prop != Act.COL_GROUP.PLAYER){
				                                        
				                                        Vector2 v = cWork2.chrPos - cWork.chrPos;
				                                        v.Normalize();
				                                        v *= cWork.Act_cAct.AtkCol_KnockBack * 3;
				                                        if(cWork2.Act_cAct.GrdCol_Prop == Act.COL_GROUP.ENEMY)
				                                        {
				                                        	v = Vector2.Zero;
				                                        }
				                                        
														CharWork guardEFF;
														guardEFF = GetWork();
														if(guardEFF != null)
														{
										                    Vector2 EffPos = cWork2.chrPos + ((cWork.chrPos - cWork2.chrPos) * 0.5f);
															EnemyAlgo.EFF_Hit.Init(guardEFF);
															EnemyAlgo.EFF_Hit.SetParm(guardEFF, ref EffPos, EnemyAlgo.EFF_Hit.HIT_TYPE.BARRICADE_REP);
														}
														
					                                    SoundManager.PlaySE(SoundManager.SEList.SE62_Guard,1,1,1f);
														               
				                                        //殴った瞬間ふっとぶ
				                                        v *= 0.1f;
				                                        Chr_QueVelocity(cWork2, v);
														Chr_AttackHit(cWork);
														Chr_SetHitStop(cWork, 20);
														
														// Gives the guarding side its count, which is
														// cleared after its next Update.
														Chr_GuardSuccess(cWork2);							//守る側のカウント
													}
												}
											}
										}
									}
								}	//Guardする場合
						}
					}
				}	
			}
			
			// Measures only the pair loops. The debug drawing below is outside the timed span.
			if (Main.isDISPLAY_FRAMERATE_COLLISION){
				sw.Stop();
				UpdateTime = (int)sw.ElapsedMilliseconds;
				sw.Reset();
			}
			
			//デバッグ時の当たり判定描画処理
			if(Main.isDEBUG_DISPLAY_COLLISION){
				Vector2 v = Vector2.Zero;
				for (int c_i = 0; c_i < Main.CHARWORK_MAX; c_i++) {
					CharWork cw = arrayCharwork [c_i];
					if (cw.kind != Main.CHAR_KIND.CK_NOP && cw.Act_cAct != null)
					{
						if (Col_GetCollisioinState (cw, ref v, COL_GET_COLISSION_TYPE.Attack ))
						{
							switch(cw.Act_cAct.AtkCol_Shape){
								case Act.COL_SHAPE.SPHERE:
									DebugService.SetSphere(ref v, cw.Act_cAct.AtkCol_Size, Color.Red);
									break;
								case Act.COL_SHAPE.SQUARE:
									DebugService.SetSquare(ref v, cw.Act_cAct.AtkCol_Size, cw.Act_cAct.AtkCol_SizeHeight, Color.Red);
									break;
							}
						}
						if(Col_GetCollisioinState(cw, ref v, COL_GET_COLISSION_TYPE.Damage)){
							switch(cw.Act_cAct.DmgCol_Shape){
								case Act.COL_SHAPE.SPHERE:
									DebugService.SetSphere(ref v, cw.Act_cAct.DmgCol_Size, Color.Blue);
									break;
								case Act.COL_SHAPE.SQUARE:
									DebugService.SetSquare(ref v, cw.Act_cAct.DmgCol_Size, cw.Act_cAct.DmgCol_SizeHeight, Color.Blue);
									break;
							}
						}
					}
				}
			}
		}
		
		
		/// <summary>
		/// Fixed-size ring buffer of hit IDs. With length 4, the fifth hit overwrites slot 0, so a
		/// target hit five records earlier can be hit again by the same action.
		/// </summary>
		static public void Col_RecordChrIDtoArray(CharWork cw, int NewCharID)
		{
			cw.Col_HitColArray[cw.Col_cHitArrayCount] = NewCharID;
			cw.Col_cHitArrayCount++;
			if(cw.Col_cHitArrayCount >= cw.Col_HitColArray.Length)
				cw.Col_cHitArrayCount = 0;
		}
		
		//cwの攻撃判定の座標を戻り値に返します。
		//格納されている方向が正しくない場合の補正はここで入れます。
		//戻り値は、現在格納されている状態の当たり判定がない場合はfalseを返します。
		static private bool Col_GetCollisioinState(CharWork cw, ref Vector2 OutColPos, COL_GET_COLISSION_TYPE ColType)
		{
			if(ColType == COL_GET_COLISSION_TYPE.Attack)
			{
				if(cw.Act_cAct.AtkCol_StartFrame == -1 || cw.Act_cAct.AtkCol_StartFrame < cw.spAnmFrame)
				{
					if(cw.Act_cAct.AtkCol_EndFrame == -1 || cw.Act_cAct.AtkCol_EndFrame > cw.spAnmFrame)
					{
						if(cw.Act_cAct.AtkCol_HasAtkCol)
						{
							// Offsets are authored per facing. LEFT reuses the RIGHT offset with X
							// mirrored, and any facing besides the four uses the OTHER offset.
							if(cw.chrWay == CharWork.CharWay.DOWN)
							{//鉛直下方向が当たり判定の中心座標
								OutColPos = cw.chrPos + cw.Act_cAct.AtkCol_Pos_DOWN;
							}
							else if(cw.chrWay == CharWork.CharWay.LEFT)
							{//鉛直右（初期作成方向）が当たり判定の中心座標
								OutColPos = cw.Act_cAct.AtkCol_Pos_RIGHT;
								// Example: RIGHT offset (20,-5) at chrPos (100,200) gives
								// (120,195) facing right and (80,195) facing left.
								OutColPos.X = OutColPos.X * -1;
								OutColPos = OutColPos + cw.chrPos;
							}
							else if(cw.chrWay == CharWork.CharWay.RIGHT)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.AtkCol_Pos_RIGHT;
							}
							else if(cw.chrWay == CharWork.CharWay.UP)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.AtkCol_Pos_UP;
							}
							else
							{
								OutColPos = cw.chrPos + cw.Act_cAct.AtkCol_Pos_OTHER;
							}
							return true;
						}
					}
				}
				// An inactive box reports Vector2.Zero, so callers must use the return value and
				// not the position.
				OutColPos = Vector2.Zero;
				return false;
			} //攻撃判定取得
			else if(ColType == COL_GET_COLISSION_TYPE.Damage)
			{
				if(cw.Act_cAct.DmgCol_StartFrame == -1 || cw.Act_cAct.DmgCol_StartFrame < cw.spAnmFrame)
				{
					if(cw.Act_cAct.DmgCol_EndFrame == -1 || cw.Act_cAct.DmgCol_EndFrame > cw.spAnmFrame)
					{
						if(cw.Act_cAct.DmgCol_HasDmgCol)
						{
							if(cw.chrWay == CharWork.CharWay.DOWN)
							{//鉛直下方向が当たり判定の中心座標
								OutColPos = cw.chrPos + cw.Act_cAct.DmgCol_Pos_DOWN;
							}
							else if(cw.chrWay == CharWork.CharWay.LEFT)
							{//鉛直右（初期作成方向）が当たり判定の中心座標
								OutColPos = cw.Act_cAct.DmgCol_Pos_RIGHT; 
								OutColPos.X = OutColPos.X * -1;
								OutColPos = OutColPos + cw.chrPos;
							}
							else if(cw.chrWay == CharWork.CharWay.RIGHT)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.DmgCol_Pos_RIGHT;
							}
							else if(cw.chrWay == CharWork.CharWay.UP)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.DmgCol_Pos_UP;
							}
							else
							{
								OutColPos = cw.chrPos + cw.Act_cAct.DmgCol_Pos_OTHER;
							}
							return true;
						}
					}
				}
				OutColPos = Vector2.Zero;
				return false;
			}	//被ダメージ判定取得
			else
			{	//ガード判定取得
				if(cw.Act_cAct.GrdCol_StartFrame == -1 || cw.Act_cAct.GrdCol_StartFrame < cw.spAnmFrame)
				{
					if(cw.Act_cAct.GrdCol_EndFrame == -1 || cw.Act_cAct.GrdCol_EndFrame > cw.spAnmFrame)
					{
						if(cw.Act_cAct.GrdCol_HasGrdCol)
						{
							if(cw.chrWay == CharWork.CharWay.DOWN)
							{//鉛直下方向が当たり判定の中心座標
								OutColPos = cw.chrPos + cw.Act_cAct.GrdCol_Pos_DOWN;
							}
							else if(cw.chrWay == CharWork.CharWay.LEFT)
							{//鉛直右（初期作成方向）が当たり判定の中心座標
								OutColPos = cw.Act_cAct.GrdCol_Pos_RIGHT; 
								OutColPos.X = OutColPos.X * -1;
								OutColPos = OutColPos + cw.chrPos;
							}
							else if(cw.chrWay == CharWork.CharWay.RIGHT)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.GrdCol_Pos_RIGHT;
							}
							else if(cw.chrWay == CharWork.CharWay.UP)
							{
								OutColPos = cw.chrPos + cw.Act_cAct.GrdCol_Pos_UP;
							}
							else
							{
								OutColPos = cw.chrPos + cw.Act_cAct.GrdCol_Pos_OTHER;
							}
							return true;
						}
					}
				}
				OutColPos = Vector2.Zero;
				return false;
			}
		}


		/// <summary>
		/// Pushes each pushable, non-hit-stopped character 3 units directly away from any other
		/// live character closer than 30. Positions are moved one by one, so later pairs see
		/// earlier moves.
		/// </summary>
		static private void UpdatePushPull()
		{
			Vector2 vDistance = Vector2.Zero;
			for(int c_i = 0 ; c_i < Main.CHARWORK_MAX ; c_i++){
				CharWork cw = arrayCharwork[c_i];
				if(cw.kind != Main.CHAR_KIND.CK_NOP && cw.chrPushable && cw.Prm_HitStop <= 0)
				{
					float l;
					for(int c_j = 0 ; c_j < Main.CHARWORK_MAX ; c_j++){
						CharWork cw2 = arrayCharwork[c_j];
						if(cw2.kind != Main.CHAR_KIND.CK_NOP && c_i != c_j)
						{
							vDistance = cw.chrPos - cw2.chrPos;
							l = vDistance.X * vDistance.X + vDistance.Y * vDistance.Y;
							// Exact overlap (distance 0) is excluded because it has no direction
							// to normalize.
							if(l < 30*30 && l != 0.0f)
							{
								vDistance.Normalize();
								cw.chrPos += vDistance * 3;
							}
						}
					}
				}
			}
		}
		
		//目標地点と現在座標から次に進むグリッド座標を決める
		//-32～32、-32～32より、まず横方向から計算し可能な限りは横方向の移動を行う
		//横方向のXを低い方から-なら上方向、+なら下方向を判定し優先方向を決定
		//   X
		// X   X
		//   O
		//
		//
		// LR優先は上、下判定
		// UD優先は左、右判定
		static public bool ChrAlgo_WhereWillIGo(ref Vector2 cPos, ref Vector2 tPos, out Vector2 nextPos, int CharID)
		{
			// On a false result nextPos holds the last candidate tried, not cPos, so callers
			// should check the return value before using it.
			nextPos = cPos;
			Vector2 v = tPos - cPos;
			int[] ProPos = new int[] { (int)CHR_ALGO_WAY.UP, (int)CHR_ALGO_WAY.BOTTOM, (int)CHR_ALGO_WAY.LEFT, (int)CHR_ALGO_WAY.RIGHT };
			float t;
			
			//グリッドから離れている場合はまずグリッド上に戻る
			t = Math.Abs(cPos.X % 32);
			if(t > 0)
			{
				if(v.X > 0)
				{
					nextPos.X = (int)Math.Floor(cPos.X / 32) * 32 + 32;
					// The right-snap candidates are tried only when the first one is within 576.
					// The left-snap candidates are tried only when the floor line is at least -64.
					if(nextPos.X <= 576)
					{
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
						nextPos.X = (int)Math.Floor(cPos.X / 32) * 32;
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
					}
				} else {
					nextPos.X = (int)Math.Floor(cPos.X / 32) * 32;
					if(nextPos.X >= -64)
					{
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
						nextPos.X = (int)Math.Floor(cPos.X / 32) * 32 + 32;
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
					}
				}
				// An off-grid character makes only this snapping attempt this call. X is aligned
				// before Y is considered.
				return false;
			}
			// The same snapping for Y with limits -64..416. Here the second candidate is tried
			// even when the first is out of range.
			t = Math.Abs(cPos.Y % 32);
			if(t > 0)
			{
				if(v.Y > 0)
				{
					nextPos.Y = (int)Math.Floor(cPos.Y / 32) * 32 + 32;
					if(nextPos.Y <= 416)
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
					
					//念のため
					nextPos.Y = (int)Math.Floor(cPos.Y / 32) * 32;
					if(nextPos.Y >= -64)
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
				} else {
					nextPos.Y = (int)Math.Floor(cPos.Y / 32) * 32;
					if(nextPos.Y >= -64)
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
					
					nextPos.Y = (int)Math.Floor(cPos.Y / 32) * 32 + 32;
					if(nextPos.Y <= 416)
						if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
							return true;
				}
				return false;
			}
			
			// On the grid, a priority list is built. When the horizontal gap is larger, the
			// vertical step toward the target comes first, then the horizontal step toward it,
			// then the opposite vertical step, then the step away.
			if(Math.Abs(v.X) > Math.Abs(v.Y))
			{
				if(v.Y > 0)
				{
					ProPos[0] = (int)CHR_ALGO_WAY.BOTTOM;
					if(v.X > 0)
					{
						ProPos[1] = (int)CHR_ALGO_WAY.RIGHT;
						ProPos[2] = (int)CHR_ALGO_WAY.UP;
						ProPos[3] = (int)CHR_ALGO_WAY.LEFT;
					} else {
						ProPos[1] = (int)CHR_ALGO_WAY.LEFT;
						ProPos[2] = (int)CHR_ALGO_WAY.UP;
						ProPos[3] = (int)CHR_ALGO_WAY.RIGHT;
					}
				} else {
					ProPos[0] = (int)CHR_ALGO_WAY.UP;
					if(v.X > 0)
					{
						ProPos[1] = (int)CHR_ALGO_WAY.RIGHT;
						ProPos[2] = (int)CHR_ALGO_WAY.BOTTOM;
						ProPos[3] = (int)CHR_ALGO_WAY.LEFT;
					} else {
						ProPos[1] = (int)CHR_ALGO_WAY.LEFT;
						ProPos[2] = (int)CHR_ALGO_WAY.BOTTOM;
						ProPos[3] = (int)CHR_ALGO_WAY.RIGHT;
					}
				}
				
				// Within 32 vertically, the list shifts by one so the horizontal step leads.
				// Example: v (100,10) becomes RIGHT, UP, LEFT, and only RIGHT and UP are tried.
				if(Math.Abs(v.Y) < 32)
				{
					ProPos[0] = ProPos[1];
					ProPos[1] = ProPos[2];
					ProPos[2] = ProPos[3];
				}
			} else {
				// When the vertical gap is at least as large, the roles swap and the horizontal
				// step toward the target is listed first. If v.X is 0, LEFT is listed first.
				if(v.X > 0)
				{
					ProPos[0] = (int)CHR_ALGO_WAY.RIGHT;
					if(v.Y > 0)
					{
						ProPos[1] = (int)CHR_ALGO_WAY.BOTTOM;
						ProPos[2] = (int)CHR_ALGO_WAY.LEFT;
						ProPos[3] = (int)CHR_ALGO_WAY.UP;
					} else {
						ProPos[1] = (int)CHR_ALGO_WAY.UP;
						ProPos[2] = (int)CHR_ALGO_WAY.LEFT;
						ProPos[3] = (int)CHR_ALGO_WAY.BOTTOM;
					}
				} else {
					ProPos[0] = (int)CHR_ALGO_WAY.LEFT;
					if(v.Y > 0)
					{
						ProPos[1] = (int)CHR_ALGO_WAY.BOTTOM;
						ProPos[2] = (int)CHR_ALGO_WAY.RIGHT;
						ProPos[3] = (int)CHR_ALGO_WAY.UP;
					} else {
						ProPos[1] = (int)CHR_ALGO_WAY.UP;
						ProPos[2] = (int)CHR_ALGO_WAY.RIGHT;
						ProPos[3] = (int)CHR_ALGO_WAY.BOTTOM;
					}
				}
				
				// Within 32 horizontally, vertical movement leads. Example: v (0,100) gives BOTTOM
				// then RIGHT as the two tried steps.
				if(Math.Abs(v.X) < 32)
				{
					ProPos[0] = ProPos[1];
					ProPos[1] = ProPos[2];
					ProPos[2] = ProPos[3];
				}
			}
			
			//2つだけチェック
			for(int i = 0 ; i < 2 ; i ++)
			{
					// Each candidate is a single 32-unit step from cPos inside X -64..576 and Y
					// -64..416, and FieldManager.SetPosition returning true accepts it.
					nextPos = cPos;
					switch(ProPos[i])
					{
						case (int)CHR_ALGO_WAY.UP:
							nextPos.Y -= 32;
							if(nextPos.Y >= -64 && nextPos.Y <= 416 && nextPos.X >= -64 && nextPos.X <= 576) {
								if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
									return true;
							}
							break;
						case (int)CHR_ALGO_WAY.BOTTOM:
							nextPos.Y += 32;
							if(nextPos.Y >= -64 && nextPos.Y <= 416 && nextPos.X >= -64 && nextPos.X <= 576)							
								if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
									return true;
							break;
						case (int)CHR_ALGO_WAY.LEFT:
							nextPos.X -= 32;
							if(nextPos.Y >= -64 && nextPos.Y <= 416 && nextPos.X >= -64 && nextPos.X <= 576)							
								if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
									return true;
							break;
						case (int)CHR_ALGO_WAY.RIGHT:
							nextPos.X += 32;
							if(nextPos.Y >= -64 && nextPos.Y <= 416 && nextPos.X >= -64 && nextPos.X <= 576)
							{
								if(FieldManager.SetPosition((int)nextPos.X, (int)nextPos.Y,CharID))
									return true;
							}
							break;
					}
			}
			return false;
		}
		
		//Anm_SetAnim_CHR等はここで作成
		static public void Anm_UpdateAnimation(CharWork cw, int UpdateFrame = 1)
		{
			// Example: TotalFrame 10 at frame 10 with step 1 gives 11. A looping animation goes to
			// frame 1, while a non-looping one is held at 10. The check uses > rather than >=, so
			// frame 10 itself is shown.
			cw.spAnmFrame += UpdateFrame;
			if(cw.spx != null && cw.spAnmFrame > cw.spx.AnmList[cw.spAnmNum].TotalFrame)
			{
				if(cw.spLoopable)
				{
					cw.spAnmFrame -= cw.spx.AnmList[cw.spAnmNum].TotalFrame;
				}
				else
				{
					cw.spAnmFrame = cw.spx.AnmList[cw.spAnmNum].TotalFrame;
				}
				// A held non-looping animation goes past its end again on every call, so
				// spLoopCounter keeps rising each frame after the animation ends.
				cw.spLoopCounter++;
			}
		}

		/// <summary>
		/// Takes the reset-frame and loop settings from the action's own data, and always flips
		/// right-facing sprites, resets the hit list and allows velocity reset.
		/// </summary>
		static public void Anm_SetAnim_CHR(CharWork cw, AnmKind NewAnimKind, ref Vector2 Dir){
			Act NewAct = Act.ActionList[(int)cw.kind][(int)NewAnimKind];
			
			Anm_SetAnim_CHR(cw, NewAnimKind, ref Dir, NewAct.Anm_ResetFrame, NewAct.Anm_PlayLoop, true, true, true);
		}
		static public void Anm_SetAnim_CHR(CharWork cw, AnmKind NewAnimKind, ref Vector2 Dir, bool ResetFrame, bool Loopable){
			Anm_SetAnim_CHR(cw, NewAnimKind, ref Dir, ResetFrame, Loopable, true, true, true);
		}
		
		/// <summary>
		/// Switches a character to the action for its kind and NewAnimKind. It sets facing,
		/// animation number (+0 down, +1 left/right, +2 up), velocity along the facing, friction,
		/// loop mode, the hit list and final attack power.
		/// </summary>
		static public void Anm_SetAnim_CHR(CharWork cw, AnmKind NewAnimKind, ref Vector2 Dir, bool ResetFrame, bool Loopable, bool RevXforRightWay, bool ResetColHitArray, bool ResetVelocity)
		{
			Act NewAct = Act.ActionList[(int)cw.kind][(int)NewAnimKind];
			// Without ResetFrame the new animation keeps the old frame number and loop count.
			if(ResetFrame){
				cw.spAnmFrame = 0;
				cw.spLoopCounter = 0;
			}
			
			cw.Act_newAct = true;	//シーケンサに新しい行動をしろよって申請中で
			// The action can veto a velocity reset that the caller requested, but cannot force
			// one.
			if(NewAct.Act_ResetVelocity == false)
				ResetVelocity = false;

					
			// A character facing sideways keeps sideways facing when Dir has any X component. A
			// zero Dir turns it to DOWN.
			if(cw.chrWay == CharWork.CharWay.RIGHT || cw.chrWay == CharWork.CharWay.LEFT)
			{
				if(Dir.X > 0)
				{										//方向指定で横向き指定だった場合の向き設定
					cw.chrWay = CharWork.CharWay.RIGHT;
					cw.spAnmNum = NewAct.Anm_AnmNum + 1;
					// Only RIGHT sets the X flip. Every other facing clears it, always gated by
					// RevXforRightWay.
					if(RevXforRightWay)
						cw.spXrev = true;
					if(ResetVelocity){
						cw.chrVelocity.X = NewAct.Act_Velocity;
						cw.chrVelocity.Y = 0;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else if(Dir.X < 0)
				{
					cw.chrWay = CharWork.CharWay.LEFT;
					cw.spAnmNum = NewAct.Anm_AnmNum + 1;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = NewAct.Act_Velocity * -1;
						cw.chrVelocity.Y = 0;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else if(Dir.Y < 0)
				{										//上下選択
					cw.chrWay = CharWork.CharWay.UP;
					cw.spAnmNum = NewAct.Anm_AnmNum + 2;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = 0;
						cw.chrVelocity.Y = NewAct.Act_Velocity * -1;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else
				{
					cw.chrWay = CharWork.CharWay.DOWN;
					cw.spAnmNum = NewAct.Anm_AnmNum;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = 0;
						cw.chrVelocity.Y = NewAct.Act_Velocity;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
			}
			else
			{							//各アニメーションの方向規定読み込み処理へ
				// A character facing up or down prefers vertical facing, and a zero Dir here turns
				// it to LEFT.
				if(Dir.Y < 0)
				{										//上下選択
					cw.chrWay = CharWork.CharWay.UP;
					cw.spAnmNum = NewAct.Anm_AnmNum + 2;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = 0;
						cw.chrVelocity.Y = NewAct.Act_Velocity * -1;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else if(Dir.Y > 0)
				{
					cw.chrWay = CharWork.CharWay.DOWN;
					cw.spAnmNum = NewAct.Anm_AnmNum;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = 0;
						cw.chrVelocity.Y = NewAct.Act_Velocity;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else if(Dir.X > 0)
				{																//その後左、右選択
					cw.chrWay = CharWork.CharWay.RIGHT;
					cw.spAnmNum = NewAct.Anm_AnmNum + 1;
					if(RevXforRightWay)
						cw.spXrev = true;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = NewAct.Act_Velocity;
						cw.chrVelocity.Y = 0;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
				else
				{
					cw.chrWay = CharWork.CharWay.LEFT;
					cw.spAnmNum = NewAct.Anm_AnmNum + 1;
					if(RevXforRightWay)
						cw.spXrev = false;
					if(ResetVelocity)
					{
						cw.chrVelocity.X = NewAct.Act_Velocity * -1;
						cw.chrVelocity.Y = 0;
					}
					cw.chrFriction = NewAct.Act_Friction;
				}
			}
			
			if(Loopable) 
			{
				cw.spLoopable = true;
			}
			else
			{
				cw.spLoopable = false;
			}
			
			cw.Act_cAct = NewAct;
			
			//当たり判定配列初期化
			if(ResetColHitArray){
				for(int i = 0 ; i < cw.Col_HitColArray.Length; i++)
					cw.Col_HitColArray[i] = -1;
				cw.Col_cHitArrayCount = 0;
			}
			//付属のナイフは飛んで行ってから攻撃力が変わると困る。
			cw.Prm_FinalAtk = (int)(NewAct.AtkCol_Damage * cw.Prm_BaseAtk);
			//NoAtkならり1はやっとく
			if(cw.Prm_FinalAtk <= 0 && NewAct.AtkCol_Damage > 0)
				cw.Prm_FinalAtk = 1;
		}
		
		/// <summary>
		/// Effect default: reset the frame, loop, no flip, and clear the hit list. A null NewAct
		/// leaves the effect with no action, so it has no collision and no action sound.
		/// </summary>
		static public void Anm_SetAnim_EFF(CharWork cw, int AnimNum, Act NewAct = null){
			Anm_SetAnim_EFF(cw, AnimNum, NewAct, true, true, false);
		}
		
		static public void Anm_SetAnim_EFF(CharWork cw, int AnimNum, Act NewAct, bool ResetFrame, bool Loopable, bool Xrev){
			Anm_SetAnim_EFF(cw, AnimNum, NewAct, ResetFrame, Loopable, Xrev, true);
		}
		
		/// <summary>
		/// Unlike the CHR version, the animation number is used directly with no direction offset,
		/// and the loop count is reset even when the frame is kept.
		/// </summary>
		static public void Anm_SetAnim_EFF(CharWork cw, int AnimNum, Act NewAct, bool ResetFrame, bool Loopable, bool Xrev, bool ResetColHitArray)
		{

			if(ResetFrame)
			{
				cw.spAnmFrame = 0;
			}
			cw.spAnmNum		= AnimNum;
			cw.spLoopCounter= 0;
			if(Loopable)
			{
				cw.spLoopable   = true;
			}
			else
			{
				cw.spLoopable   = false;
			}
			cw.spXrev		= Xrev;
			
			cw.Act_cAct     = NewAct;
			// With no action, Prm_FinalAtk keeps whatever value it had before.
			if(NewAct != null)
			{
				cw.Prm_FinalAtk = (int)(NewAct.AtkCol_Damage * cw.Prm_BaseAtk);
				//NoAtkならり1はやっとく
				if(cw.Prm_FinalAtk <= 0 && NewAct.AtkCol_Damage > 0)
					cw.Prm_FinalAtk = 1;
			}
	
			if(ResetColHitArray)
			{
				for(int i = 0 ; i < cw.Col_HitColArray.Length; i++)
					cw.Col_HitColArray[i] = -1;
				cw.Col_cHitArrayCount = 0;
			}
		}
	}
}
