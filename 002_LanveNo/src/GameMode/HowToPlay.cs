/*
 * Runs the how-to-play screen: nine instruction pages slide vertically, and each page is a full
 * texture with captions drawn over it. Init loads the page textures once and picks the Japanese or
 * English caption and position tables by Main.isJAPANESE. It then places page 0 below the screen.
 * Update drives a five-state machine that eases the page in, waits for a button on any of four
 * pads, eases the page out, and then shows the next or previous page or returns to the title mode;
 * it also draws the captions at the current slide offset. Draw paints the page texture at that
 * offset, and the control guide while waiting.
 */
namespace LanveNo.GameMode
{
    using LanveNo.GameSystem;
    using LanveNo.System;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using global::System;
    using global::System.Collections.Generic;

    /// <summary>
    /// All state is static and shared across visits, so Init must run before Update or Draw; cTex
    /// and the caption lists are only set there.
    /// </summary>
    public static class HowToPlay
    {
        /// <summary>
        /// Phases of a page transition. IN_UP and IN_DOWN bring a page to Y = 0 from below or from
        /// above. OUT_UP and OUT_DOWN move it off to -360 or +360. WAIT is the only phase that
        /// reads input.
        /// </summary>
        private enum ScreenState
        {
            IN_UP,
            IN_DOWN,
            WAIT,
            OUT_UP,
            OUT_DOWN,
        }

        /// <summary>
        /// Texture of the page on screen. It changes only after a page has fully slid out, so the
        /// outgoing page keeps showing during the OUT_ phases.
        /// </summary>
        private static Texture2D cTex;
        /// <summary>
        /// Index of the shown page into HowToPlay_TEX, StrList and VecList; it becomes -1 or 9 only
        /// at the moment of leaving for the title.
        /// </summary>
        private static int cTexCount;
        /// <summary>
        /// Offset of the page texture and its captions. Only Y changes, roughly between -360 and
        /// 360, and 0 means fully on screen.
        /// </summary>
        private static Vector2 cPos = Vector2.Zero;
        private static ScreenState cScreentState;
        /// <summary>
        /// One entry per page, filled by Init; its length matches MaxHowToPlayTEXCount, which the
        /// range checks in Update use.
        /// </summary>
        private static Texture2D[] HowToPlay_TEX = new Texture2D[9];
        private static Texture2D ControlGuide;
        private const int MaxHowToPlayTEXCount = 9;
        /// <summary>
        /// Set by BACK or by paging past either end, and acted on when the outgoing slide finishes.
        /// </summary>
        private static bool isBackTitle;
        /// <summary>
        /// Stored by Init. Update, Release and Draw take their own Main parameter, which hides this
        /// field inside them.
        /// </summary>
        private static Main main;
        /// <summary>
        /// Page to show after the current slide-out. WAIT changes it, and the end of OUT_UP or
        /// OUT_DOWN copies it into cTexCount.
        /// </summary>
        private static int nextTexCount;
        /// <summary>
        /// Guards the texture loads in Init so they happen on the first visit only.
        /// </summary>
        private static bool isLoadTexture = false;
        /// <summary>
        /// Caption arrays for the nine pages in the chosen language, rebuilt by each Init;
        /// StrList[n][i] is drawn at VecList[n][i].
        /// </summary>
        private static List<string[]> StrList = new List<string[]>();
        private static List<Vector2[]> VecList = new List<Vector2[]>();

        #region 日本語
        /// <summary>
        /// Each Words array pairs index by index with the Pos array below it. Update loops over the
        /// Pos array's length, so a Words array needs at least as many entries as its Pos array;
        /// every pair here has equal counts.
        /// </summary>
        private static string[] Words_01 = new string[] { "ゲームルール", "おひめさまを まもりながら すべての てきをたおせ!", "おひめさま", "プレイヤーたち", "バリケード", "てき!", "おひめさまの", "たいりょくに", "ちゅうい!" };
        /// <summary>
        /// Screen pixel positions for the page at rest. Update adds cPos.Y to each Y so the text
        /// slides with the texture.
        /// </summary>
        private static Vector2[] Pos_01 = new Vector2[] {new Vector2(240, 24),new Vector2(168, 64),new Vector2(112, 112),new Vector2(232, 160),new Vector2(176, 248),new Vector2(360, 216),new Vector2(424, 264),new Vector2(424, 280),new Vector2(432, 296),};

