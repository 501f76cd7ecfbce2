/*
 * Loads a sprite and up to four of its textures for a given character kind through the XNA
 * ContentManager. Init must run before LoadSpx, because LoadSpx reads the static content field
 * that Init copies from the game's Content. Main supplies the sprite asset name and one texture
 * asset name per slot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using SpxSprite;

namespace LanveNo.System
{
    static class SpxLoader
    {
        //コンテンツ管理
        internal static ContentManager content;

        /*===========================================================================
        * グローバル変数の初期化処理
        * 引数　：game（CWManagerレイヤーのゲームクラス）呼び出し元が持っているものなので注意
        * 戻り値：なし
        * =========================================================================*/
        public static void Init(Game game)
        {
            //各レイヤーが持っているゲームクラスを渡す必要があるのは、このcontentを各レイヤーが持っているクラスから取りたいから
            content = game.Content;
        }

        /*===========================================================================
        * スプライトファイルの作成処理
        * 引数　：AssetNameによって与えられたスプライトファイル
        * 戻り値：spx ：SpxSpriteファイル、spTex ：Main側に書かれたファイル名に沿ったテクスチャーを4枚まで格納
        * =========================================================================*/
        public static void LoadSpx(Main.CHAR_KIND AssetName, out Spx spx, out spTextures spTex)
        {
            //SpxSpriteのSpx型を返してやる
            spx = content.Load<global::SpxSprite.Spx>(Main.GetSpxAssetName(AssetName));

            //テクスチャ4枚分宣言
            spTex = new spTextures();

            //SpxSprite中のテクスチャ0
            string tex0AssetName = Main.GetTex0AssetName(AssetName);
            // A null name skips that slot and leaves it as the new spTextures left it; a sprite
            // with names only for slots 0 and 1 gets nothing loaded into slots 2 and 3.
            if (tex0AssetName != null)
            {
                // ContentManager caches assets by name, so loading a name that was already loaded
                // returns the same texture instead of reading it again.
                spTex.tex[0] = content.Load<Texture2D>(tex0AssetName);
            }
            //SpxSprite中のテクスチャ1
            string tex1AssetName = Main.GetTex1AssetName(AssetName);
            if (tex1AssetName != null)
            {
                spTex.tex[1] = content.Load<Texture2D>(tex1AssetName);
            }
            //SpxSprite中のテクスチャ2
            string tex2AssetName = Main.GetTex2AssetName(AssetName);
            if (tex2AssetName != null)
            {
                spTex.tex[2] = content.Load<Texture2D>(tex2AssetName);
            }
            //SpxSprite中のテクスチャ3
            string tex3AssetName = Main.GetTex3AssetName(AssetName);
            // Slot 3 is the last slot filled, so a fifth texture name is never asked for or loaded
            // here.
            if (tex3AssetName != null)
            {
                spTex.tex[3] = content.Load<Texture2D>(tex3AssetName);
            }
        }
    }
}
