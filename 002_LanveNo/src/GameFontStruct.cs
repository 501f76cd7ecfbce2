/*
 * Holds one on-screen message and its x and y position. SetData overwrites all three public fields
 * at once, but callers can also read or write the fields directly.
 */
namespace LanveNo
{
    /*===============================================
     * ゲーム中に表示する、フォントについてのクラス
     * ===============================================*/
    public class GameFontStruct
    {
        /// <summary>
        /// The coordinates start at 0 and the message starts as null until SetData runs or a caller
        /// assigns them.
        /// </summary>
        public int intX;
        public int intY;
        public string strMessage;

        /*===========================================================================
        * 初期化処理
        * 引数　：x ：メッセージを表示するx座標、y ：メッセージを表示するy座標、message ：メッセージの中身
        * 戻り値：なし
        * =========================================================================*/
        public void SetData(int x, int y, string message)
        {
            //セットする
            intX = x;
            intY = y;
            strMessage = message;
        }
    }
}