        private static string[] Words_02 = new string[] { "そうさ　ほうほう","いどう" ,"こうげき" ,"ひっさつわざ" ,"バリケードの" ,"せっち/アップグレード" ,"トウセキキに" ,"のる/おりる" ,"ガード" };
        private static Vector2[] Pos_02 = new Vector2[] {new Vector2(232, 24),new Vector2(96, 160),new Vector2(376, 248),new Vector2(424, 152),new Vector2(352, 72),new Vector2(352, 88),new Vector2(296, 128),new Vector2(296, 144),new Vector2(152, 96),};
        
        private static string[] Words_03 = new string[] { "こうげき", "ㄅれんだで　れんぞく こうげき!", "スキルが あがると", "わざの かずが ふえるぞ", "ㄆボタンで だせる ひっさつわざは きょうりょくだけど", "MPが へってしまいます", "MPは じかんがたつと","かいふく するよ!","ダメージでへり 0になるとしぼう" ,"ラブポイントのかず" ,"スキルゲージ"};
        private static Vector2[] Pos_03 = new Vector2[] { new Vector2(248, 24), new Vector2(72, 48), new Vector2(352, 104), new Vector2(352, 120), new Vector2(72, 168), new Vector2(72, 184), new Vector2(72, 256), new Vector2(88, 272), new Vector2(256, 216), new Vector2(288, 256), new Vector2(208,304) };

        private static string[] Words_04 = new string[] { "ひっさつわざ", "FIGHTER", "おのを なげて こうげき!", "ㄆを おしっぱなしで", "ひきょりが かわる", "NINJA", "ばくだんデコイ うまくできたら てきも くぎづけ!", "もういちどㄆを おすと ばくはつするよ", "AMAZON", "トゲつきブーメラン! もどってくるときに", "うまく よければ グルグルかいてんするよ!", "MAGE", "ひのたまで こうげき", "レベルがあがると じめんを ひのうみに", "することができるぞ!" };
        private static Vector2[] Pos_04 = new Vector2[] { new Vector2(240, 24), new Vector2(72, 48), new Vector2(80, 64), new Vector2(80, 144), new Vector2(80, 160), new Vector2(272, 48), new Vector2(280, 64), new Vector2(280, 80), new Vector2(72, 192), new Vector2(80, 208), new Vector2(80, 224), new Vector2(272, 192), new Vector2(280, 208), new Vector2(280, 224), new Vector2(280, 240) };

        private static string[] Words_05 = new string[] { "バリケード", "バリケードを かつようして", "おひめさまを まもろう!", "てきは バリケードに はいれないが", "プレイヤーたちは つうかできます", "ピカピカひかったら バリケードがこわれる", "スンゼン きけんしんごう！", "ㄅボタンの こうげきで","バリケードを なおそう!",  "ㄇボタンで", "トウセキキにのれるぞ","ㄅボタンで とうせき"};
        private static Vector2[] Pos_05 = new Vector2[] { new Vector2(240, 24), new Vector2(72, 48), new Vector2(72, 64), new Vector2(72, 128), new Vector2(72, 144), new Vector2(72, 200), new Vector2(72, 216), new Vector2(336, 280), new Vector2(336, 296), new Vector2(400, 64), new Vector2(400, 80), new Vector2(392, 216) };

