/*
 * Draws the game's on-screen layer, such as tutorial prompts, the 3-2-1-GO countdown, health and
 * ammo counters, blinking proximity warnings, the level-start militant-location animation, the
 * score pop, the shop screens, debug bounding boxes and particle effects. Nearly all state lives
 * in SceneEnv flags, counters and time counters, or in fields of this partial class. The drawing
 * methods also advance that state, so each animation moves one fixed step per call.
 * DrawHudTextures is the main HUD entry. DrawCivilianAccordingToMode runs the level-start effects,
 * and InitializeAssets picks the per-level offset and marks loading steps done.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Draws the whole HUD and also moves the tutorial, countdown and score-pop states forward,
        /// so calling it twice in one frame runs those animations twice as fast. As with any XNA
        /// SpriteBatch drawing, it must run between globalSpriteBatch.Begin and End.
        /// </summary>
        private void DrawHudTextures()
        {
            //Draw the stuff on the screen

            //..tutorial screens..
            if (SceneEnv.IsVariousTexturesTwoLoaded)
            {
                // The tutorial goes one step at a time: shoulder-button zoom, then the left stick,
                // then the right stick, then RT. Each prompt shows only while its own done flag is
                // clear and the previous step's flag is set.
                if (!SceneEnv.IsTeachingToPlayerDone)
                {
                    //draw the tutorial screen..
                    globalSpriteBatch.Draw(tutorialModeTex, tutorialModeRect, Color.White);
                    // The mode banner and the skip hint stay on screen for the whole tutorial,
                    // whatever step it is on.
                    globalSpriteBatch.Draw(tutorialSkipTex, tutorialSkipRect, Color.White);
                    // The shoulder-button images and the zoom hint stay until IsLBRBTested is set,
                    // and that flag is what lets the movement prompt appear.
                    if (!SceneEnv.IsLBRBTested)
                    {
                        globalSpriteBatch.Draw(leftButton, leftButRect, Color.White);
                        globalSpriteBatch.Draw(rightButton, rightButRect, Color.White);
                        globalSpriteBatch.DrawString(howToPlayFont, "Left and Right Shoulder Buttons for Zoom", message1Vec, Color.White);
                    }
                    // The step checks are separate ifs, not an else chain, so which prompts appear
                    // depends only on the pairs of flags being tested.
                    if (SceneEnv.IsLBRBTested)
                    {
                        if (!SceneEnv.IsTutModLeftStickDone)
                        {
                            globalSpriteBatch.DrawString(howToPlayFont, "Left Thumbstick for Movement", message2Vec, Color.White);
                        }
                    }
                    if (SceneEnv.IsTutModLeftStickDone)
                    {
                        if (!SceneEnv.IsTutModRightStickDone)
                        {
                            globalSpriteBatch.DrawString(howToPlayFont, "Right ThumbStick for View Change", message3Vec, Color.White);
                        }
                    }
                    if (SceneEnv.IsTutModRightStickDone)
                    {
                        if (!SceneEnv.IsTutModRTDone)
                        {
                            globalSpriteBatch.DrawString(howToPlayFont, "Press RT for firing", message4Vec, Color.White);
                        }
                    }
                }

            }

            // Once the tutorial is done, the loading screen shows first. The countdown starts only
            // after IsTutModLoadingScreenDrawn is set.
            if (SceneEnv.IsTeachingToPlayerDone)
            {
                if (SceneEnv.IsTutModLoadingScreenDrawn)
                {
                    // The countdown is a nested chain of four stages (3, 2, 1, GO). Each stage
                    // draws its texture in the centre until its own counter passes, then sets its
                    // done flag so the next call moves to the next stage.
                    if (!SceneEnv.Is123GoDone)
                    {

                        if (!SceneEnv.Is1Done)
                        {
                            globalSpriteBatch.Draw(textureThree, centreDisplayRect, Color.White);
                            // When stage "3" ends, ct2CT.timeFlagStart is cleared in the same
                            // call, before the "2" stage first checks that counter.
                            if (SceneEnv.ct1CT.CheckTimeCounter(2.0f))
                            {
                                SceneEnv.Is1Done = true;
                                SceneEnv.ct2CT.timeFlagStart = false;
                            }
                        }
                        else
                        {
                            if (!SceneEnv.Is2Done)
                            {
                                globalSpriteBatch.Draw(textureTwo, centreDisplayRect, Color.White);
                                // The same hand-off as the stage before: when "2" ends, ct3CT is
                                // cleared for the "1" stage.
                                if (SceneEnv.ct2CT.CheckTimeCounter(2.0f))
                                {
                                    SceneEnv.Is2Done = true;
                                    SceneEnv.ct3CT.timeFlagStart = false;
                                }
                            }
                            else
                            {
                                if (!SceneEnv.Is3Done)
                                {
                                    globalSpriteBatch.Draw(textureOne, centreDisplayRect, Color.White);
                                    // When "1" ends, ctGoCT is cleared, so the GO stage starts
                                    // from that state.
                                    if (SceneEnv.ct3CT.CheckTimeCounter(2.0f))
                                    {
                                        SceneEnv.Is3Done = true;
                                        SceneEnv.ctGoCT.timeFlagStart = false;
                                    }
                                }
                                else
                                {
                                    if (!SceneEnv.IsGoDone)
                                    {
                                        globalSpriteBatch.Draw(textureGO, centreDisplayRect, Color.White);
                                        // The GO stage is checked with 1.0f, while the digit
                                        // stages use 2.0f.
                                        if (SceneEnv.ctGoCT.CheckTimeCounter(1.0f))
                                        {
                                            SceneEnv.IsGoDone = true;
                                            // Setting Is123GoDone stops the whole countdown block
                                            // from running on later calls.
                                            SceneEnv.Is123GoDone = true;
                                            // Checking the current sound name first means the
                                            // whistle is not started again if "whistle1" is
                                            // already the active sound name.
                                            if (Engine.GameSound.SoundName != "whistle1")
                                            {
                                                Engine.GameSound.SoundName = "whistle1";
                                                Engine.GameSound.PlaySound();
                                            }
                                        }
                                    }
                                }
                            }
                        }

                    }
                }
                else
                {
                    // The loading screen is drawn on every call until the tutModLSCT check with
                    // 5.0f passes. After that this branch is never entered again.
                    DrawLoadingScreenForTutMode();
                    if (SceneEnv.tutModLSCT.CheckTimeCounter(5.0f))
                    {
                        SceneEnv.IsTutModLoadingScreenDrawn = true;
                    }
                }
            }

            //All game HUD stuff with Textures Drawing..



            //------health info------
            globalSpriteBatch.Draw(SceneEnv.healthTexture, SceneEnv.healthTexVec, Color.White);
            //draw the health number on the health bar
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringPlayerHealth,
            SceneEnv.heroHealthVec2, Color.White);

            // The blood-splatter icon and its count are drawn from strings prepared in SceneEnv.
            // No number formatting happens here.
            globalSpriteBatch.Draw(SceneEnv.bloodSplatterTex, SceneEnv.bloodSplRect, Color.White);
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringBloodSplatterCount,
            SceneEnv.bloodCountVec2, Color.White);

            //------ weapons/ammo info------
            globalSpriteBatch.Draw(SceneEnv.ammoBarTex, SceneEnv.ammoBarTexRect, Color.White);
            // The four ammo counters are also built in SceneEnv. Each one is drawn at its own
            // fixed position next to the ammo bar.
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringNoOfBulletsLeft,
            SceneEnv.gunAmmoVec2, Color.White);
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringNoOfMissilesPresent,
            SceneEnv.rocketAmmoVec2, Color.White);
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringNoOfWhackBobsPresent,
            SceneEnv.freezBombVec2, Color.White);
            globalSpriteBatch.DrawString(smallFont1, SceneEnv.StringNoOfElectricBobsPresent,
            SceneEnv.elecBombVec2, Color.White);


            // Modes 0 and 3, marked story and classic in DrawCivilianAccordingToMode, are the only
            // ones that show the civilian marker.
            if ((SceneEnv.CurrentGameModeNumber == 0) || (SceneEnv.CurrentGameModeNumber == 3))
            {
                DrawCivilianLocAndTex();
            }
            // The yellow and red helicopter warnings are checked on their own, so both can draw in
            // the same call. The red one is drawn second, into the same heliYRRect.
            if (SceneEnv.IsHeliCloseBy)
            {
                DrawHeliLocTexYello();
            }
            if (SceneEnv.IsHeliDeadlyCloseBy)
            {
                DrawHeliLocTexRed();
            }

            // The para-man warnings follow the same pattern. Yellow and red share paraYRRect, and
            // each has its own blink counter.
            if (SceneEnv.IsHeliZManCloseBy)
            {
                DrawParaManLocTexYello();
            }
            if (SceneEnv.IsHeliZManDeadlyCloseby)
            {
                DrawParaManLocTexRed();
            }






            //if civilian mode then..
            if ((SceneEnv.CurrentGameModeNumber == 0) || (SceneEnv.CurrentGameModeNumber == 3))
            {
                // The sliding "Militants Loc" text is drawn until EffectCivilianInfoTex sets
                // IsLvlStartCivilianLocDisplayed, which happens after its 200-step slide.
                if (!SceneEnv.IsLvlStartCivilianLocDisplayed)
                {
                    DrawLvlStCivilianInfo();
                }


            }




            //------ end weapons info------

            if (SceneEnv.showScore)
            {
                // The score pop grows by 0.1 per call until the scale is above 1.4, then shrinks
                // by 0.05 per call. For example, starting at 0.5 it passes 1.4 after about 10
                // calls and needs about 20 more to fall back to 0.5.
                if (!SceneEnv.showScoreUp)
                {
                    SceneEnv.showScoreScale += .1f;
                    if (SceneEnv.showScoreScale > 1.4f)
                    {
                        SceneEnv.showScoreUp = true;
                    }
                }
                else
                {
                    SceneEnv.showScoreScale -= .05f;
                    // When it reaches 0.5 or less, the pop hides and the three per-round bomb
                    // point tallies are zeroed. The scale itself is left near 0.5, so the next pop
                    // grows from there.
                    if (SceneEnv.showScoreScale <= .5f)
                    {
                        SceneEnv.showScoreUp = false;
                        SceneEnv.showScore = false;
                        SceneEnv.CalcPointForARoundDBomb = 0;
                        SceneEnv.CalcPointForARoundEBomb = 0;
                        SceneEnv.CalcPointForARoundJBomb = 0;

                    }

                }
                // The origin is (0,0), so the text grows and shrinks from its top-left corner at
                // scoreDrawVec, not from its centre.
                globalSpriteBatch.DrawString(menuFont, SceneEnv.scoreString, SceneEnv.scoreDrawVec,
                    Color.Gold, 0, new Vector2(0, 0),
                    SceneEnv.showScoreScale, SpriteEffects.None, 1);
            }
        }

        /// <summary>
        /// Jitters the civilian marker in two halves of 6 calls each. The counter goes up by 2
        /// before use, so the first half moves civilianFirstVec by +2, +4 … +12. The second half
        /// moves civilianLastVec by -2 … -12. Then the effect turns itself off and plays "merge_1".
        /// </summary>
        private void EffectCivilianLocationTex()
        {
            // This runs only while IsLvlStartCvlTexEffectDisplayed is set. EffectCivilianInfoTex
            // sets it when its slide ends, so the jitter always follows the text slide.
            if (SceneEnv.IsLvlStartCvlTexEffectDisplayed)
            {
                if (!effectSecondHalf)
                {
                    effectCounter1 += 2;
                    SceneEnv.civilianLocVec = GiveARectangleCoursePoints(
                        civilianFirstVec, effectCounter1);
                    // The counter reaches 12 on the sixth call of each half. Offset 12 is still
                    // applied before the reset, and effectSecondHalf then chooses which rectangle
                    // the next call starts from.
                    if (effectCounter1 > 10)
                    {
                        effectCounter1 = 0;
                        effectSecondHalf = true;
                    }
                }
                else
                {
                    effectCounter1 += 2;
                    SceneEnv.civilianLocVec = GiveARectangleCoursePoints(
                        civilianLastVec, -effectCounter1);
                    if (effectCounter1 > 10)
                    {
                        effectCounter1 = 0;
                        effectSecondHalf = false;

                        SceneEnv.IsLvlStartCvlTexEffectDisplayed = false;
                        Engine.GameSound.SoundName = "merge_1";
                        Engine.GameSound.PlaySound();
                    }
                }
            }
        }
        /// <summary>
        /// Slides the two lines of militant info text by a fixed 2 units per call, for a set number
        /// of calls. It does not check the distance to any end point.
        /// </summary>
        private void EffectCivilianInfoTex()
        {
            #region for civil..
            // "intro_hum_1" is started only when it is not already the current sound name, so it
            // plays once at the start of the slide, not on every call.
            if (Engine.GameSound.SoundName != "intro_hum_1")
            {
                Engine.GameSound.SoundName = "intro_hum_1";
                Engine.GameSound.PlaySound();
            }
            // The direction comes from the fixed start/end pairs (civilMsgStartVec1 to
            // civilMsgEndVec1), not from the moving position, so every step has the same direction
            // and length.
            SceneEnv.civilMsgStartVec += Vector2.Normalize(SceneEnv.civilMsgEndVec1 - SceneEnv.civilMsgStartVec1) * 2.0f;
            SceneEnv.civilMsgStartVecT += Vector2.Normalize(SceneEnv.civilMsgEndVec2 - SceneEnv.civilMsgStartVec2) * 2.0f;
            effectCounter2++;
            // Movement happens before the counter check, so the text moves on 201 calls in total,
            // about 402 units, before the reset.
            if (effectCounter2 > 200)
            {
                // Finishing marks the info as shown and arms the location jitter. It also clears
                // splXEffectCT, the counter that DrawXTraEffectAroundCvlTxt checks next.
                SceneEnv.IsLvlStartCivilianLocDisplayed = true;
                SceneEnv.IsLvlStartCvlTexEffectDisplayed = true;

                SceneEnv.splXEffectCT.timeFlagStart = false;

                // The positions go back to their start vectors, so the next level's slide starts
                // from the beginning again.
                SceneEnv.civilMsgStartVec = SceneEnv.civilMsgStartVec1;
                SceneEnv.civilMsgStartVecT = SceneEnv.civilMsgStartVec2;
                effectCounter2 = 0;
            }
            #endregion
        }
        /// <summary>
        /// After the info slide ends, this draws levelStartInfoTex at levelSIRectChange until the
        /// splXEffectCT check with 5.0f passes. It then puts the rectangle back to levelSIRect and
        /// stops for good by setting IsSplXEffectCvlDisplayed.
        /// </summary>
        private void DrawXTraEffectAroundCvlTxt()
        {

            #region XTra effect around civilianLocationText..
            if (!SceneEnv.IsSplXEffectCvlDisplayed)
            {
                if (SceneEnv.IsLvlStartCivilianLocDisplayed)
                {
                    counterXTraEffect++;
                    globalSpriteBatch.Draw(SceneEnv.levelStartInfoTex, SceneEnv.levelSIRectChange, Color.White);

                    if (SceneEnv.splXEffectCT.CheckTimeCounter(5.0f))
                    {
                        SceneEnv.IsSplXEffectCvlDisplayed = true;
                        SceneEnv.levelSIRectChange = SceneEnv.levelSIRect;
                        counterXTraEffect = 0;
                    }

                }
            }
            #endregion XTra effect around civilianLocationText..
        }
        /// <summary>
        /// Draws the label and the building-side-plus-floor line at the positions that
        /// EffectCivilianInfoTex moves. Nothing is drawn when two civilians are present.
        /// </summary>
        private void DrawLvlStCivilianInfo()

        {
            //draw civilian info text..
            if (!SceneEnv.TwoCiviliansPresent)
            {
                globalSpriteBatch.DrawString(menuFont, "Militants Loc:",
                SceneEnv.civilMsgStartVec,
                Color.Yellow);
                globalSpriteBatch.DrawString(menuFont,
                    SceneEnv.GetAStringOfLevelBuildingSide() + "  " + SceneEnv.StringCVLFLoorNumber,
                    SceneEnv.civilMsgStartVecT,
                    Color.Yellow);
            }
        }
        /// <summary>
        /// Draws the civilian icon at civilianLocVec (moved by the jitter effect), with a compass
        /// label from LevelSideOriginal for the current level and the floor number. Nothing is
        /// drawn when two civilians are present.
        /// </summary>
        private void DrawCivilianLocAndTex()
        {
            if (!SceneEnv.TwoCiviliansPresent)
            {
                globalSpriteBatch.Draw(SceneEnv.civilian1Texture, SceneEnv.civilianLocVec, Color.White);
                // Side codes 0 to 3 map to S, E, N and W, and 4 to 7 map to SE, NE, NW and SW.
                // Single-letter labels have a leading space so they line up with the two-letter
                // ones.
                switch (SceneEnv.LevelSideOriginal[SceneEnv.currentLevel])
                {
                    case 0://S
                        globalSpriteBatch.DrawString(menuFont, " S", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 4://SE
                        globalSpriteBatch.DrawString(menuFont, "SE", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 1://E
                        globalSpriteBatch.DrawString(menuFont, " E", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 5://NE
                        globalSpriteBatch.DrawString(menuFont, "NE", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 2://N
                        globalSpriteBatch.DrawString(menuFont, " N", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 6://NW
                        globalSpriteBatch.DrawString(menuFont, "NW", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 3://W
                        globalSpriteBatch.DrawString(menuFont, " W", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    case 7://SW
                        globalSpriteBatch.DrawString(menuFont, "SW", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                    default://assumed S
                        globalSpriteBatch.DrawString(menuFont, "S", SceneEnv.civilianBlockLocVec2,
                        Color.White);
                        break;
                }
                globalSpriteBatch.DrawString(menuFont, SceneEnv.StringCVLFLoorNumber,
                SceneEnv.civilianFloorLocVec2, Color.White);
            }
        }
        /// <summary>
        /// The blink counter goes 1 to 19 with the icon drawn, then 20 to 30 hidden, then resets to
        /// 0 at 31. That is visible for 19 of every 31 calls, and the counter moves only while the
        /// warning flag calls this method.
        /// </summary>
        private void DrawParaManLocTexYello()
        {
            dPMLocvalue += 1;
            if (dPMLocvalue < 20)
            {
                globalSpriteBatch.Draw(SceneEnv.paraYTex, SceneEnv.paraYRRect, Color.White);
            }
            else
            {
                if (dPMLocvalue > 30)
                {
                    dPMLocvalue = 0;
                }
            }
        }
        /// <summary>
        /// Same blink cycle as the yellow para-man warning, but with its own counter, so the red
        /// icon's phase does not depend on the yellow one.
        /// </summary>
        private void DrawParaManLocTexRed()
        {
            dPMLocvalueRed += 1;
            if (dPMLocvalueRed < 20)
            {
                globalSpriteBatch.Draw(SceneEnv.paraRTex, SceneEnv.paraYRRect, Color.White);
            }
            else
            {
                if (dPMLocvalueRed > 30)
                {
                    dPMLocvalueRed = 0;
                }
            }
        }
        /// <summary>
        /// Same 19-on and 12-off blink cycle, counted by dHLocvalue, for the helicopter warning.
        /// </summary>
        private void DrawHeliLocTexYello()
        {
            dHLocvalue += 1;
            if (dHLocvalue < 20)
            {
                globalSpriteBatch.Draw(SceneEnv.heliYTex, SceneEnv.heliYRRect, Color.White);
            }
            else
            {
                if (dHLocvalue > 30)
                {
                    dHLocvalue = 0;
                }
            }
        }
        /// <summary>
        /// Red helicopter blink with its own counter. It draws heliRTex in the same heliYRRect as
        /// the yellow one.
        /// </summary>
        private void DrawHeliLocTexRed()
        {
            dHLocvalueRed += 1;
            if (dHLocvalueRed < 20)
            {
                globalSpriteBatch.Draw(SceneEnv.heliRTex, SceneEnv.heliYRRect, Color.White);
            }
            else
            {
                if (dHLocvalueRed > 30)
                {
                    dHLocvalueRed = 0;
                }
            }
        }


        /// <summary>
        /// Draws a world-space box as coloured lines. The BasicEffect is created once and reused,
        /// with vertex colours on and lighting off, so the per-vertex colour is the one that shows.
        /// </summary>
        private void DrawBoundingBox(BoundingBox box, Color color)
        {

            if (boxEffect == null)
            {
                boxEffect = new BasicEffect(graphics.GraphicsDevice);
                boxEffect.VertexColorEnabled = true;
                boxEffect.LightingEnabled = false;
            }
            // Get the corners of the bounding box
            Vector3[] corners = box.GetCorners();

            // Put them into a vertex buffer
            for (int i = 0; i < 8; i++)
            {
                // The shared vertices array is overwritten on each call, so it must hold at least
                // the 8 corners that BoundingBox.GetCorners returns.
                vertices[i].Position = corners[i];
                vertices[i].Color = color;
            }

            // Setup the transformation of the box 
            boxEffect.View = Camera.view;
            // Only View and Projection are set. World stays at the BasicEffect default (identity),
            // which fits corners that are already in world space.
            boxEffect.Projection = Camera.projection;

            // Now draw the lines between appropriate vertices
            for (int pass = 0; pass < boxEffect.CurrentTechnique.Passes.Count; pass++)
            {
                // Each pass must be applied before its draw call so its shader state is active on
                // the device.
                boxEffect.CurrentTechnique.Passes[pass].Apply();

                // A LineList uses two indices per line, so the primitive count is indices.Length /
                // 2. For example, a 24-entry index array draws 12 edges.
                graphics.GraphicsDevice.DrawUserIndexedPrimitives(PrimitiveType.LineList, vertices, 0, 8, indices, 0, indices.Length / 2);
            }
        }
        /// <summary>
        /// Draws the current level-1 dialogue line. dialoguesForLevel1Index must be a valid index
        /// into dialoguesForLevel1.
        /// </summary>
        private void DrawDialoguesPerScene()
        {
            globalSpriteBatch.DrawString(menuFont, SceneEnv.dialoguesForLevel1[SceneEnv.dialoguesForLevel1Index],
                SceneEnv.dialogueVec, Color.White);

        }
        /// <summary>
        /// Adds Incr to X, Y, Width and Height, so the rectangle moves down-right and grows at the
        /// same time. For example, (100,50,32,32) with Incr 4 gives (104,54,36,36). A negative Incr
        /// moves it up-left and shrinks it.
        /// </summary>
        private Rectangle GiveARectangleCoursePoints(Rectangle inputRec, int Incr)
        {
            return new Rectangle(inputRec.X + Incr, inputRec.Y + Incr, inputRec.Width + Incr, inputRec.Height + Incr);
        }

        /// <summary>
        /// Draws the shop only in the Shop sub-state. The arrows pulse between scale 0.75 and about
        /// 1.0 at 0.01 per call, and blinkEnabled picks whether the scale is rising or falling.
        /// </summary>
        private void DrawShoppingScreens()
        {
            if (gameSubState == GameMainGameSubState.Shop)
            {
                //Draw background
                globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
                // On the call where the scale goes past a limit, only the direction flips and no
                // arrow is drawn, so the arrows disappear for one call at each turn.
                if (!blinkEnabled)
                {
                    if (scale <= 1.0f)
                    {
                        scale += .01f;
                        // The right arrow shows only when there is a screen to the right, and the
                        // left arrow only when selectedIndex is above 0.
                        if (selectedIndex < (SceneEnv.NoShoppingScreensPresent - 1))
                        {

                            globalSpriteBatch.Draw(rightArrow, rightArrowVec, null, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 1f);
                        }
                        if (selectedIndex > 0)
                        {

                            globalSpriteBatch.Draw(leftArrow, leftArrowVec, null, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 1f);
                        }
                    }
                    else
                    {
                        blinkEnabled = true;
                    }
                }
                else
                {
                    if (scale >= .75f)
                    {
                        scale -= .01f;
                        if (selectedIndex < (SceneEnv.NoShoppingScreensPresent - 1))
                        {

                            globalSpriteBatch.Draw(rightArrow, rightArrowVec, null, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 1f);
                        }
                        if (selectedIndex > 0)
                        {

                            globalSpriteBatch.Draw(leftArrow, leftArrowVec, null, Color.White, 0f, Vector2.Zero, scale, SpriteEffects.None, 1f);
                        }
                    }
                    else
                    {
                        blinkEnabled = false;
                    }
                }


                // The selected item's screen is drawn before the spend total and the button hints,
                // so those are drawn over it.
                DrawShoppingItemScreen();
                globalSpriteBatch.DrawString(menuFont, "To Spend : " + SceneEnv.BloodSplatterCount, bloodCountVec, Color.White);
                // The button hints are placed from the viewport size, 125 pixels above the bottom.
                // For example, on 1280x720 the A icon is at (585,595), the X icon at (845,595) and
                // "DONE" at (895,595).
                rect.X = ((graphics.GraphicsDevice.Viewport.Width / 2) - 55);
                rect.Y = (graphics.GraphicsDevice.Viewport.Height - 125);
                rect.Width = 40;
                rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                rect.X = ((graphics.GraphicsDevice.Viewport.Width / 2) + 205);
                rect.Y = (graphics.GraphicsDevice.Viewport.Height - 125);
                rect.Width = 40;
                rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                globalSpriteBatch.DrawString(menuFont, "DONE", pos, Color.White);

                // Both checks must pass before lstShoppingItems is indexed. This requires the list
                // to have at least NoShoppingScreensPresent entries.
                if (SceneEnv.NoShoppingScreensPresent > 0)
                {

                    if (selectedIndex < SceneEnv.NoShoppingScreensPresent)
                    {
                        // An item not yet bought shows its BasePrice at a fixed (700,400) and a
                        // BUY hint. The int cast drops any fractional part before printing.
                        if (!SceneEnv.lstShoppingItems[selectedIndex].IsBought)
                        {
                            globalSpriteBatch.DrawString(menuFont, "Price: " + ((int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice),
                                new Vector2(700, 400), Color.White);
                            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 10;
                            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                        }
                        else
                        {
                            // A bought item shows what it currently has and its AmmoPrice. Only
                            // indices 0 to 4 have a case, and any other index adds nothing.
                            switch (selectedIndex)
                            {
                                case 0://player health
                                    globalSpriteBatch.DrawString(menuFont, "Player Health : " + ((int)SceneEnv.PlayerHealth),
                                        playerHealthVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " +
                                        ((int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice), playerHealthVec2, Color.White);
                                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    break;
                                case 1://bullet stock
                                    globalSpriteBatch.DrawString(menuFont, "Ammo Stock: " + SceneEnv.pistolGun.totalBullets,
                                        ammoStockVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " +
                                        ((int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice), ammoStockVec2, Color.White);
                                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);

                                    break;
                                case 2://whack bombs
                                    globalSpriteBatch.DrawString(menuFont, "Whack Bombs : " + SceneEnv.NoOfWhackBobsPresent,
                                        zBombsVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " +
                                        ((int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice), zBombsVec2, Color.White);
                                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Whacks and Kills the Nearby",
                                        descMsgVec1, Color.Yellow);
                                    // The bomb items stay buyable in modes 1 and 2 but show a
                                    // warning line there.
                                    if ((SceneEnv.CurrentGameModeNumber == 1) || (SceneEnv.CurrentGameModeNumber == 2))
                                    {
                                        globalSpriteBatch.DrawString(menuFont, "Not Suitable for this Mode",
                                        modeLimitMsgVec1, Color.Yellow);
                                    }
                                    break;
                                case 3://electric bombs

                                    globalSpriteBatch.DrawString(menuFont, "Electric Bombs : " + SceneEnv.NoOfElectricBobsPresent,
                                        zBombsVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " +
                                        ((int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice), zBombsVec2, Color.White);
                                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Electrocutes the Nearby",
                                        descMsgVec1, Color.Yellow);
                                    if ((SceneEnv.CurrentGameModeNumber == 1) || (SceneEnv.CurrentGameModeNumber == 2))
                                    {
                                        globalSpriteBatch.DrawString(menuFont, "Not Suitable for this Mode",
                                        modeLimitMsgVec1, Color.Yellow);
                                    }
                                    break;
                                case 4://rocket stock
                                    if (SceneEnv.lstShoppingItems[selectedIndex].IsBought)
                                    {
                                        globalSpriteBatch.DrawString(menuFont, "Ammo Stock: " + SceneEnv.NoOfMissilesPresent,
                                        ammoStockVec1, Color.White);
                                        globalSpriteBatch.DrawString(menuFont, "Price: " +
                                            ((int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice), ammoStockVec2, Color.White);
                                        pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                        pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                        globalSpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                                    }
                                    else
                                    {
                                        globalSpriteBatch.DrawString(menuFont, "Price: " +
                                        ((int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice), ammoStockVec2, Color.White);
                                        pos.X = graphics.GraphicsDevice.Viewport.Width / 2;
                                        pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                        globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Draws every item whose IsSelected is set, at its own position and at scale 1. If more
        /// than one is selected, they are drawn on top of each other in list order.
        /// </summary>
        private void DrawShoppingItemScreen()
        {

            for (int i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
            {
                if (SceneEnv.lstShoppingItems[i].IsSelected)
                {
                    globalSpriteBatch.Draw(SceneEnv.lstShoppingItems[i].shoppingScreenTex, SceneEnv.lstShoppingItems[i].position, null, Color.White, 0f, Vector2.Zero, 1.0f, SpriteEffects.None, 1f);
                }
            }
        }

        /// <summary>
        /// Rebuilds fpsValue from fps.frameRate on every call and draws it at a fixed (950,400),
        /// whatever the viewport size.
        /// </summary>
        private void DrawFrameRateCounter()
        {
            fpsValue = string.Format("fps: {0}", fps.frameRate);
            globalSpriteBatch.DrawString(menuFont, fpsValue,
            new Vector2(950, 400), Color.White);
        }

        //For animating avatars..
        public static void BonesToWorldSpace(AvatarRenderer renderer, IList<Matrix> animationPose, List<Matrix> boneToUpdate)
        {
            //  Copy the bind poses into the pose argument array. We need to do this 
            //  because the bones which are not animated still need to have a value. 
            //  We can then only overwrite the animated bones since we know their new 
            //  positions and rotations for this frame.
            IList<Matrix> bindPose = renderer.BindPose;

            // Get a list a bone hierarchy
            IList<int> parentBones = renderer.ParentBones;

            // Concatenate bone transforms using the bone hierarchy and store in 
            for (int i = 0; i < 71; i++)
            {
                // Get the Parent World Matrix which is the 'parentBones' or World matrix
                Matrix parentTransform = (parentBones[i] != -1) ? boneToUpdate[parentBones[i]] : renderer.World;

                // Concatenate each bone transform from avatar with bone transforms from animation pose
                // and the concatenate with parent bone transform
                boneToUpdate[i] = Matrix.Multiply(Matrix.Multiply(animationPose[i], bindPose[i]), parentTransform);
            }
        }


        /// <summary>
        /// Runs the level-start sequence in modes 0 and 3 only, in this order: jitter the location
        /// icon, slide the info text until it is shown, then the extra highlight. Because the slide
        /// arms the jitter, the jitter begins on the call after the slide ends.
        /// </summary>
        private void DrawCivilianAccordingToMode()
        {
            switch (SceneEnv.CurrentGameModeNumber)
            {
                case 0://story
                    EffectCivilianLocationTex();
                    if (!SceneEnv.IsLvlStartCivilianLocDisplayed)
                    {
                        EffectCivilianInfoTex();
                    }
                    DrawXTraEffectAroundCvlTxt();
                    break;
                case 1://kill all
                    break;
                case 2:
                    break;
                case 3://classic
                    #region shift one..
                    EffectCivilianLocationTex();
                    if (!SceneEnv.IsLvlStartCivilianLocDisplayed)
                    {
                        EffectCivilianInfoTex();
                    }
                    DrawXTraEffectAroundCvlTxt();
                    #endregion
                    break;
            }
        }

        private void DrawTestVariables()
        {
        }

        /// <summary>
        /// Meant to be called repeatedly. The flags make each step happen once: one random position
        /// offset per level, one light placement after assets load, and one mark that the level
        /// assets are ready.
        /// </summary>
        private void InitializeAssets()
        {

            #region init block..shift one
            if (SceneEnv.IsGameModFixBeenDone)
            {
                if (!SceneEnv.IsLevelPosOffsetSelectionDone)
                {
                    // The random upper bound depends on the level's building block number: 4 for
                    // block 0, 3 for block 1 and 2 for block 2. Any other block number keeps the
                    // previous EachLevelOffsetSelection but still marks the selection done.
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                        SceneEnv.EachLevelOffsetSelection = RandomVarClass.GetRandomInt(0, 4);
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        SceneEnv.EachLevelOffsetSelection = RandomVarClass.GetRandomInt(0, 3);
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        SceneEnv.EachLevelOffsetSelection = RandomVarClass.GetRandomInt(0, 2);
                    }
                    SceneEnv.IsLevelPosOffsetSelectionDone = true;
                }
            }
            #endregion



            if (!IsGameAssetsLoadingDone)
            {
                if (SceneEnv.IsLoadingVariousAssetsDone)
                {
                    // Lights are placed only after SceneEnv reports its assets loaded, and
                    // IsGameAssetsLoadingDone stops them being placed again.
                    SceneEnv.PositionLights();
                    IsGameAssetsLoadingDone = true;
                }
            }

            if (SceneEnv.IsGameModFixBeenDone)
            {
                // The level counts as ready only when the mode is fixed, the assets are loaded and
                // the offset is chosen.
                if (SceneEnv.IsLoadingVariousAssetsDone && SceneEnv.IsLevelPosOffsetSelectionDone)
                {
                    if (!IsLevelAssetsLoadingDone)
                    {
                        IsLevelAssetsLoadingDone = true;
                    }
                }
            }

        }

        /// <summary>
        /// Draws the particle systems in a fixed order: explosion, flash, gun fire, then debris.
        /// The last three each get an identity world and the current camera view and projection
        /// right before drawing, while the explosion system gets no matrices here.
        /// </summary>
        private void DrawParticleSystems()
        {
            //1 mega fire particle in the mc position
            SceneEnv.mcExplosionParticleSystem.Draw();
            //flash 
            SceneEnv.FlashParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.FlashParticleSystem.Draw();
            //mcfire..
            SceneEnv.BloodGunFireParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.BloodGunFireParticleSystem.Draw();
            //debris..
            SceneEnv.DebrisParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.DebrisParticleSystem.Draw();

        }

    }
}
