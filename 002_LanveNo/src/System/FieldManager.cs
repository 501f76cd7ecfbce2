/*
 * Keeps two 21x16 grids of character IDs. Position records who stands in each cell, Target records
 * who has claimed each cell, and -1 means empty. Init must run before any other method because it
 * allocates the grids and then calls Reset. Each method that takes pixels maps them to a cell with
 * X/32+2 and Y/32+2, so the grid has a two-cell border that can hold slightly negative
 * coordinates. SetNewPosition claims only empty cells. SetPosition moves an ID by clearing its old
 * cells first. The ID lookups scan Position and ask CWManager for the work.
 */
namespace LanveNo.System
{
    /// <summary>
    /// ゲームフィールドの位置データを扱う。
    /// Positionは常用するため、特定位置の情報を得る事が出来る。
    /// Targetは座標マトリクスの中で、どの位置が狙われているかを調べる
    /// </summary>
    class FieldManager
    {
        /// <summary>
        /// ゲームフィールドは２１＊１６の矩形
        /// </summary>
        static private int	FIELD_WIDTH;
		static private int	FIELD_HEIGHT;
		static private int  FIELD_MARGIN;

        /// <summary>
        /// ターゲットは狙われているかどうかのみ。
        /// </summary>
        static int[,] Target;

        /// <summary>
        /// ポジションは、いる時はそのCWは、いない場合は-1が入っている。
        /// </summary>
        static public int[,] Position;

        public static void Init( Main main)
        {
            // With the +2 offset, these sizes cover pixel X from -95 to 607 and Y from -95 to 447.
            FIELD_WIDTH  = 21;
            FIELD_HEIGHT = 16;

            Position = new int[FIELD_WIDTH, FIELD_HEIGHT];
            Target   = new int[FIELD_WIDTH, FIELD_HEIGHT];
            // New int arrays hold 0, which would read as a valid ID, so Reset must fill both grids
            // with -1.
            Reset();
        }

        /// <summary>
        ///  マトリクスに数字を書いて、初期化 -1が入ってるかどうかで、判定
        /// </summary>
        public static void Reset(){

            for(int i = 0; i < FIELD_WIDTH; i++ ){
                for( int j = 0; j < FIELD_HEIGHT; j++){
                    //初期化
					Position[i,j] = -1;		// 空の場合は-1
                    Target[i,j] = -1;		// ターゲットされていない場合は-1
                }
            }
        }

        /// <summary>
        /// この関数は生成時に空いているかどうかを判定したい時に使用する関数です
        /// </summary>
        /// <param name="NewX">X座標</param>
        /// <param name="NewY">Y座標</param>
        /// <param name="CharID">キャラクタID</param>
        static public bool SetNewPosition(int NewX, int NewY, int CharID)
        {
            // Integer division truncates toward zero. X -20 gives 0, which is cell 2, the same as
            // X 20. X -64 gives cell 0, and X -96 gives -1, which is rejected.
            NewX = (NewX/32)+2;
            NewY = (NewY/32)+2;

            if( NewX < 0 || NewX >= FIELD_WIDTH || NewY < 0 || NewY >= FIELD_HEIGHT ){
                return false;   //描画場所からはみ出している
            }
            // Any ID at 0 or above counts as taken, including CharID itself. Any other cell
            // already holding CharID is left as it is.
            if( Position[NewX,NewY] >=0 ){
                return false;   //いますよ
            }
            Position[NewX,NewY] = CharID;

            return true;
        }

        /// <summary>
        /// ターゲット位置に立っているかどうか。
        /// </summary>
        static public bool SetNewTarget(int NewX, int NewY, int CharID)
        {
            NewX = (NewX/32)+2;
            NewY = (NewY/32)+2;

            if( NewX < 0 || NewX >= FIELD_WIDTH || NewY < 0 || NewY >= FIELD_HEIGHT ){
                return false;   //描画場所からはみ出している
            }

            //ここにいるなら、指定しておいて？
            if( Target[NewX,NewY] >=0 ){
                return false;   //いますよ
            }
            Target[NewX,NewY] = CharID;

            return true;
        }