        private static string[] Words_06 = new string[] { "ラブポイント", "つよいてきを たおすか てきをれんぞくで たおすと", "おひめさまから ラブポイントが もらえます", "このとき HPも かいふく します", "ステージクリアのさいには", "のこったバリケードが", "ボーナスとして もらえます", "ためたラブポイントは バリケードの", "せっち/アップグレード", "プレイヤーの スキルアップに つかおう" };
        private static Vector2[] Pos_06 = new Vector2[] { new Vector2(240, 24), new Vector2(280, 48), new Vector2(280, 64), new Vector2(280, 80), new Vector2(312, 96), new Vector2(312, 112), new Vector2(312, 128), new Vector2(320, 264), new Vector2(320, 280), new Vector2(320, 296) };

        private static string[] Words_07 = new string[] { "バリケードのせっち", "じゅうぶんな ラブポイントが あれば", "なにもない ところで ㄈボタンを おしっぱなしにすることで", "あたらしいバリケードが せっちできるよ", "すでにある バリケードに ㄈボタンをおすと", "きょうりょくな スーパーバリケードに アップグレード！", "さらに アップグレードすれば はかいりょくのある" ,"トウセキキになるぞ！" };
        private static Vector2[] Pos_07 = new Vector2[] { new Vector2(224, 24), new Vector2(176, 56), new Vector2(176, 72), new Vector2(176, 88), new Vector2(176, 160), new Vector2(176, 176), new Vector2(176, 192), new Vector2(176, 208) };

        private static string[] Words_08 = new string[] { "スキル", "ステージの あいだでは スキルを きょうかできます", "ためた ラブポイントを ふりわけて パワーアップしよう!", "しゅうとく かのうな スキルいちらん", "げんざいの ラブポイント","スキルの なまえ","スキルの こうか","つぎの レベルに","ひつような ラブポイント","ㄅスキルアップ ㄆキャンセル","スタートでけってい!" };
        private static Vector2[] Pos_08 = new Vector2[] { new Vector2(248, 24), new Vector2(72, 48), new Vector2(72, 64), new Vector2(288, 80), new Vector2(64, 136), new Vector2(64, 184), new Vector2(136, 216), new Vector2(344, 216), new Vector2(344, 232), new Vector2(64, 280), new Vector2(64, 296) };

        private static string[] Words_09 = new string[] { "ラブフラッシュ", "ピンチになったら ラブフラッシュで てきを いっそう!", "ㄅをおしっぱなし しろく ひかったら ボタンをはなそう!", "まわりのてきに だいダメージ!", "ラブポイントが へるので ちゅうい!" };
        private static Vector2[] Pos_09 = new Vector2[] { new Vector2(232, 24), new Vector2(64, 48), new Vector2(64, 64), new Vector2(64, 280), new Vector2(64, 296), };
        #endregion

        #region English
        /// <summary>
        /// English tables follow the same pairing. Their line counts differ from the Japanese pages
        /// (10 entries here against 9), so each language keeps its own position array.
        /// </summary>
        private static string[] Words_01e =     new string[] { "RULES", "SAVE THE PRINCESS", "AND KILL ALL ENEMIES!", "PRINCESS", "YOU", "BARRICADES", "ENEMIES!", "ATTENTION", "THIS IS", "PRINCESS' HP" };
        private static Vector2[] Pos_01e =      new Vector2[] { new Vector2(248, 24), new Vector2(168, 64), new Vector2(168, 80), new Vector2(112, 112), new Vector2(232, 160), new Vector2(176, 248), new Vector2(360, 216), new Vector2(400, 264), new Vector2(416, 280), new Vector2(376, 296), };

        private static string[] Words_02e =     new string[] { "HOW TO PLAY", "MOVE", "ATTACK", "KILLER" ,"SHOT" ,"BUILD/UPGRADE" ,"BARRICADES" ,"GET ON/OFF" ,"CATAPULT" ,"GUARD" };
        private static Vector2[] Pos_02e =      new Vector2[] { new Vector2(216, 24), new Vector2(88, 160), new Vector2(376, 248), new Vector2(424, 144), new Vector2(448, 152), new Vector2(344, 80), new Vector2(352, 88), new Vector2(272, 136), new Vector2(280, 144), new Vector2(152, 96), };

