/*
 * Draws the main menu screens, the pause screen and the information screens with the shared sprite
 * batch. Each method only issues Draw and DrawString calls, so the caller must already have begun
 * that batch. Menu and pause screens draw a background first and then every menu item. The item
 * whose index equals SelectedItemOnScreen is drawn in gold at 1.2 scale, and the rest in white at
 * normal size. The options screen also shows live volume readouts and on/off textures for its
 * toggle rows. Button prompts are placed relative to the viewport's size by rewriting the shared
 * rect and pos fields, so those fields hold whatever the last prompt left in them.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

using QualeNix;

namespace Zombominous
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        //Method to draw menu systems
        private void DrawMenuSystemScreen(int screenNumber)
        {
            // The background is stretched over screenRectangle and drawn first, so the prompts and
            // items land on top of it. screenNumber must be a valid index into MenuScreenList.
            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].backgroundImage, screenRectangle, Color.White);
            DrawANDBTextures();
            // Items are fetched by index on each pass. If SelectedItemOnScreen lies outside the
            // list's range, no item matches it and every row is drawn plain white.
            for (int currNoMenuItems = 0; currNoMenuItems < MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems.Count; currNoMenuItems++)
            {
                if (currNoMenuItems == SelectedItemOnScreen)
                {
                    // The selected row is tinted gold and scaled by 1.2 about its top-left corner
                    // (origin 0, 0), so it grows right and down from its position rather than
                    // around its centre.
                    globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].ItemTexure, MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position, null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                }
                else
                {
                    globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].ItemTexure, MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position, null, Color.White, 0f, new Vector2(0f, 0f), 1f, SpriteEffects.None, 1f);
                }

                // Only items flagged as having a sub item get an extra readout, and only screen 3
                // defines any; a flagged item on another screen draws nothing extra.
                if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].IsHavingSubItem)
                {
                    // Readouts are chosen by screen number and then by row index, so moving a row
                    // to a new place on the options screen changes which readout it gets.
                    switch (screenNumber)
                    {
                        case 3: //OPTIONS scene
                            {
                                switch (currNoMenuItems)
                                {
                                    case 0: //MUSIC vol
                                        {
                                            // Volume runs from 0 to 1 and is shown as a multiple
                                            // of ten: 0.73 gives Math.Round(7.3) = 7, then 70.
                                            // Math.Round sends midpoints to the even number, so
                                            // 0.25 gives 2.5, then 2, and shows 20.
                                            globalSpriteBatch.DrawString(menuFont, ((Math.Round(MediaPlayer.Volume * 10)) * 10).ToString(), SubMenuItemVecOffset1, Color.White);
                                        }
                                        break;
                                    case 1: //SFX vol
                                        {
                                            // Uses the same rounding as the music readout, applied
                                            // to the game's own sound volume and drawn at its own
                                            // fixed offset.
                                            globalSpriteBatch.DrawString(menuFont, ((Math.Round(Engine.GameSound.Volume * 10)) * 10).ToString(), SubMenuItemVecOffset2, Color.White);

                                        }
                                        break;
                                    case 2: //Vibration
                                        {
                                            // The on or off texture sits at the item's position
                                            // plus SubMenuItemVecOffset, so it follows the item.
                                            // It is always gold at 1.2, whether or not its row is
                                            // selected.
                                            if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].IsSubItemOn)
                                            {
                                                globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].SubItemOnTex, (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position + SubMenuItemVecOffset),
                                                                        null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                                            }
                                            else
                                            {
                                                globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].SubItemOffTex, (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position + SubMenuItemVecOffset),
                                                                        null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                                            }
                                        }
                                        break;
                                    case 3: //InvertY
                                        {

                                            // Same on/off drawing as the vibration row, driven by
                                            // this row's own IsSubItemOn flag.
                                            if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].IsSubItemOn)
                                            {
                                               globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].SubItemOnTex, (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position + SubMenuItemVecOffset),
                                                                        null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                                            }
                                            else
                                            {
                                               globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].SubItemOffTex, (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[currNoMenuItems].position + SubMenuItemVecOffset),
                                                                        null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                                            }

                                        }
                                        break;
                                }
                            }
                            break;
                    }

                }


            }
        }

        //Draw AND Back buttons
        private void DrawANDBTextures()
        {
            // The prompts sit 125 pixels above the bottom and are placed relative to the centre.
            // On a 1280 by 720 viewport the A icon lands at (585, 595) with SELECT at x 635, and
            // the B icon at x 845 with BACK at x 895.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 55;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            // The size is set on each call because other methods give rect a different width, such
            // as the HUD's power bar.
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 5;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "SELECT", pos, Color.White);

            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }


        //How to Play data
        //----------
        //Draw the How To Play and pass the screen index
        private void DrawHowToPlayScreen(int scrNumber)
        {
            // The first line has its own anchor, HTPVec1. The remaining lines step down from
            // HTPbaseVec by multiples of HTPoffset, and the empty string at step 4 leaves a blank
            // line between the two paragraphs.
            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "Zombominous happens in post-zombocalyptic future, ", HTPVec1, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "where the mutated zombies tookover the cities. Few stranded", HTPbaseVec, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "civilians are looking for rescue in the two unfinished towers.", HTPbaseVec + HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "Your weapon is the classic baseball bat. Hammer the zombies, ", HTPbaseVec + (2 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "spill their blood and collect the bloody points.", HTPbaseVec + (3 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "", HTPbaseVec + (4 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "You are gifted with the Super-Jump, which will help you to", HTPbaseVec + (5 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "keep up with jumping across the floors where the civilians got", HTPbaseVec + (6 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "trapped. Buy Z-bombs and upgrade to Machine gun to keep", HTPbaseVec + (7 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "up with the pressure and progress in the game. Are you up", HTPbaseVec + (8 * HTPoffset), Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "for this Zombatic Challenge?", HTPbaseVec + (9 * HTPoffset), Color.White);

            // This page has no selectable items, so only the BACK prompt is drawn, at the same
            // spot DrawANDBTextures uses.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);


        }



        //Draw High Scores screen and pass the screen index
        private void DrawHighScoreScreen(int scrNumber)
        {
            // Uses the background of the given menu screen entry, so scrNumber must index
            // MenuScreenList.
            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
            // Only a fixed black heading at (700, 120) is drawn; no score values are read here.
            globalSpriteBatch.DrawString(menuFont, "HighScores", new Vector2(700, 120), Color.Black);
        }

        //Draw Credits Screen
        private void DrawCreditsScreen(int scrNumber)
        {
            // scrNumber is unused. The credits image comes from its own creditsScreen texture, not
            // from MenuScreenList.
            globalSpriteBatch.Draw(creditsScreen, screenRectangle, Color.White);
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);

        }

        //Draw start screen
        private void DrawStartScreen(int scrNumber)
        {
            // Draws only the background of the given entry, with no items or prompts.
            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
        }

        //---------------------- PAUSE COMPONENTS
        #region PAUSE DRAWING FUNCTIONS

        //Draw pause screens
        private void DrawPauseScreen()
        {
            // The pause screen is a single screen kept outside MainMenuSystem. It shares
            // SelectedItemOnScreen with the main menus, so one selection index serves both.
            globalSpriteBatch.Draw(PauseScreen.backgroundImage, screenRectangle, Color.White);

            // Unlike the main menus, no button prompts and no sub-item readouts are drawn here.
            for (int currNoMenuItems = 0; currNoMenuItems < PauseScreen.lstMenuItems.Count; currNoMenuItems++)
            {
                // Uses the same highlight rule as the main menus: gold at 1.2 for the selected
                // row, white at 1.0 for the others.
                if (currNoMenuItems == SelectedItemOnScreen)
                {
                    globalSpriteBatch.Draw(PauseScreen.lstMenuItems[currNoMenuItems].ItemTexure, PauseScreen.lstMenuItems[currNoMenuItems].position,
                                            null, Color.Gold, 0f, new Vector2(0f, 0f), 1.2f, SpriteEffects.None, 1f);
                }
                else
                {
                    globalSpriteBatch.Draw(PauseScreen.lstMenuItems[currNoMenuItems].ItemTexure, PauseScreen.lstMenuItems[currNoMenuItems].position,
                                            null, Color.White, 0f, new Vector2(0f, 0f), 1f, SpriteEffects.None, 1f);

                }
            }

        }

        //Draw help/control screens
        private void DrawControlScreen()
        {
            // Draws the controls image with a BACK prompt in the same position as on the other
            // information screens.
            globalSpriteBatch.Draw(controlScreen, screenRectangle, Color.White);
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }
        #endregion

        //---------------------- PAUSE COMPONENTS END----
    }
}