        /// <summary>
        /// この関数は移動先の座標データが格納されているかを判定する。
        /// 格納すべきデータが無い、もしくは同一CWIDのキャラクタがいる場合はデータの格納を行う。
        /// 既に別のCWIDのキャラクタが格納されている場合は結果はfalseとなる。
        /// </summary>
        /// <param name="NewX">格納する座標X(CWMでいう0~640の座標)</param>
        /// <param name="NewY">格納する座標Y(CWMでいう0~480の座標)</param>
        /// <param name="CharID">キャラクターのID</param>
        /// <returns>true=データの格納がおこなわれた false=データの格納に失敗した</returns>
        static public bool SetPosition(int NewX, int NewY, int CharID)
        {
            NewX = ( NewX / 32) + 2;
            NewY = ( NewY / 32) + 2;

            if( NewX < 0 || NewX >= FIELD_WIDTH || NewY < 0 || NewY >= FIELD_HEIGHT )
            {
            	return false; /* 描画場所からはみ出している */
			}

			/* 存在しない(-1)かすでに存在する(CharID)の場合は現在地がおかしくなるのでその現在地を開けしておいて移動する */
            if( Position[NewX,NewY] == -1 || Position[NewX,NewY] == CharID)
            {
            	// Clears all 336 cells holding CharID before writing, so after a move the ID sits
            	// in exactly one cell.
            	for(int w = 0; w < FIELD_WIDTH; w++)
            	{
				    for( int h = 0; h < FIELD_HEIGHT; h++)
				    {
				    	if(Position[w,h] == CharID)
				    	{
							Position[w,h] = -1;
						}
					}
				}

                Position[NewX,NewY] = CharID;
                return true;
            }

            // Another ID holds the cell, so nothing changes.
            return false;
        }

		/// <summary>
		/// 矩形型フィールドから任意の座標を削除する
		/// </summary>
		/// <param name="PositionX">X座標</param>
		/// <param name="PositionY">Y座標</param>
		/// <param name="CharID">キャラクタID</param>
        static public void RemovePosition(int PositionX, int PositionY, int CharID)
        {
            PositionX = (PositionX/32) + 2;
            PositionY = (PositionY/32) + 2;

            if( PositionX < 0 || PositionX >= FIELD_WIDTH || PositionY < 0 || PositionY >= FIELD_HEIGHT ){
                return;   //描画場所からはみ出している
            }
            // Clears the cell only if it holds this CharID, so another character's entry is never
            // removed.
            if( Position[PositionX,PositionY] == CharID ){
                Position[PositionX,PositionY] = -1;
            }
        }

 		/// <summary>
 		/// 特定のキャラクタIDを21*16の座標マトリクスから抹消する
		/// </summary>
		/// <param name="CharID">キャラクタID</param>
        static public void RemoveAll(int CharID)
        {
            // Clears both grids. RemovePosition touches only Position and never releases a target
            // claim.
            for(int w = 0; w < FIELD_WIDTH; w++){
			    for( int h = 0; h < FIELD_HEIGHT; h++){
			    	if(Position[w,h] == CharID){
						Position[w,h] = -1;
					}
					if(Target[w,h] == CharID){
						Target[w,h] = -1;
					}
				}
			}
        }

		/// <summary>
		/// ゲームフィールド内にその座標が属しており、なおかつそこに存在しているかを調べる
		/// </summary>
		/// <param name="_X">X座標</param>
		/// <param name="_Y">Y座標</param>
		/// <returns>そこにいるキャラクタID、いない場合は-1</returns>
        static public int GetCharIDFromPosition(int _X, int _Y)
        {
			int X = _X/32+2;
			int Y = _Y/32+2;

			if(X <0 || X >= FIELD_WIDTH || Y <0 || Y >= FIELD_HEIGHT)
			{
				// Off-grid returns -1, the same as an empty cell, so callers cannot tell the two
				// apart.
				return -1;
			}

			return Position[X,Y];
        }

		/// <summary>
		/// 種類指定でCharIDを返す
		/// </summary>
		/// <param name="kind">CHAR_KIND</param>
		/// <returns>CharID</returns>
		static public int GetCWIDbyKind(Main.CHAR_KIND kind)
        {
			// Scans column by column. When several characters match, the one in the lowest column,
			// then the lowest row, is returned.
			for(int w = 0; w < FIELD_WIDTH; w++){
			    for( int h = 0; h < FIELD_HEIGHT; h++){
			    	if(Position[w,h] != -1){
						// IDs for which GetCharWorkByID returns null are skipped.
						CharWork tcw = CWManager.GetCharWorkByID(Position[w,h]);
						if(tcw != null && tcw.kind == kind){
							return tcw.CW_ID;
						}
					}
				}
			}
			//見つからない
			return -1;
        }

		/// <summary>
		/// スーパーバリケードのCharIDを返す
		/// </summary>
		/// <returns>CharID</returns>
		static public int GetSuperBarricadeID()
        {
			for(int w = 0; w < FIELD_WIDTH; w++){
			    for( int h = 0; h < FIELD_HEIGHT; h++){
			    	if(Position[w,h] != -1){
						CharWork tcw = CWManager.GetCharWorkByID(Position[w,h]);
						// Besides the kind, checks the barricade type and returns only a
						// SuperBarricade.
						if(tcw != null && tcw.kind == Main.CHAR_KIND.EF_BARRICADE
							&& EnemyAlgo.Barricade.GetBarricadeType(tcw)
							== EnemyAlgo.Barricade.BarricadeType.SuperBarricade) {
							return tcw.CW_ID;
						}
					}
				}
			}
			//見つからない
			return -1;
		}

    }
}