        private static string[] Words_03e =     new string[] { "ATTACK", "PRESSㄅ REPEATEDLY TO CONTINUOUS ATTACK!", "INCREASE PATTERN", "OF ACTION BY", "SKILL-UP", "PRESSㄆ TO KILLER SHOT BY USING MP", "MP RECOVERS", "BY TIME!", "YOU FALL WHEN HP VANISHES", "AMOUNT OF LOVE-POINT" , "SKILL GAUGE" };
        private static Vector2[] Pos_03e =      new Vector2[] { new Vector2(240, 24), new Vector2(72, 48), new Vector2(352, 104), new Vector2(352, 120), new Vector2(352, 136), new Vector2(72, 168), new Vector2(72, 256), new Vector2(88, 272), new Vector2(256, 216), new Vector2(288, 256), new Vector2(208, 304) };

        /// <summary>
        /// Sixteen captions against fifteen in Words_04; Pos_04e has sixteen entries to match.
        /// </summary>
        private static string[] Words_04e =     new string[] { "KILLER SHOT", "FIGHTER", "THROWING TOMAHAWK!", "PRESSㄆ AND HOLD", "TO CHANGE DISTANCE", "NINJA", "DECOY BOMB! SET AND", "PRESSㄆ TO EXPLODE", "AMAZON", "SPINY BOOMERANG!", "IF DODGE,IT FLIES", "YOUR AROUND", "MAGE", "FIREBALL", "IF YOUR LEVEL RISE,YOU", "CAN USE STRONGER MAGIC" };
        private static Vector2[] Pos_04e =      new Vector2[] { new Vector2(216, 24), new Vector2(72, 48), new Vector2(80, 64), new Vector2(80, 144), new Vector2(80, 160), new Vector2(272, 48), new Vector2(280, 64), new Vector2(280, 80), new Vector2(72, 192), new Vector2(80, 208), new Vector2(80, 224), new Vector2(128, 240), new Vector2(272, 192), new Vector2(280, 208), new Vector2(280, 224), new Vector2(280, 240) };

        private static string[] Words_05e =     new string[] { "BARRICADE", "USE BARRICADES", "TO SAVE THE PRINCESS!", "ENEMIES CAN NOT GET", "THROUGH A BARRICADE", "BUT YOU CAN", "WHEN BARRICADE FLASHES,", "CRISIS OF BREAKING", "A BARRICADE!", "PRESSㄅ TO REPAIR", "A BARRICADE!", "PRESSㄇ TO", "GET ON", "A CATAPULT", "PRESSㄅ TO", "THROW"};
        private static Vector2[] Pos_05e =      new Vector2[] { new Vector2(232, 24), new Vector2(72, 48), new Vector2(72, 64), new Vector2(72, 120), new Vector2(72, 136), new Vector2(72, 152), new Vector2(72, 192), new Vector2(72, 208), new Vector2(72, 224), new Vector2(336, 280), new Vector2(336, 296), new Vector2(400, 48), new Vector2(400, 64), new Vector2(400, 80), new Vector2(392, 216), new Vector2(392, 232) };

        private static string[] Words_06e =     new string[] { "LOVE-POINT", "YOU GET LOVE-POINTS FROM", "PRINCESS WHEN KILL ENEMY", "THEN YOUR HP HEALS TOO", "YOU GET BONUS POINTS", "BY LEFT BARRICADES", "USE LOVE-POINTS TO", "SET BARRACADES AND", "SKILL-UP"};
        private static Vector2[] Pos_06e =      new Vector2[] { new Vector2(224, 24), new Vector2(280, 48), new Vector2(280, 64), new Vector2(280, 80), new Vector2(312, 96), new Vector2(312, 112), new Vector2(320, 264), new Vector2(320, 280), new Vector2(320, 296) };

