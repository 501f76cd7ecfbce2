/*
 * Static class with only a private seed field and an empty static constructor, so it defines no
 * callable behaviour yet.
 */
using Microsoft.Xna.Framework;
using LanveNo.Action;
using LanveNo.System;

namespace LanveNo.EnemyAlgo
{
    //------------------------------------------------------
    //敵の弾配置テンプレート
    //------------------------------------------------------

    //------------------------------------------------------
    //検索タグ
    //Enemy_Template
    //ETEMPLATE
    //EBTEMP
    //BTEMP
    //------------------------------------------------------
    public static class _Template
    {
        /// <summary>
        /// Static and uninitialised, so it starts at zero and is shared across the class.
        /// </summary>
        static int seed;

        static _Template()
        {

        }

    }
}
