/*
 * Draws each frame's output for the game: a 3D scene pass, a sprite overlay chosen by the current
 * sub-state, bone-attached props and free models, and the menu and pause screens. Both
 * per-sub-state methods switch on gameSubState and read and set flags on SceneEnv, so loading,
 * avatar placement and tutorial resets move forward across frames instead of within one call. The
 * 3D pass wraps the scene renderer in matched Begin/End calls on sceneState and sceneInterface.
 * The 2D methods only queue Draw calls on globalSpriteBatch, so they must run while that batch is
 * between Begin and End. The rect and pos fields are scratch values that each prompt-drawing
 * method overwrites.
 */
#region References
using System;



using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
#endregion

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Only the InGame case renders anything, and only once SceneEnv.LevelScriptSceneDone is
        /// set; the LevelStart, LevelEnded, Shop and default cases draw no 3D content.
        /// </summary>
        private void DrawPerGameSubState()
        {
            switch (gameSubState)
            {
                case GameMainGameSubState.InGame:
                    if (SceneEnv.LevelScriptSceneDone)
                    {
                        // Only the depth buffer is cleared, to the far value 1.0, so each depth
                        // test starts fresh; the colour buffer is left as it is, and the
                        // Color.Black argument has no effect with ClearOptions.DepthBuffer alone.
                        this.GraphicsDevice.Clear(ClearOptions.DepthBuffer, Color.Black, 1.0f, 0);
                        // SpriteBatch changes the blend, depth-stencil, sampler and rasterizer
                        // states when it draws, so opaque blending, default depth testing and
                        // wrapping linear sampling are set back here before 3D rendering; without
                        // this, 3D geometry would draw with whatever state the last sprite pass
                        // left.
                        graphics.GraphicsDevice.BlendState = BlendState.Opaque;
                        graphics.GraphicsDevice.DepthStencilState = DepthStencilState.Default;
                        graphics.GraphicsDevice.SamplerStates[0] = SamplerState.LinearWrap;
                        // The scene state has to begin first, because
                        // sceneInterface.BeginFrameRendering takes it as an argument; the End
                        // calls further down run in the reverse order, interface first and state
                        // last.
                        sceneState.BeginFrameRendering(Camera.view, Camera.projection, Engine.globalUpdateTime, environment, frameBuffers, true);
                        sceneInterface.BeginFrameRendering(sceneState);
                        sceneInterface.RenderManager.Render();

                        // The skybox is drawn only after the asset loader has set
                        // IsLoadingVariousAssetsDone.
                        if (SceneEnv.IsLoadingVariousAssetsDone)
                        {
                            // The cull winding is flipped for the skybox draw and set back to
                            // CullCounterClockwise, the default, right after it, so geometry drawn
                            // later is culled normally.
                            graphics.GraphicsDevice.RasterizerState = RasterizerState.CullClockwise;

                            // draw our skybox
                            skybox.Draw();

                            graphics.GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;
                        }

                        // Closes the frame in reverse order of opening: interface, then scene
                        // state.
                        sceneInterface.EndFrameRendering();
                        sceneState.EndFrameRendering();
                    }
                   
                    break;
                case GameMainGameSubState.LevelStart:
                       
                    break;
                case GameMainGameSubState.LevelEnded:
                    
                    break;
                case GameMainGameSubState.Shop:
                  
                    break;
                default:
                   
                    break;

            }
        }

        /// <summary>
        /// In InGame, before LevelScriptSceneDone the player picks a mode and sees that mode's
        /// tutorial screens. After it, GameStartSplashScreen splits two phases. In the first, the
        /// loading screen is shown while assets load. In the second, the avatar is placed once and
        /// gameplay overlays are drawn each frame. LevelStart, LevelEnded and Shop each draw their
        /// own full screen.
        /// </summary>
        private void DrawSpriteBatchPerSubState()
        {
            switch (gameSubState)
            {
                case GameMainGameSubState.InGame:
                    if (SceneEnv.LevelScriptSceneDone)
                    {
                        if (!SceneEnv.GameStartSplashScreen)
                        {
                            DrawLoadingScreen();
                            if (!SceneEnv.IsLoadingVariousAssetsDone)
                            {
                                // Each loading step is gated by the time counter. Loading only
                                // counts as finished when IsAsset20Loaded is true, so the loading
                                // screen above is drawn on every frame until then.
                                if (SceneEnv.LoadAssetsCT.CheckTimeCounter(1))
                                {
                                    LoadAllTheAssetsInSequence();

                                    if (IsAsset20Loaded)
                                    {
                                        SceneEnv.IsLoadingVariousAssetsDone = true;

                                        // Buildings are positioned and level parameters reset in
                                        // the same frame that loading completes, so they run once,
                                        // before the play phase starts.
                                        SceneEnv.PositionBuildingsOutside();
                                        // the enemies the loader made start the level hidden and reset
                                        LevelStartParametersSet();
                                    }
                                }
                              
                            }
                            // Setting GameStartSplashScreen here sends the next frame into the
                            // play branch; the frame that finished loading still shows the loading
                            // screen.
                            if (SceneEnv.IsLoadingVariousAssetsDone)
                            {
                                SceneEnv.GameStartSplashScreen = true;
                            }
                        }
                        else
                        {
                            if (SceneEnv.IsLoadingVariousAssetsDone)
                            {
                                // IsPositionAvatarDone stops avatar placement and the per-mode
                                // resets from repeating each frame; they run on the first
                                // play-phase frame and then stop until the flag is cleared.
                                if (!SceneEnv.IsPositionAvatarDone)
                                {
                                    SceneEnv.PositionAvatar();
                                    // Mode 3 gets 2000 bullets and skips the in-game teaching.
                                    // Mode 0 gets 500 and clears every tutorial flag (shoulder
                                    // buttons, both sticks, trigger) so the teaching runs again.
                                    // Any other mode gets 500 and skips teaching. Every branch
                                    // clears the loading-screen flag and the 1-2-3-Go countdown
                                    // flags, so the countdown plays in all modes.
                                    if (SceneEnv.CurrentGameModeNumber == 3)
                                    {
                                        SceneEnv.pistolGun.totalBullets = 2000;
                                        SceneEnv.IsTeachingToPlayerDone = true;
                                        SceneEnv.IsTutModLoadingScreenDrawn = false;

                                        SceneEnv.Is123GoDone = false;
                                        SceneEnv.Is1Done = false;
                                        SceneEnv.Is2Done = false;
                                        SceneEnv.Is3Done = false;
                                        SceneEnv.IsGoDone = false;
                                    }
                                    else
                                    {
                                        SceneEnv.pistolGun.totalBullets = 500;
                                        if (SceneEnv.CurrentGameModeNumber == 0)
                                        {
                                            SceneEnv.IsTeachingToPlayerDone = false;
                                            SceneEnv.IsLBRBTested = false;
                                            SceneEnv.IsTutModLBDone = false;
                                            SceneEnv.IsTutModRBDone = false;

                                            SceneEnv.IsTutModRightStickOperated = false;
                                            SceneEnv.IsTutModLeftStickOperated = false;

                                            SceneEnv.IsTutModLeftStickDone = false;
                                            SceneEnv.IsTutModRightStickDone = false;

                                            SceneEnv.IsTutModRTDone = false;

                                            SceneEnv.IsTutModLoadingScreenDrawn = false;
                                            SceneEnv.Is123GoDone = false;
                                            SceneEnv.Is1Done = false;
                                            SceneEnv.Is2Done = false;
                                            SceneEnv.Is3Done = false;
                                            SceneEnv.IsGoDone = false;
                                        }
                                        else
                                        {
                                            SceneEnv.IsTeachingToPlayerDone = true;
                                            SceneEnv.IsTutModLoadingScreenDrawn = false;

                                            SceneEnv.Is123GoDone = false;
                                            SceneEnv.Is1Done = false;
                                            SceneEnv.Is2Done = false;
                                            SceneEnv.Is3Done = false;
                                            SceneEnv.IsGoDone = false;
                                        }
                                      
                                    }
                                    
                                    

                                    SceneEnv.IsPositionAvatarDone = true;

                                }
                            }
                            // Drawn every play-phase frame, in this order; the hurt screen is
                            // queued last, after the HUD and test values.
                            DrawCivilianAccordingToMode();
                            DrawHudTextures(); 

                            DrawTestVariables();

                            DrawPlayerHurtScreen();
                        }
                    }
                    else
                    {
                        // Until a mode is selected, only the mode-select screen is drawn. After
                        // that, mode numbers 0 and 3 share one set of tutorial screens, 1 and 2
                        // each have their own, and any other number draws nothing here.
                        if (!SceneEnv.IsGameModeSelected)
                        {
                            DrawGameModeSelectScreen();
                        }
                        else
                        {
                            if (SceneEnv.CurrentGameModeNumber == 0 || SceneEnv.CurrentGameModeNumber == 3)
                            {
                                DrawTutorialScreens();
                            }
                            else if (SceneEnv.CurrentGameModeNumber == 1)
                            {
                                DrawSeizeTutorialScreens();
                            }
                            else if (SceneEnv.CurrentGameModeNumber == 2)
                            {
                                DrawAssaultTutorialScreens();
                            }
                        }
                    }
                    break;
                case GameMainGameSubState.LevelStart:
                    // When currentLevel is 0, level parameters are reset on every frame spent in
                    // LevelStart, not just once; the loading screen is drawn whatever the level.
                    if (SceneEnv.currentLevel == 0)
                    {
                        LevelStartParametersSet();
                    }
                    DrawLoadingScreen();
                    break;
                case GameMainGameSubState.LevelEnded:
                    DrawLevelEndScreen();
                    break;
                case GameMainGameSubState.Shop:
                    DrawShoppingScreens();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Builds a 1×1 texture holding one pixel of the given colour, to be stretched over any
        /// rectangle when drawn. The pixel is a component-wise copy of the argument. Each call
        /// allocates a new graphics-device texture.
        /// </summary>
        private Texture2D CreateRectangleTexture(Color color)
        {
            Texture2D rect = new Texture2D(graphics.GraphicsDevice, 1, 1, true, SurfaceFormat.Color);

            Color[] c = { new Color(color.R, color.G, color.B, color.A) };

            rect.SetData<Color>(c);

            return rect;
        }

        /// <summary>
        /// The prop is rotated about Y, then X, then Z, scaled to 0.8, moved by posOffset, and then
        /// carried by the bone's world transform. That means posOffset is measured in the bone's
        /// local frame. For example, (0, 0, 1) moves the prop one unit along the bone's own Z axis,
        /// wherever the bone points.
        /// </summary>
        public void DrawProp(Model propModel, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix propOffsetMatrix =
                Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) *
                Matrix.CreateScale(0.8f) * Matrix.CreateTranslation(posOffset);
         

            foreach (ModelMesh mesh in propModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = propOffsetMatrix * bonesWorldSpace[boneNumber];
                    effect.View = Camera.view;
                    effect.Projection = Camera.projection;

                    // After the loop, currentPropPosition holds this call's world position.
                    // prevPropPosition holds the value from just before the last assignment, which
                    // is the previous call's position only when the model has exactly one effect
                    // across all its meshes.
                    prevPropPosition = currentPropPosition;

                    currentPropPosition = effect.World.Translation;
                }
                mesh.Draw();
            }
        }


        /// <summary>
        /// This matches DrawProp except for a scale of 2.0. It writes the same prevPropPosition and
        /// currentPropPosition fields, so whichever of the two runs last in a frame sets them.
        /// </summary>
        public void DrawAimForFPS(Model propModel, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            Matrix propOffsetMatrix =
                Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) *
                Matrix.CreateScale(2.0f) * Matrix.CreateTranslation(posOffset);


            foreach (ModelMesh mesh in propModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = propOffsetMatrix * bonesWorldSpace[boneNumber];
                    effect.View = Camera.view;
                    effect.Projection = Camera.projection;

                    prevPropPosition = currentPropPosition;

                    currentPropPosition = effect.World.Translation;
                }
                mesh.Draw();
            }
        }

        /// <summary>
        /// Places the model in world space instead of on a bone. The rotation is the argument plus
        /// gunRotationTempOffset, and the uniform scale is moveScale. The prop-position fields are
        /// not touched. The same world matrix is rebuilt for every effect.
        /// </summary>
        public void DrawModel(Model propModel, Vector3 posOffset, Vector3 rotation)
        {
            Vector3 rotationTemp = rotation + gunRotationTempOffset;
            foreach (ModelMesh mesh in propModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World =
                        Matrix.CreateRotationY(rotationTemp.Y) * Matrix.CreateRotationX(rotationTemp.X) * Matrix.CreateRotationZ(rotationTemp.Z) *
                        Matrix.CreateScale(moveScale) * Matrix.CreateTranslation(posOffset);
                    effect.View = Camera.view;
                    effect.Projection = Camera.projection;
                }
                mesh.Draw();
            }
        }

       
        /// <summary>
        /// Screen 0 shows only a background, 4 is the fixed how-to-play text, 5 is credits, and
        /// every other index, including 3 (options), goes through the generic item-list drawer.
        /// </summary>
        private void DrawMenuSystem()
        {
            if (ActiveScreenNumber == 0)
            {
                DrawStartScreen(ActiveScreenNumber);
            }
            else if (ActiveScreenNumber == 4)
            {
                DrawHowToPlayScreen(ActiveScreenNumber);
            }
            else if (ActiveScreenNumber == 5)
            {
                DrawCreditsScreen(ActiveScreenNumber);
            }
            else
            {
                DrawMenuSystemScreen(ActiveScreenNumber);
            }
        }

        /// <summary>
        /// Draws the screen's background, the A/B button prompts, and each menu item. The item
        /// whose index equals SelectedItemOnScreen uses its selected texture; all others use their
        /// normal one. Every item is drawn at layer depth 1 with no scaling.
        /// </summary>
        private void DrawMenuSystemScreen(int screenNumber)
        {
        
            //draw the  screen

            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].backgroundImage, screenRectangle, Color.White);

            DrawANDBTextures();

            for (int i = 0; i < MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems.Count; i++)
            {
                if (i == SelectedItemOnScreen)
                {
                    globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTextureSel,
                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else
                {
                    globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].ItemTexure,
                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }

                if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsHavingSubItem)
                {
                    // On the options screen, items 0 and 1 show music and sound volume as a
                    // percentage rounded to tens, at the fixed offsets SubMenuItemVecOffset1/2.
                    // For example, 0.46 gives 4.6, which rounds to 5, shown as 50. Math.Round
                    // rounds halves to even, so 0.25 gives 2.5, which rounds to 2, shown as 20.
                    // Items 2–4 show an on or off texture at the item's position plus
                    // SubMenuItemVecOffset.
                    switch (screenNumber)
                    {
                        case 3: //options screen
                            switch (i)
                            {
                                case 0:
                                    globalSpriteBatch.DrawString(menuFont, (Math.Round(MediaPlayer.Volume * 10f) * 10).ToString(),
                                        SubMenuItemVecOffset1, Color.White);
                                    break;
                                case 1:
                                    globalSpriteBatch.DrawString(menuFont, (Math.Round(Engine.GameSound.Volume * 10f) * 10).ToString(),
                                        SubMenuItemVecOffset2, Color.White);
                                    break;
                                case 2:
                                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsSubItemOn)
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOnTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    else
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOffTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    break;
                                case 3:
                                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsSubItemOn)
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOnTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    else
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOffTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    break;
                                case 4:
                                    if (MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].IsSubItemOn)
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOnTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    else
                                    {
                                        globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].SubItemOffTex,
                                        MainMenuSystem.MenuScreenList[screenNumber].lstMenuItems[i].position + SubMenuItemVecOffset, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                                    }
                                    break;
                                default:
                                    break;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// The prompts are placed relative to the viewport's horizontal centre and 125 pixels up
        /// from its bottom. On a 1280×720 viewport, the A icon fills 585..625 × 595..635, "SELECT"
        /// starts at x 635, the B icon starts at x 845, and "BACK" starts at x 895.
        /// </summary>
        private void DrawANDBTextures()
        {
            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 - 55;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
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

        /// <summary>
        /// The first line goes at HTPVec1, and the rest go at HTPbaseVec plus whole multiples of
        /// HTPoffset. The empty strings keep a blank line's spacing, so moving a line means
        /// changing its multiplier. Only the B/BACK prompt is drawn, with the same placement as in
        /// DrawANDBTextures.
        /// </summary>
        private void DrawHowToPlayScreen(int scrNumber)
        {
            //draw the screen

            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);


            globalSpriteBatch.DrawString(howToPlayFont, "In Exizency, you play as the Air Commander who fights", HTPVec1, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "militants that took over the Jewel of Orio - Sky Zoni. Combat", HTPbaseVec, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "the skilled militants, their helicopter attacks & paratroopers.", HTPbaseVec + HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "", HTPbaseVec + 2 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "This Game features four game modes. Raid and Outbreak modes", HTPbaseVec + 3 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "demand the complete elimination of all types of militants. In", HTPbaseVec + 4 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "Seize & Assault modes you combat the Paratroopers & Helicopters.", HTPbaseVec + 5 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "", HTPbaseVec + 6 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "Equip with special items - Whack Bombs, Electric Bombs and", HTPbaseVec + 7 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "Rocket launcher. Eliminate the militants and save the Jewel of", HTPbaseVec + 8 * HTPoffset, Color.White);
            globalSpriteBatch.DrawString(howToPlayFont, "the Orio City.  Are you up for this challenge?", HTPbaseVec + 9 * HTPoffset, Color.White);

            rect.X = graphics.GraphicsDevice.Viewport.Width / 2 + 205;
            rect.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            rect.Width = 40;
            rect.Height = 40;
            globalSpriteBatch.Draw(buttonTexture_B, rect, Color.White);
            pos.X = graphics.GraphicsDevice.Viewport.Width / 2 + 255;
            pos.Y = graphics.GraphicsDevice.Viewport.Height - 125;
            globalSpriteBatch.DrawString(menuFont, "BACK", pos, Color.White);
        }

        /// <summary>
        /// Draws the screen's background with a fixed title at pixel (700, 120), in black.
        /// </summary>
        private void DrawHighScoreScreen(int scrNumber)
        {
            //draw the screen

            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
            globalSpriteBatch.DrawString(menuFont, "HighScores", new Vector2(700, 120), Color.Black);
        }

        /// <summary>
        /// The background comes from the creditsScreen texture instead of the menu list, and only
        /// the B/BACK prompt is drawn on top.
        /// </summary>
        private void DrawCreditsScreen(int scrNumber)
        {
            //draw the screen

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

        /// <summary>
        /// Draws only the start screen's background, with no items or button prompts.
        /// </summary>
        private void DrawStartScreen(int scrNumber)
        {
            //draw the screen

            globalSpriteBatch.Draw(MainMenuSystem.MenuScreenList[scrNumber].backgroundImage, screenRectangle, Color.White);
        }

        #region Pause Screen
        /// <summary>
        /// Uses the same selected/normal texture rule as the menu list, with items from
        /// PauseScreen. It shares SelectedItemOnScreen with the menus, so that index refers to
        /// whichever screen is currently drawn.
        /// </summary>
        private void DrawPauseScreen()
        {
            globalSpriteBatch.Draw(PauseScreen.backgroundImage, screenRectangle, Color.White);

            for (int i = 0; i < PauseScreen.lstMenuItems.Count; i++)
            {
                if (i == SelectedItemOnScreen)
                {
                    globalSpriteBatch.Draw(PauseScreen.lstMenuItems[i].ItemTextureSel,
                        PauseScreen.lstMenuItems[i].position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
                else
                {
                    globalSpriteBatch.Draw(PauseScreen.lstMenuItems[i].ItemTexure,
                        PauseScreen.lstMenuItems[i].position, null, Color.White, 0f, Vector2.Zero, 1f, SpriteEffects.None, 1f);
                }
            }
        }
        #endregion
    }
}