        private static string[] Words_07e =     new string[] { "BUILD", "BARRICADE", "IF YOU HAVE ENOUGH LOVE-POINT", "AND THERE ARE NOTHING ON YOUR AROUND", "PRESSㄈ AND HOLD TO BUILD", "A NEW BARRICADE", "PRESSㄈ TO UPGRADE BARRICADE", "TO SUPER BARRICADE", "STILL MORE IT UPGRADES,", "IT CHANGES TO A CATAPULT" };
        private static Vector2[] Pos_07e =      new Vector2[] { new Vector2(248, 16), new Vector2(232, 24), new Vector2(176, 56), new Vector2(176, 72), new Vector2(176, 88), new Vector2(176, 104), new Vector2(176, 160), new Vector2(176, 176), new Vector2(176, 192), new Vector2(176, 208) };

        private static string[] Words_08e =     new string[] { "SKILLS", "POWER UP WITH LOVE-POINT!", "YOU CAN STRENGTHEN YOUR SKILLS BETWEEN STAGES", "SKILLS YOU CAN GET", "LOVE-POINT", "SKILL NAME", "EFFECT OF SKILL", "LOVE-POINT NEED", "TO NEXT LEVEL", "ㄅSKILL UP ㄆCANCEL", "PRESS START TO DECIDE" };
        private static Vector2[] Pos_08e =      new Vector2[] { new Vector2(240, 24), new Vector2(72, 48), new Vector2(72, 64), new Vector2(288, 80), new Vector2(64, 136), new Vector2(64, 184), new Vector2(136, 216), new Vector2(344, 216), new Vector2(344, 232), new Vector2(64, 280), new Vector2(64, 296) };

        private static string[] Words_09e =     new string[] { "LOVE FLASH", "USE LOVE FLASH THEN YOU NEED MORE POWER!", "HOLD ㄅ AND RELEASE BUTTON,WHEN FLASH YOUR BODY.", "LOVE FLASH TAKES DEADLY DAMAGE TO NEAR ENEMIES.", "BUT YOU WILL LOSE SOME LOVE POINTS." };
        private static Vector2[] Pos_09e =      new Vector2[] { new Vector2(224, 24), new Vector2(64, 48), new Vector2(64, 64), new Vector2(64, 280), new Vector2(64, 296), };
        #endregion

        /// <summary>
        /// Resets the screen for a new visit: it loads textures if needed, selects the language
        /// tables, puts page 0 below the screen in IN_UP, and clears any pending return to the
        /// title.
        /// </summary>
        public static void Init(Main _main)
        {
            main = _main;

            // Textures load on the first call only. Later calls reuse the array, and Release
            // leaves it filled.
            if (isLoadTexture == false) // 1度だけテクスチャー読み込み
            {
                HowToPlay_TEX[0] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay00");
                HowToPlay_TEX[1] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay01");
                HowToPlay_TEX[2] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay02");
                HowToPlay_TEX[3] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay03");
                HowToPlay_TEX[4] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay04");
                HowToPlay_TEX[5] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay05");
                HowToPlay_TEX[6] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay06");
                HowToPlay_TEX[7] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay07");
                HowToPlay_TEX[8] = main.objContent.Load<Texture2D>("Content/Title/HowToPlay08");

                ControlGuide = main.objContent.Load<Texture2D>("Content/Title/ControlGuide_TEX");

                isLoadTexture = true;
            }
            // Tables are chosen again on every call, so a change to Main.isJAPANESE takes effect
            // on the next visit. Both lists are cleared before refilling, so repeated calls keep
            // exactly nine entries each.
            if(Main.isJAPANESE)
            {
                StrList.Clear();
                StrList.Add(Words_01);StrList.Add(Words_02);StrList.Add(Words_03);StrList.Add(Words_04);StrList.Add(Words_05);StrList.Add(Words_06);StrList.Add(Words_07);StrList.Add(Words_08);StrList.Add(Words_09);

                VecList.Clear();
                VecList.Add(Pos_01);VecList.Add(Pos_02);VecList.Add(Pos_03);VecList.Add(Pos_04);VecList.Add(Pos_05);VecList.Add(Pos_06);VecList.Add(Pos_07);VecList.Add(Pos_08);VecList.Add(Pos_09);
            }
            else
            {
                StrList.Clear();
                StrList.Add(Words_01e); StrList.Add(Words_02e); StrList.Add(Words_03e); StrList.Add(Words_04e); StrList.Add(Words_05e); StrList.Add(Words_06e); StrList.Add(Words_07e); StrList.Add(Words_08e); StrList.Add(Words_09e);
                
                VecList.Clear();
                VecList.Add(Pos_01e); VecList.Add(Pos_02e); VecList.Add(Pos_03e); VecList.Add(Pos_04e); VecList.Add(Pos_05e); VecList.Add(Pos_06e); VecList.Add(Pos_07e); VecList.Add(Pos_08e); VecList.Add(Pos_09e);
            }

            // Both counters start at page 0, so no page change is pending.
            cTexCount = 0;
            nextTexCount = 0;
            cTex = HowToPlay_TEX[cTexCount];

            // Starts 360 pixels down, fully below the screen, so the first page eases in upward.
            cPos.Y = 360;
            cScreentState = ScreenState.IN_UP;
            isBackTitle = false;
            GameManager.SetGameState(GameManager.GAME_State.INTRO);

            // Marks the message slots of all four players as not available while the instructions
            // show.
            for (int t = 0; t < 4; t++)
                Interface.SetMessage(t, Interface.WndMsg.NOT_AVAILABLE);

        }


