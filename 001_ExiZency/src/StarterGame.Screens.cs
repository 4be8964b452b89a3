/*
 * Draws the menus, overlays and tutorial slides for the game's screens, one method per screen,
 * through the shared `globalSpriteBatch`. None of the methods call Begin or End on it; they only
 * queue sprites and text, so each must run between a caller's Begin and End (XNA's SpriteBatch
 * throws if Draw is called outside that pair). All of them reuse the class-level `rect` and `pos`
 * fields as scratch space for button icons and labels. Most button positions are offsets from the
 * viewport's horizontal centre and bottom edge, so they follow the resolution. Screen state comes
 * from `SceneEnv` and `SelectedItemOnScreen`, and only two kinds of state are written here:
 * `rotationAngle` for the loading spinner and the player-hurt flag.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;

namespace QualeNix
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws the background stretched over `screenRectangle`, then each menu item, using
        /// `SelectedItemOnScreen` to pick the highlighted texture. Items 0 and 2 always use their
        /// normal or selected textures. Items 1, 3 and 4 switch to their locked textures while
        /// `Guide.IsTrialMode` is true. Every item is drawn with no source rectangle, a zero
        /// origin, scale 1 and layer depth 1, so `position` is the item's top-left corner.
        /// </summary>
        private void DrawGameModeSelectScreen() // This is for Game modes
        {
            globalSpriteBatch.Draw(GameModeSelectScreen.backgroundImage, screenRectangle, Color.White);

            // The switch only has cases 0 to 4, so any item at index 5 or above is looped over but
            // never drawn.
            for (int i = 0; i < GameModeSelectScreen.lstMenuItems.Count; i++)
            {
                switch (i)
                {
                    case 0:
                        // The selected entry gets its `ItemTextureSel` texture and every other
                        // entry gets `ItemTexure`. If `SelectedItemOnScreen` matches no index,
                        // nothing is highlighted.
                        if (i == SelectedItemOnScreen)
                        {
                            globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTextureSel,
                                GameModeSelectScreen.lstMenuItems[i].position,
                                null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexure,
                                GameModeSelectScreen.lstMenuItems[i].position,
                                null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                        }
                        break;

                    case 1:
                        // Without braces, the first else pairs with the inner selection test and
                        // the second else pairs with this trial-mode test. Any rewrite has to keep
                        // that pairing, or locked items would show unlocked textures.
                        if (!Guide.IsTrialMode)
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTextureSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexure,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        else
                        {
                            // In trial mode this entry is still drawn and can still be
                            // highlighted, but only with the locked textures.
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLockedSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLocked,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        }
                        break;

                    case 2:
                        if (i == SelectedItemOnScreen)
                        {
                            globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTextureSel,
                                GameModeSelectScreen.lstMenuItems[i].position,
                                null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                        }
                        else
                        {
                            globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexure,
                                GameModeSelectScreen.lstMenuItems[i].position,
                                null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                        }
                        break;

                    case 3:
                        // Same trial-mode lock as item 1, with the same else pairing.
                        if (!Guide.IsTrialMode)
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTextureSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexure,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        else
                        {
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLockedSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLocked,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        }
                        break;

                    case 4:
                        // Same trial-mode lock as items 1 and 3.
                        if (!Guide.IsTrialMode)
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTextureSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexure,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        else
                        {
                            if (i == SelectedItemOnScreen)
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLockedSel,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                            else
                            {
                                globalSpriteBatch.Draw(GameModeSelectScreen.lstMenuItems[i].ItemTexureLocked,
                                    GameModeSelectScreen.lstMenuItems[i].position,
                                    null, Color.White, 0, new Vector2(0, 0), 1.0f, SpriteEffects.None, 1);
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Draws the control screen image over the full screen and a single B-button "Back" prompt
        /// near the bottom right.
        /// </summary>
        private void DrawControlScreen()
        {
            globalSpriteBatch.Draw(controlScreen, screenRectangle, Color.White);
            // On a 1280x720 viewport the 40x40 B icon lands at x = 640 + 205 = 845, y = 720 - 125
            // = 595. The label goes 50 pixels to its right at x = 895, on the same top edge.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40; rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
        }

        /// <summary>
        /// Draws the hurt texture over the whole screen only while `SceneEnv.IsPlayerHurtInGame` is
        /// set. When nothing is hurt, the call draws nothing.
        /// </summary>
        private void DrawPlayerHurtScreen()
        {
            if (SceneEnv.IsPlayerHurtInGame)
            {
                globalSpriteBatch.Draw(SceneEnv.PlayerHurtTexture, screenRectangle, Color.White);
                // The overlay is still drawn on the frame this check passes. Clearing the flag
                // only stops it from the next call on, and the overlay stays up until
                // `playerHurtCT` reports its 2.0 counter reached.
                if (SceneEnv.playerHurtCT.CheckTimeCounter(2.0f))
                {
                    SceneEnv.IsPlayerHurtInGame = false;
                }
            }
        }

        /// <summary>
        /// Draws the game background, the current `threadMessage` in gold, and a spinning loading
        /// icon. The spinner advances one step per call, so its speed follows the draw rate, not
        /// wall-clock time.
        /// </summary>
        private void DrawLoadingScreen()
        {
            globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
            globalSpriteBatch.DrawString(loadingFont, threadMessage, loadingTextVec, Color.Gold);
            // `rotationAngle` is stored in hundredths of a radian, so 5 per call is 0.05 rad. The
            // origin (128, 128) is the point the texture turns about and sits at (710, 352) on
            // screen, and the texture is scaled to 0.3. The spinner uses fixed coordinates, not
            // viewport-relative ones.
            globalSpriteBatch.Draw(loadingTex, new Vector2(710, 352), null, Color.WhiteSmoke, rotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0);
            rotationAngle += 5;
            // 628 is about 2π × 100, so the wrap happens after roughly one full turn. Starting
            // from 0, the drawn values go 0, 5, …, 625 (126 frames). After drawing 625 the value
            // becomes 630, which is past 628, so it resets to 0.
            if (rotationAngle > 628)
                rotationAngle = 0;
        }
        /// <summary>
        /// Same text and spinner as `DrawLoadingScreen`, but with no background, so whatever was
        /// drawn earlier in the batch shows behind it. Both methods advance the same
        /// `rotationAngle`, so switching between them keeps the spinner's current angle.
        /// </summary>
        private void DrawLoadingScreenForTutMode()
        {
            globalSpriteBatch.DrawString(loadingFont, threadMessage, loadingTextVec, Color.Gold);
            globalSpriteBatch.Draw(loadingTex, new Vector2(710, 352), null, Color.WhiteSmoke, rotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0);
            rotationAngle += 5;
            if (rotationAngle > 628)
                rotationAngle = 0;
        }

        /// <summary>
        /// Draws the end-of-level screen: background, an A "Continue" prompt, an X "Shop" prompt
        /// unless the game is over, an optional forced-ending message, and "Game Over" when the
        /// game is over. The prompts are viewport-relative, while the messages use fixed pixel
        /// positions.
        /// </summary>
        private void DrawLevelEndScreen()
        {
            globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);

            // `Width / 2 - 20` centres the 40-pixel icon horizontally. On a 1280x720 viewport it
            // sits at x = 620, y = 595, with "Continue" at x = 675.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 20;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40; rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 35;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "Continue", pos, Color.White);

            // The shop prompt is left out once `SceneEnv.IsGameOver` is set. On 1280 wide the X
            // icon sits at x = 885 and its label at x = 940.
            if (!SceneEnv.IsGameOver)
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                globalSpriteBatch.DrawString(menuFont, "Shop", pos, Color.White);
            }

            if (SceneEnv.IsLevelForcedToEnd)
            {
                // The message position is chosen by exact, case-sensitive comparison with these
                // two literal texts. Any other string, including a reworded version of either,
                // falls through to the default position (400, 340).
                if (SceneEnv.LevelForceEndingString == "You Died!")
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(540, 250), Color.White);
                }
                else if (SceneEnv.LevelForceEndingString == "Lost One Resident")
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(450, 340), Color.White);
                }
                else
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(400, 340), Color.White);
                }
            }

            if (SceneEnv.IsGameOver)
            {
                // Uses `levelEndingFont`, not the `levelEndFont` used for the forced-ending
                // messages above. Both this and the forced message can appear together when the
                // game is over.
                globalSpriteBatch.DrawString(levelEndingFont, "Game Over", new Vector2(500, 420), Color.White);
            }
        }

        /// <summary>
        /// Draws one slide of a three-slide tutorial, picked by
        /// `SceneEnv.currentScriptSceneTexIndex` from `scriptSceneTextures`, then places the Next
        /// (A), Back (B) and Skip (X) prompts. Their positions depend on the slide: on slide 2 the
        /// prompts move to the upper left. The index has to be a valid position in the texture
        /// collection before this is called.
        /// </summary>
        private void DrawTutorialScreens()
        {
            globalSpriteBatch.Draw(SceneEnv.scriptSceneTextures[SceneEnv.currentScriptSceneTexIndex], screenRectangle, Color.White);

            //Next
            if (SceneEnv.currentScriptSceneTexIndex != 2)
            {
                // On slides other than 2, Next sits at the bottom just right of centre. On
                // 1280x720 that is an icon at (660, 600) with its label at x = 715.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 20;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 75;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }
            else
            {
                // On slide 2, Next moves to the left side. On 1280x720 the icon is at (210, 300),
                // 50 pixels above where Back goes on the same slide.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }

            //Back
            if (SceneEnv.currentScriptSceneTexIndex != 0)
            {
                // Slide 0 has no Back prompt. Slide 1 puts it at the bottom right, and any later
                // slide stacks it under Next on the left, at (210, 350) on 1280x720.
                if (SceneEnv.currentScriptSceneTexIndex == 1)
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
                else
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
            }

            //Skip
            if (SceneEnv.currentScriptSceneTexIndex == 0 || SceneEnv.currentScriptSceneTexIndex == 2)
            {
                // Slides 0 and 2 put Skip in the top right. On 1280x720 that is an icon at (935,
                // 120) with its label at x = 990.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 295;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 350;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
            else
            {
                // Every other slide puts Skip on the left, at (215, 370) on 1280x720, with its
                // label at x = 265.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 425;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
        }

        /// <summary>
        /// Uses the same prompt layout as `DrawTutorialScreens`, but takes its slide from
        /// `scriptSceneTextures1`. It reads the same `currentScriptSceneTexIndex` field, so that
        /// index has to be valid for this collection.
        /// </summary>
        private void DrawSeizeTutorialScreens()
        {
            // The slide is stretched over `screenRectangle`, so its aspect follows the screen, not
            // the texture.
            globalSpriteBatch.Draw(SceneEnv.scriptSceneTextures1[SceneEnv.currentScriptSceneTexIndex], screenRectangle, Color.White);

            //Next
            if (SceneEnv.currentScriptSceneTexIndex != 2)
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 20;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 75;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }
            else
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }

            //Back
            if (SceneEnv.currentScriptSceneTexIndex != 0)
            {
                if (SceneEnv.currentScriptSceneTexIndex == 1)
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
                else
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
            }

            //Skip
            if (SceneEnv.currentScriptSceneTexIndex == 0 || SceneEnv.currentScriptSceneTexIndex == 2)
            {
                // Slides 0 and 2 place Skip at the top right, as in the first tutorial.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 295;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 350;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
            else
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 425;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
        }

        /// <summary>
        /// Uses the same prompt layout again, with slides taken from `scriptSceneTextures2` through
        /// the shared `currentScriptSceneTexIndex`. A layout change made in one tutorial method has
        /// to be repeated in the other two to keep them matching.
        /// </summary>
        private void DrawAssaultTutorialScreens()
        {
            globalSpriteBatch.Draw(SceneEnv.scriptSceneTextures2[SceneEnv.currentScriptSceneTexIndex], screenRectangle, Color.White);

            //Next
            if (SceneEnv.currentScriptSceneTexIndex != 2)
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 20;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 75;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }
            else
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 420;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }

            //Back
            if (SceneEnv.currentScriptSceneTexIndex != 0)
            {
                // Slide 1 keeps Back at the bottom right next to Next. Later slides move it to the
                // left column.
                if (SceneEnv.currentScriptSceneTexIndex == 1)
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 120;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
                else
                {
                    rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 430;
                    rect.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    rect.Width = 40; rect.Height = 40;
                    globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
                    pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 370;
                    globalSpriteBatch.DrawString(menuFont, "Back", pos, Color.White);
                }
            }

            //Skip
            if (SceneEnv.currentScriptSceneTexIndex == 0 || SceneEnv.currentScriptSceneTexIndex == 2)
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 295;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 350;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
            else
            {
                // Skip falls back to the left column on slide 1 and on any slide above 2.
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 425;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                rect.Width = 40; rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 350;
                globalSpriteBatch.DrawString(menuFont, "Skip", pos, Color.White);
            }
        }
    }
}
