/*
 * Sets up the Lilith variant of the succubus enemy. Init picks a random entry point in one of the
 * outer bands, places the character above it at Y = -32, fills its stats from the difficulty and
 * player-count tables, and starts Make. Update hands all per-frame behaviour to
 * Succubus.UpdateFloating.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using SpxSprite;
using LanveNo;
using LanveNo.System;
using LanveNo.Action;

namespace LanveNo.EnemyAlgo
{
  public partial class Succubus_Lilith : MonsterBase
  {

    /// <summary>
    /// Per-character state read through a pointer to arrayFreeBuffer[0], so it must fit within that
    /// buffer.
    /// </summary>
    struct FBW
    {
      public Vector2 FinalTargetPos;
      public Vector2 cPos;
      public Vector2 cDir;
      public Single  Length;
      public int      WaitTimer;

      public Vector2 FirstPoint;
      public Single  Yure;
    }

    private static global::System.Random rnd = new global::System.Random();
    public unsafe static bool Init(CharWork cw)
    {
      fixed (uint* bufP = &cw.arrayFreeBuffer[0])
      {
        FBW* fbw = (FBW*)bufP;

        fbw->FinalTargetPos = new Vector2(0,0);
        fbw->cPos = new Vector2(0,0);
        fbw->WaitTimer = 0;

        fbw->Yure = 0;

        // X starts in 32..223 and Y in 32..143. Values past 128 and 88 are pushed out by 256 and
        // 176, so X lands in 32..128 or 385..479 and Y in 32..88 or 265..319; for example, X = 200
        // becomes 456.
        fbw->FirstPoint = new Vector2((float)(rnd.Next(32, 224)),(float)(rnd.Next(32, 144)));
        if(fbw->FirstPoint.X > 128f)
        {
           fbw->FirstPoint.X += 256f;
        }

        if(fbw->FirstPoint.Y > 88f)
        {
           fbw->FirstPoint.Y += 176f;
        }


        //		マップ上表示するキャラチップ種類を設定
        cw.Init(Main.CHAR_KIND.ENE_SUCCUBUS_LILITH);
        //		起動時アニメを設定
        CWManager.Anm_SetAnim_CHR(cw, CWManager.AnmKind.Make, ref cw.chrDir);

        //		アニメ処理関数を設定
        cw.SetUpdateFunction(Update);
        //		グループをMONSTERに
        cw.CW_Group = CharWork.CW_GROUP.MONSTER;

        //		最大体力
        cw.Prm_MaxHP = (int)((float)(Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].MaxHP[Main.GAME_Difficulty]) * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].MultiPlay_HP_Value[GameManager.PL_Count - 1]);
        //		현 체력
        cw.Prm_HP = cw.Prm_MaxHP;
        //		이동시 속도 [1타일의 이동에 몇프레임 걸리는가]
        if(Main.GAME_isSURVIVEMODE && Main.GAME_isACCEL) {
          // Accelerated survive mode doubles the walk speed taken from the table.
          cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].WalkSpeed[Main.GAME_Difficulty] * 2f;
        }
        else
        {
          cw.Prm_WalkSpeed = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].WalkSpeed[Main.GAME_Difficulty];
        }
        //		공격력
        cw.Prm_BaseAtk = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].BaseAtk[Main.GAME_Difficulty] * Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].MultiPlay_Atk_Value[GameManager.PL_Count - 1];
        //		방어력
        cw.Prm_BaseDef = Main.EnemyParms[(int)Main.EnemyAlgoKind.SUCCUBUS_LILITH].BaseDef[Main.GAME_Difficulty];


        // Starts 32 units above Y = 0, directly above FirstPoint's X.
        cw.chrPos.X = fbw->FirstPoint.X;
        cw.chrPos.Y = -32;

      } //        fixed (uint* bufP = &cw.arrayFreeBuffer[0])

     return true;
    }

    /// <summary>
    /// Overwrites the position that Init set.
    /// </summary>
    public static void SetParm(CharWork cw, ref Vector2 Pos)
    {
      cw.chrPos = Pos;
    }

    //		動作はサキュバス共通、リリスの弾を撃つ
    private static void Update(Main main, CharWork cw)
    {
      // This variant adds no per-frame logic of its own; it only passes the fixed arguments 2.5f,
      // false and true.
      Succubus.UpdateFloating(cw, 2.5f, false, true);
    }
  }
}