        /// <summary>
        /// Does nothing, so the textures and tables stay in place for the next Init, which relies
        /// on isLoadTexture to skip reloading.
        /// </summary>
        public static void Release(Main main)
        {
            
        }

        /// <summary>
        /// Advances the transition by one frame, then draws the current page's captions through
        /// main.gameFont. Captions are therefore drawn from here rather than from Draw.
        /// </summary>
        public static void Update(Main main)
        {
            switch (cScreentState)
            {
                case ScreenState.IN_UP:
                    // Each step is 10 plus a tenth of the remaining distance, so the page slows
                    // near the end. From 360 it goes 314, 272.6, 235.3 and so on, passing below 0
                    // on the fifteenth update. The next update clamps Y to 0 and enters WAIT.
                    if (cPos.Y > 0)
                        cPos.Y -= 10 + cPos.Y * 0.1f;
                    else if (cPos.Y <= 0)
                    {
                        cPos.Y = 0;
                        cScreentState = ScreenState.WAIT;
                    }
                    break;
                case ScreenState.IN_DOWN:
                    // Mirror of IN_UP. Y is negative here, so Y * -0.1 is positive and the step is
                    // again 10 plus a tenth of the distance left.
                    if (cPos.Y < 0)
                        cPos.Y += 10 + cPos.Y * -0.1f;
                    else if (cPos.Y >= 0)
                    {
                        cPos.Y = 0;
                        cScreentState = ScreenState.WAIT;
                    }
                    break;
                case ScreenState.WAIT:
                    // The loop condition stops scanning once a press has changed the state, so in
                    // a given frame only the lowest-numbered pad that pressed one of these buttons
                    // acts. For that pad the three checks are independent: several buttons pressed
                    // in one frame each apply their count change, and the last matching check sets
                    // the state.
                    for (int i = 0; i < 4 && cScreentState == ScreenState.WAIT; i++)
                    {
                        // A and X share one check and both page forward.
                        if ((GameStick.intPadTrigger[i] & (GameStick.GPAD_A | GameStick.GPAD_X)) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 0, 0);
                            nextTexCount++;
                            cScreentState = ScreenState.OUT_UP;
                        }
                        if ((GameStick.intPadTrigger[i] & GameStick.GPAD_B) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE00_Entry, 0, 0);
                            nextTexCount--;
                            cScreentState = ScreenState.OUT_DOWN;
                        }
                        // BACK leaves nextTexCount unchanged, so the slide-out ends on a valid
                        // page and isBackTitle alone causes the return.
                        if ((GameStick.intPadTrigger[i] & GameStick.GPAD_BACK) != 0)
                        {
                            SoundManager.PlaySE(SoundManager.SEList.SE02_Cancel, 0, 0);
                            isBackTitle = true;
                            cScreentState = ScreenState.OUT_UP;
                        }
                    }
                    break;
                case ScreenState.OUT_UP:
                    // Y is negative here, so Y * -0.1 is positive and the page rises by 10 plus a
                    // tenth of its distance from 0: 0, -10, -21, -33.1 and onward until it passes
                    // -360.
                    if (cPos.Y > -360)
                        cPos.Y -= 10 + cPos.Y * -0.1f;
                    else if (cPos.Y <= -360)
                    {
                        // The pending page is committed only after the old one has left the
                        // screen. An index of 9 (past the last page) or -1 (back from the first)
                        // means leaving for the title.
                        cTexCount = nextTexCount;
                        if (cTexCount >= MaxHowToPlayTEXCount || cTexCount < 0)
                        {
                            isBackTitle = true;
                        }
                        else
                        {
                            cTex = HowToPlay_TEX[cTexCount];
                        }
                        // Reached both from paging past an end and from BACK. Either way,
                        // background music stops before the mode changes.
                        if (isBackTitle)
                        {
                            SoundManager.StopBGM();
                            main.ChangeGameMode(Main.GAMEMODE.Title);
                        }
                        // The next page enters from below, matching an upward exit.
                        cScreentState = ScreenState.IN_UP;
                        cPos.Y = 360;
                    }
                    break;
                case ScreenState.OUT_DOWN:
                    // Y is positive here, so the page falls by 10 plus a tenth of its offset: 0,
                    // 10, 21, 33.1 and onward until it passes 360.
                    if (cPos.Y < 360)
                        cPos.Y += 10 + cPos.Y * 0.1f;
                    else if (cPos.Y >= 360)
                    {
                        cTexCount = nextTexCount;
                        if (cTexCount >= MaxHowToPlayTEXCount || cTexCount < 0)
                        {
                            isBackTitle = true;
                        }
                        else
                        {
                            cTex = HowToPlay_TEX[cTexCount];
                        }
                        if (isBackTitle)
                        {
                            SoundManager.StopBGM();
                            main.ChangeGameMode(Main.GAMEMODE.Title);
                        }
                        // Enters from above, so paging backward looks like the reverse of paging
                        // forward.
                        cScreentState = ScreenState.IN_DOWN;
                        cPos.Y = -360;
                    }
                    break;
                default:
                    {
                        break;
                    }
            }

