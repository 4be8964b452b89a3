/*
 * Draws the screens around gameplay: the loading spinner, the level-end summary, tutorial slides,
 * the heads-up display and the shop. Each method reads its state from SceneEnv and issues calls on
 * the shared sprite batch, which the caller must already have begun. Several methods also step
 * small animations while they draw: the loading spinner's angle, the score popup's scale and the
 * pulse of the shop arrows. Because of that, how fast these animations run depends on how often
 * the methods are called. Button prompts are placed relative to the viewport by rewriting the
 * shared rect and pos fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using QualeNix;

namespace Zombominous
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        #region Loading and Related

        //Define data for level to be drawn
        //Draw while loading a level
        private void DrawLoadingScreen()
        {
            // The gameplay background is reused here behind the loading message.
            globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
            // threadMessage is read fresh on every frame, so whatever text it holds when this runs
            // is what appears.
            globalSpriteBatch.DrawString(loadingFont, threadMessage, loadingTextVec, Color.Gold);
            // The spinner turns about origin (128, 128) of its texture, at 0.3 scale, centred on
            // (725, 340). Its rotation in radians is rotationAngle times 0.01, so after 20 calls
            // (angle 100) it has turned 1 radian.
            globalSpriteBatch.Draw(loadingTex, new Vector2(725, 340), null, Color.WhiteSmoke, rotationAngle * 0.01f, new Vector2(128, 128), 0.3f, SpriteEffects.None, 0.0f);
            // The angle grows by 5 per call, which is 0.05 radians per frame drawn, so the spin
            // rate follows the draw rate rather than elapsed time.
            rotationAngle+=5;
        }

        #endregion

        #region LevelEnd

        //Draw screens when player is dead, quiting to menu or passes a level
        private void DrawLevelEndScreen()
        {
            // Shared by death, quitting and level completion. The lines below the prompts depend
            // on the SceneEnv flags.
            globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
            // CONTINUE with A sits left of centre and SHOP with X sits to the right. On a
            // 1280-wide viewport the A icon is at x 620 with its label at 675, and the X icon is
            // at 885 with its label at 940.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 20;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 35;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "CONTINUE", pos, Color.White);

            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "SHOP", pos, Color.White);
            // The reason text appears only when the level was forced to end. Its position is
            // chosen by matching the exact string, so any other wording falls through to the
            // default spot at (320, 340).
            if (SceneEnv.IsLevelForcedToEnd)
            {
                if (SceneEnv.LevelForceEndingString == "You Died!")
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(530, 250), Color.White);
                }
                else if (SceneEnv.LevelForceEndingString == "Lost One Civilian")
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(400, 340), Color.White);
                }
                else
                {
                    globalSpriteBatch.DrawString(levelEndFont, SceneEnv.LevelForceEndingString, new Vector2(320, 340), Color.White);
                }
                // The count of civilians who died appears only on a forced end, beside the reason.
                globalSpriteBatch.DrawString(menuFont, "Civilians Died : " + SceneEnv.NoOfCiviliansDied.ToString(), new Vector2(700, 180), Color.White);

            }
            // This is checked separately from the forced-end branch, so "Game Over" can appear
            // with or without a reason line.
            if (SceneEnv.IsGameOver)
            {
                globalSpriteBatch.DrawString(levelEndingFont, "Game Over", new Vector2(475, 420), Color.White);
            }
        }
        #endregion

        #region Level specific stuffs
        //Tutorial scenes draw the dialogues in the same way
        private void DrawTutorialScreens()
        {
            // currentScriptSceneTexIndex must be a valid index into scriptSceneTextures. The slide
            // fills the screen and the prompts are drawn over it.
            globalSpriteBatch.Draw(SceneEnv.scriptSceneTextures[SceneEnv.currentScriptSceneTexIndex], screenRectangle, Color.White);
            // NEXT and BACK sit 140 pixels above the bottom, 15 pixels higher than the menu
            // prompts.
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 20;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 140;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 75;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 140;
            globalSpriteBatch.DrawString(menuFont, "NEXT", pos, Color.White);

            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 140;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 140;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);

            // On slides 0 and 4, SKIP goes near the top, 600 pixels above the bottom and in line
            // with BACK. On every other slide it moves to the lower left, 250 pixels above the
            // bottom and 425 pixels left of centre.
            if (SceneEnv.currentScriptSceneTexIndex == 0 || SceneEnv.currentScriptSceneTexIndex == 4)
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 245;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                rect.Width = 40;
                rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 300;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 600;
                globalSpriteBatch.DrawString(menuFont, "SKIP", pos, Color.White);

            }
            else
            {
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 425;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 250;
                rect.Width = 40;
                rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 - 375;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 250;
                globalSpriteBatch.DrawString(menuFont, "SKIP", pos, Color.White);
            }
        }

        #endregion

        //---------------------- INGAME COMPONENTS
        #region IN GAME DRAWING FUNCTIONS

        //Draw health , blood , Dialogues , Inventory and Score attaining texts
        private void DrawHudTextures()
        {
            globalSpriteBatch.Draw(SceneEnv.healthTexture, SceneEnv.healthTexVec, Color.White);
            // The cast to int truncates the health value, so 57.9 shows as 57.
            globalSpriteBatch.DrawString(menuFont, ((int)SceneEnv.PlayerHealth).ToString(), SceneEnv.heroHealthVec2, Color.White);
            globalSpriteBatch.Draw(SceneEnv.bloodSplatterTex, SceneEnv.bloodSplRect, Color.White);
            // The blood splatter count shown here is the same value the shop offers as money to
            // spend.
            globalSpriteBatch.DrawString(menuFont, SceneEnv.BloodSplatterCount.ToString(), SceneEnv.bloodCountVec2, Color.White);
            // the bat's power bar, filled to its value
            rect = new Rectangle(64, 140, 200, 20);
            // The 200-pixel background is drawn at full width first. The fill is then drawn over
            // it in the same rectangle with only its width changed.
            globalSpriteBatch.Draw(SceneEnv.powerBak, rect, Color.White);
            // The fill is 2 pixels per power point, so PowerValue 50 gives 100 of the 200 pixels
            // and 100 fills the bar. The cast truncates, so 37.6 gives 75 pixels.
            rect.Width = (int)(2 * SceneEnv.PowerValue);
            globalSpriteBatch.Draw(SceneEnv.powerTex, rect, Color.White);

            // The dialogue box, the current line and a Next prompt are drawn together only while
            // IsDialogueTexOn is set. The prompt sits 375 pixels above the bottom, well above the
            // usual prompt row.
            if (SceneEnv.IsDialogueTexOn)
            {
                globalSpriteBatch.Draw(SceneEnv.dialogueOuterTex, SceneEnv.dialogueOuterRect, Color.White);
                // Called after the outer box so the text lands on top of it.
                DrawDialoguesPerScene();
                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 375;
                rect.Width = 40;
                rect.Height = 40;
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 375;
                globalSpriteBatch.DrawString(menuFont, "Next", pos, Color.White);
            }
            // Draws slots 0 to NoOfInventoryItems - 1, so both inventoryItems and
            // inventoryItemRect must hold at least that many entries. The slot at InventorIndexNo
            // uses its selected texture instead.
            if (SceneEnv.IsInventoryTexOn)
            {
                globalSpriteBatch.Draw(SceneEnv.inventoryTex, SceneEnv.inventoryRect, Color.White);
                globalSpriteBatch.Draw(SceneEnv.arrowTex, SceneEnv.arrowRect, Color.White);
                for (int num = 0; num < SceneEnv.NoOfInventoryItems; num++)
                {
                    if (num == SceneEnv.InventorIndexNo)
                    {
                        globalSpriteBatch.Draw(SceneEnv.inventoryItems[num].inventSelTex, SceneEnv.inventoryItemRect[num], Color.White);
                    }
                    else
                    {
                        globalSpriteBatch.Draw(SceneEnv.inventoryItems[num].inventTex, SceneEnv.inventoryItemRect[num], Color.White);
                    }
                }
            }
            // The score popup is a two-phase animation stepped once per call. The scale rises by
            // 0.1 until it passes 1, then falls by 0.05 until it is 0.5 or less, and then the
            // popup turns itself off.
            if (SceneEnv.showScore)
            {
                if (!SceneEnv.showScoreUp)
                {

                    // Growth stops on the first call where the scale passes 1; for example, 0.95
                    // becomes 1.05 and the shrink phase begins.
                    SceneEnv.showScoreScale += 0.1f;
                    if (SceneEnv.showScoreScale > 1f)
                    {
                        SceneEnv.showScoreUp = true;
                    }
                }
                else
                {
                    // Starting from 1.05, the shrink takes about eleven calls to reach 0.5.
                    // showScoreScale is not reset here, so the next popup grows from wherever this
                    // phase left it.
                    SceneEnv.showScoreScale -= 0.05f;
                    if (SceneEnv.showScoreScale <= 0.5f)
                    {
                        SceneEnv.showScoreUp = false;
                        SceneEnv.showScore = false;
                    }
                }
                // The score is drawn with the scale just updated, from its top-left corner at
                // scoreDrawVec, so it grows to the right and down.
                globalSpriteBatch.DrawString(menuFont, SceneEnv.scoreString, SceneEnv.scoreDrawVec, Color.Gold, 0f,
                    Vector2.Zero, SceneEnv.showScoreScale, SpriteEffects.None, 1f);
            }
        }

        //Helper to draw the Dialogues
        private void DrawDialoguesPerScene()
        {
            // dialoguesForLevel1Index must be a valid index into dialoguesForLevel1. Only that one
            // line is drawn, at dialogueVec.
            globalSpriteBatch.DrawString(menuFont, SceneEnv.dialoguesForLevel1[SceneEnv.dialoguesForLevel1Index], SceneEnv.dialogueVec, Color.White);
        }

        //Give a rectangle with the input rectangle and Increment
        private Rectangle GiveARectangleCoursePoints(Rectangle inputRec, int Incr)
        {
            // Moves the rectangle by Incr on both axes and grows its size by the same amount, so
            // (10, 20, 100, 50) with 5 gives (15, 25, 105, 55). A negative Incr moves it up and
            // left and shrinks it.
            return new Rectangle(inputRec.X + Incr, inputRec.Y + Incr, inputRec.Width + Incr, inputRec.Height + Incr);
        }

        #endregion

        //---------------------- INGAME COMPONENTS END----

        //---------------------- SHOP COMPONENTS
        #region SHOP DRAWING FUNCTIONS

        //Draw the info related to all the buyables when ObjectShop state is on
        private void DrawShoppingScreens()
        {
            //Draw Shopping Slides
            if (gameSubState == GameMainGameSubState.Shop)
            {
                // Nothing in the shop is drawn outside the Shop sub-state. The gameplay background
                // is reused behind it.
                globalSpriteBatch.Draw(gameBackground, screenRectangle, Color.White);
                
                // The arrows pulse. Their scale rises by 0.01 per call until it passes 1, then
                // blinkEnabled flips and the scale falls by 0.01 until it drops below 0.75, and
                // then the flag flips back. On the call that flips the flag, no arrow is drawn.
                if (!blinkEnabled)
                {
                    if (scale <= 1f)
                    {
                        scale += 0.01f;
                        // The right arrow appears only when another shop screen lies to the right,
                        // and the left arrow only when selectedIndex is above 0. With three
                        // screens, screen 0 shows only the right arrow and screen 2 only the left.
                        if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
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
                    if (scale >= 0.75f)
                    {
                        scale -= 0.01f;
                        if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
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


                // Draws the panel for each item marked as selected, along with the index readout.
                DrawShoppingItemScreen();
                               
                // Blood splatters are the shop's money, shown here as the amount left to spend.
                globalSpriteBatch.DrawString(menuFont, "To Spend : " + SceneEnv.BloodSplatterCount, bloodCountVec, Color.Black);

                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 55;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                // The A icon is drawn without a label here. Its label, BUY or BUY AMMO, is added
                // below depending on whether the selected item is already bought.
                globalSpriteBatch.Draw(buttonTexture_A, rect, Color.White);

                rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
                rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                rect.Width = 40;
                rect.Height = 40;
                // The X prompt leaves the shop, and its DONE label is always shown.
                globalSpriteBatch.Draw(buttonTexture_X, rect, Color.White);
                pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
                pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                globalSpriteBatch.DrawString(menuFont, "DONE", pos, Color.White);

                //The item list with their individual prices
                if (SceneEnv.NoShoppingScreensPresent > 0)
                {
                    // selectedIndex is checked against NoShoppingScreensPresent before indexing
                    // lstShoppingItems, so that count must not exceed the list's length.
                    if (selectedIndex < SceneEnv.NoShoppingScreensPresent)
                    {
                        // An unbought item shows its BasePrice, truncated to an int, and BUY 10
                        // pixels right of centre.
                        if (!SceneEnv.lstShoppingItems[selectedIndex].IsBought)
                        {
                            globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice, new Vector2(700, 400), Color.White);

                            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 10;
                            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                            globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                        }
                        else
                        {
                            // A bought item shows a readout chosen by its position in
                            // lstShoppingItems, with AmmoPrice as the cost of buying more.
                            // Reordering that list changes which readout each item gets, and
                            // positions above 4 draw no stock, price or label.
                            switch (selectedIndex)
                            {
                                case 0: //Pistol
                                    
                                    // The pistol's readout is its remaining bullet count, and the
                                    // label becomes BUY AMMO.
                                    globalSpriteBatch.DrawString(menuFont, "Ammo Stock: " + SceneEnv.pistolGun.totalBullets, ammoStockVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice, ammoStockVec2, Color.White);
                                    pos.X = (graphics.GraphicsDevice.Viewport.Width / 2);
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY AMMO", pos, Color.White);
                                    break;
                                // The health item shows the player's current health truncated to
                                // an int, and its repeat price.
                                case 1: //Human - Health
                                    
                                    globalSpriteBatch.DrawString(menuFont, "Player Health : " + (int)SceneEnv.PlayerHealth, playerHealthVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice, playerHealthVec2, Color.White);
                                    pos.X = (graphics.GraphicsDevice.Viewport.Width / 2);
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    break;
                                case 2: //Zombe Traps
                                    
                                    // Shows how many Z-Bombs are currently held.
                                    globalSpriteBatch.DrawString(menuFont, "Z-Bombs : " + SceneEnv.NoOfZombieTrapsPresent, zBombsVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice, zBombsVec2, Color.White);
                                    pos.X = (graphics.GraphicsDevice.Viewport.Width / 2);
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    break;
                                case 3:
                                    
                                    // Shows the bat's overall power as its stock.
                                    globalSpriteBatch.DrawString(menuFont, "Power : " + SceneEnv.OverAllBatPower, powerBatVec1, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice, powerBatVec2, Color.White);
                                    pos.X = (graphics.GraphicsDevice.Viewport.Width / 2);
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    break;
                                case 4:
                                    
                                    // The shield has no stock count, so two lines of fixed text in
                                    // the smaller font describe it instead.
                                    globalSpriteBatch.DrawString(smallFont1, "Shield protects for", cShieldVec3, Color.White);
                                    globalSpriteBatch.DrawString(smallFont1, "30 seconds", cShieldVec4, Color.White);
                                    globalSpriteBatch.DrawString(menuFont, "Price: " + (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice, cShieldVec2, Color.White);
                                    pos.X = (graphics.GraphicsDevice.Viewport.Width / 2);
                                    pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
                                    globalSpriteBatch.DrawString(menuFont, "BUY", pos, Color.White);
                                    break;
                            }
                        }
                    }
                }

            }
        }

        //Draw the rectangle outside upon selected item
        private void DrawShoppingItemScreen()
        {
            // Draws every item whose IsSelected flag is set rather than the item at selectedIndex.
            // The panel shown therefore follows the flags, while the arrows and prices follow
            // selectedIndex.
            for (int i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
            {
                if (SceneEnv.lstShoppingItems[i].IsSelected)
                {
                    globalSpriteBatch.Draw(SceneEnv.lstShoppingItems[i].shoppingScreenTex, SceneEnv.lstShoppingItems[i].position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                    // For each panel drawn, selectedIndex is also written as text at x =
                    // moveScale, y = 140.
                    globalSpriteBatch.DrawString(menuFont, selectedIndex.ToString(), new Vector2(moveScale, 140), Color.White);
                }
            }
        }
        #endregion
        //---------------------- SHOP COMPONENTS END
    }
}