            // Skips captions when cTexCount has just become -1 or 9 on the way to the title; those
            // values would index past StrList and VecList.
            if(cTexCount < MaxHowToPlayTEXCount && cTexCount >= 0)
            {           
                for(int i = 0; i<VecList[cTexCount].Length; i++)
                {                    
                    // X stays fixed. Y follows cPos.Y so the text moves with the page texture, and
                    // both values are truncated to whole pixels.
                    main.gameFont.Draw((int)VecList[cTexCount][i].X, (int)(VecList[cTexCount][i].Y + cPos.Y), StrList[cTexCount][i]);
                }
            }
        }

        /// <summary>
        /// Clears to black and draws the page texture at cPos; X is never changed, so only the
        /// vertical slide shows. The control guide is drawn only while waiting for input.
        /// </summary>
        public static void Draw(Main main)
        {
            // Fixed screen position for the control guide. It ignores cPos, so the guide is shown
            // only in WAIT, when no slide is running.
            Vector2 cContlPos = new Vector2(304, 320);
            //  バックグラウンド クリア
            main.objGraphics.GraphicsDevice.Clear(Color.Black);

            //  描画コード
            main.objSprite.Begin();
            main.objSprite.Draw(cTex, cPos, Color.White); // 表示位置の指定 座標指定が位置座標になる   
            if(cScreentState == ScreenState.WAIT)
                main.objSprite.Draw(ControlGuide, cContlPos, Color.White); // 表示位置の指定 座標指定が位置座標になる   
            main.objSprite.End();
        }
    }
}
