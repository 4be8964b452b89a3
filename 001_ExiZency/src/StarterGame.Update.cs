/*
 * Runs the game's per-frame logic and the avatar animation for the player character. Update
 * handles exit and trial-mode checks and adjusts the main menu once per trial state. It then
 * dispatches on gameState: menu and pause input, or the main game, which goes through
 * UpdatePerGameSubStates and its LevelStart, InGame, LevelEnded and Shop steps. The avatar helpers
 * build a random SunBurn avatar and load its animation clips. Each frame,
 * UpdateAvatarAnimationsPerType picks a clip from SceneEnv movement flags, and UpdateAvatar
 * advances it, sets SceneEnv flags when one-shot clips end, and places the avatar at Engine's
 * player transform. When a mode is chosen, FixTheGameMode copies that mode's level tables into the
 * shared SceneEnv arrays, and SetTheLevelOriginalSides turns the side codes into ZombieSide
 * values.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Rendering;
using CustomAvatarAnimation;
using Zombominous;


namespace QualeNix
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Top-level state that Update dispatches on: Menu and PauseGame only run their input
        /// handlers, and only MainGame runs gameplay through UpdatePerGameSubStates.
        /// </summary>
        public enum GamePlayState
        {
            Menu,
            PauseGame,
            MainGame
        }
        /// <summary>
        /// Steps within MainGame, switched on by UpdatePerGameSubStates; LevelEnded returns to
        /// LevelStart on A (unless the game is over) and opens Shop on X.
        /// </summary>
        public enum GameMainGameSubState
        {
            LevelStart,
            InGame,
            LevelEnded,
            Shop
        }
        // the Normal/Expert items of the game-mode screen set it (StarterGame.Input.cs)
        public enum GameTheme
        {
            Normal,
            Expert
        }
        /// <summary>
        /// Does nothing unless a renderer exists and no avatar was created yet, so only the first
        /// successful call creates and submits an Avatar.
        /// </summary>
        private void AddAvatar()
        {
            // This method checks to see if AvatarObject is null.  If it is and an
            // AvatarRenderer is available, an Avatar is created from them and assigned
            // to the AvatarManager.  This Submit call is only necessary the first time, as
            // the scene caches the Avatar objects for later reuse.

            if ((avatarObject == null) && (avatarRenderer != null))
            {
                // With a valid AvatarDescription and AvatarRenderer available, create
                // an Avatar Object to represent the 3D object being rendered.
                avatarObject = new Avatar(avatarRenderer, avatarDescription);
                // Identity is only a starting value; UpdateAvatar overwrites World every frame
                // with the player's rotation, scale and position.
                avatarObject.World = Microsoft.Xna.Framework.Matrix.Identity;
                avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                // Transfer ownership of the AvatarRenderer resources to the mai
                // ResourceManager instance. AvatarRenderer implements IDisposable and
                // must be disposed to release texture and rendering resources.
                sceneInterface.ResourceManager.AssignOwnership(avatarRenderer);

                // The Submit Call assigns this single AvatarObject to the default
                // AvatarManager.
                sceneInterface.AvatarManager.Submit(avatarObject);
                // Set only on the branch that actually created and submitted a new avatar; a call
                // that finds avatarObject already set leaves this flag unchanged.
                IsInThisLoop2 = true;
            }
        }
        // sunburn  ======
        private void LoadRandomAvatar()
        {
            // This code creates a random avatar from a random AvatarDescription.
            avatarDescription = AvatarDescription.CreateRandom();
            // CreateRandom can yield an invalid description; then no renderer or avatar is built
            // and avatarRenderer keeps whatever value it had.
            if (avatarDescription.IsValid)
            {
                avatarRenderer = new AvatarRenderer(avatarDescription);
                // Projection is copied once here from the camera; UpdateAvatar refreshes View and
                // World each frame but never Projection.
                avatarRenderer.Projection = Camera.projection;

                // Add this avatar to the SunBurn AvatarManager.
                AddAvatar();
            }
        }
        // sunburn  ======
        private void LoadRandomAvatarNew()
        {
            // This code creates a random avatar from a random AvatarDescription.
            avatarDescription = AvatarDescription.CreateRandom();
            // Unlike LoadRandomAvatar, this builds and submits a new Avatar even when avatarObject
            // is already set, and it does not set IsInThisLoop2.
            if (avatarDescription.IsValid)
            {
                avatarRenderer = new AvatarRenderer(avatarDescription);
                avatarRenderer.Projection = Camera.projection;

                // With a valid AvatarDescription and AvatarRenderer available, create
                // an Avatar Object to represent the 3D object being rendered.
                avatarObject = new Avatar(avatarRenderer, avatarDescription);
                avatarObject.World = Microsoft.Xna.Framework.Matrix.Identity;
                avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;

                // Transfer ownership of the AvatarRenderer resources to the mai
                // ResourceManager instance. AvatarRenderer implements IDisposable and
                // must be disposed to release texture and rendering resources.
                sceneInterface.ResourceManager.AssignOwnership(avatarRenderer);

                // The Submit Call assigns this single AvatarObject to the default
                // AvatarManager.
                sceneInterface.AvatarManager.Submit(avatarObject);
            }
        }
        /// <summary>
        /// Fills the animation table that UpdateAvatar indexes with (int)currentType, so the slot
        /// order here must stay in step with the AnimationType values; it also prepares the bone
        /// list and the avatar world matrix.
        /// </summary>
        private void LoadAvatarAnimations()
        {
            // Fixed size of 14, one slot per clip loaded below; adding a clip means enlarging this
            // array, or the new assignment throws IndexOutOfRangeException.
            animations = new IAvatarAnimation[14];

            // Custom Animation Loads
            CustomAvatarAnimationData animationData1 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_idle_v001");
            // Each player is built from the loaded clip's name, length, body keyframes and
            // expression keyframes; the same pattern repeats for every slot.
            animations[0] = new CustomAvatarAnimationPlayer(animationData1.Name, animationData1.Length, animationData1.Keyframes, animationData1.ExpressionKeyframes);

            CustomAvatarAnimationData animationData2 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_run");
            animations[1] = new CustomAvatarAnimationPlayer(animationData2.Name, animationData2.Length, animationData2.Keyframes, animationData2.ExpressionKeyframes);

            CustomAvatarAnimationData animationData3 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/Climb_3");
            animations[2] = new CustomAvatarAnimationPlayer(animationData3.Name, animationData3.Length, animationData3.Keyframes, animationData3.ExpressionKeyframes);

            CustomAvatarAnimationData animationData4 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/crain_idle2");
            animations[3] = new CustomAvatarAnimationPlayer(animationData4.Name, animationData4.Length, animationData4.Keyframes, animationData4.ExpressionKeyframes);

            CustomAvatarAnimationData animationData5 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/crane_climb1");
            animations[4] = new CustomAvatarAnimationPlayer(animationData5.Name, animationData5.Length, animationData5.Keyframes, animationData5.ExpressionKeyframes);

            CustomAvatarAnimationData animationData6 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/falling_down_45_slow");
            animations[5] = new CustomAvatarAnimationPlayer(animationData6.Name, animationData6.Length, animationData6.Keyframes, animationData6.ExpressionKeyframes);

            CustomAvatarAnimationData animationData7 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_up1_fast");
            animations[6] = new CustomAvatarAnimationPlayer(animationData7.Name, animationData7.Length, animationData7.Keyframes, animationData7.ExpressionKeyframes);

            CustomAvatarAnimationData animationData8 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_in_between");
            animations[7] = new CustomAvatarAnimationPlayer(animationData8.Name, animationData8.Length, animationData8.Keyframes, animationData8.ExpressionKeyframes);

            CustomAvatarAnimationData animationData9 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_landing");
            animations[8] = new CustomAvatarAnimationPlayer(animationData9.Name, animationData9.Length, animationData9.Keyframes, animationData9.ExpressionKeyframes);

            CustomAvatarAnimationData animationData10 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_bat_hit");
            animations[9] = new CustomAvatarAnimationPlayer(animationData10.Name, animationData10.Length, animationData10.Keyframes, animationData10.ExpressionKeyframes);

            CustomAvatarAnimationData animationData11 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_run_bat_hit");
            animations[10] = new CustomAvatarAnimationPlayer(animationData11.Name, animationData11.Length, animationData11.Keyframes, animationData11.ExpressionKeyframes);

            CustomAvatarAnimationData animationData12 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_idle");
            animations[11] = new CustomAvatarAnimationPlayer(animationData12.Name, animationData12.Length, animationData12.Keyframes, animationData12.ExpressionKeyframes);

            CustomAvatarAnimationData animationData13 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_run");
            animations[12] = new CustomAvatarAnimationPlayer(animationData13.Name, animationData13.Length, animationData13.Keyframes, animationData13.ExpressionKeyframes);

            CustomAvatarAnimationData animationData14 = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_hit_fast");
            animations[13] = new CustomAvatarAnimationPlayer(animationData14.Name, animationData14.Length, animationData14.Keyframes, animationData14.ExpressionKeyframes);

                        // Pre-filled with 71 identity matrices, the bone count of an XNA avatar
                        // skeleton, so code can write bones by index without first adding them.
                        bonesWorldSpace = new List<Matrix>(71);
                        for (int i = 0; i < 71; i++) bonesWorldSpace.Add(Microsoft.Xna.Framework.Matrix.Identity);

            // Model World Matrix
            avatarWorld = Microsoft.Xna.Framework.Matrix.Identity;
        }
        // sunburn  =====
        private void PrepareDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            // Runs while device settings are prepared, before the device is created;
            // PlatformContents leaves it to the platform whether back-buffer contents survive a
            // render-target switch.
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PlatformContents;
        }
        // sunburn.=====
        private void UpdateAvatar(GameTime gameTime)
        {
            // Gun idle, gun run, climb and crane idle repeat; every other clip is played once and,
            // when it ends, is followed by gun idle below.
            bool isLoop = false;

            if(currentType == AnimationType.GunIdle || currentType == AnimationType.GunRun || currentType == AnimationType.Climb || currentType == AnimationType.CraneIdle)
                isLoop = true;

            if (avatarObject != null)
            {
                // Update Avatar Animations and World Matrices for the current pose.
                avatarObject.ApplyAnimation(animations[(int)currentType]);
                animations[(int)currentType].Update(gameTime.ElapsedGameTime, isLoop);

                // Check for the need to loop the animation
                if (!isLoop)
                {
                    #region to trigger animations accordingly 

                    // Fires from tSpan before the clip's end on every frame until the clip
                    // changes; for example, with Length 1.0 s and tSpan 0.2 s, it fires from 0.8 s
                    // on, allowing each zombie flagged as a particle trigger to start its
                    // particles.
                    if (animations[(int)currentType].CurrentPosition >= animations[(int)currentType].Length - tSpan)
                    {
                        for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                        {
                            if (SceneEnv.lstZombies[i].IsLocTriggerForParticles)
                                SceneEnv.lstZombies[i].IsLocCanStartParticles = true;
                        }
                    }
                    
                    #endregion 
                    // When the current animation has finished, play the next animation.

                    if (animations[(int)currentType].CurrentPosition == animations[(int)currentType].Length)
                    {
                        // The bat hit counter is cleared after a completed bat swing.
                        if (currentType == AnimationType.SwingBat || currentType == AnimationType.HitFast)
                        {
                            SceneEnv.NoOfBatHits = 0;
                        }
                        // The three jump flags form a chain: finishing JumpUP sets the first,
                        // which makes UpdateAvatarAnimationsPerType choose JumpInBetween next;
                        // finishing that sets the second, which leads to JumpLanding.
                        if (currentType == AnimationType.JumpUP)
                        {
                            SceneEnv.jumpAnimCheck1 = true;
                        }
                        if (currentType == AnimationType.JumpInBetween)
                        {
                            SceneEnv.jumpAnimCheck2 = true;
                        }
                        if (currentType == AnimationType.JumpLanding)
                        {
                            SceneEnv.jumpAnimCheck3 = true;
                        }
                        if (currentType == AnimationType.CraneClimb)
                        {
                            // Clearing this makes UpdateAvatarAnimationsPerType switch to
                            // CraneIdle while the avatar is still on the pole.
                            SceneEnv.IsAvatarOnPoleClimbing = false;
                        }

                        // A finished one-shot falls back to gun idle; the next
                        // UpdateAvatarAnimationsPerType call may replace it at once.
                        PlayGunIdle();
                    }
                }
                
                // Create the World Matrix for the AvatarObject
                avatarWorld = Matrix.CreateRotationY(Engine.playerRotation.Y) * Matrix.CreateRotationX(0) * Matrix.CreateRotationZ(0) * Matrix.CreateScale(2.4f) * Matrix.CreateTranslation(Engine.playerPosition);
                avatarObject.World = Matrix.CreateRotationY(Engine.playerRotation.Y) * Matrix.CreateRotationX(0) * Matrix.CreateRotationZ(0) * Matrix.CreateScale(2.4f) * Matrix.CreateTranslation(Engine.playerPosition);
            }
            
            // Update the Renderer for the new animation pose.
            if (avatarRenderer != null)
            {
                avatarRenderer.View = Camera.view;
                avatarRenderer.World = avatarWorld;
            }
            if (avatarObject != null)
            {
                avatarObject.Renderer.World = avatarWorld;
                avatarObject.World = avatarWorld;
            }
        }
        //sunburn ==========
        private void UpdateAvatarAnimationsPerType()
        {
            // Each branch calls PlayAnimation only when the clip differs from currentType, so a
            // running clip is not restarted every frame.
            if (SceneEnv.IsAvatarMoving)
            {
                // Plain movement with none of the special movement flags set plays the running
                // bat-swing clip.
                if (!SceneEnv.IsAvatarOnLadder && !SceneEnv.IsAvatarFallingFromTop && !SceneEnv.IsAvatarJumping && !SceneEnv.IsAvatarOnPole)
                {
                    if (currentType != AnimationType.SwingBatRun)
                        PlayAnimation(AnimationType.SwingBatRun);
                }
                else
                {
                    // These checks are separate ifs, not else-ifs; if several flags are set, each
                    // matching PlayAnimation runs in turn, so the last one (ladder, falling, pole,
                    // jump in that order) is the clip that stays.
                    if (SceneEnv.IsAvatarOnLadder)
                    {
                        if (currentType != AnimationType.Climb)
                            PlayAnimation(AnimationType.Climb);
                    }
                    if (SceneEnv.IsAvatarFallingFromTop)
                    {
                        if (currentType != AnimationType.FallDown)
                            PlayAnimation(AnimationType.FallDown);
                    }
                    if (SceneEnv.IsAvatarOnPole)
                    {
                        if (!SceneEnv.IsAvatarOnPoleClimbing)
                        {
                            if (currentType != AnimationType.CraneIdle)
                                PlayAnimation(AnimationType.CraneIdle);
                        }
                        else
                        {
                            if (currentType != AnimationType.CraneClimb)
                                PlayAnimation(AnimationType.CraneClimb);
                        }
                    }
                    if (SceneEnv.IsAvatarJumping)
                    {
                        // Picks the first jump phase whose flag is still false; once all three
                        // flags are true, no jump clip is chosen here.
                        if (!SceneEnv.jumpAnimCheck1)
                        {
                            if (currentType != AnimationType.JumpUP)
                                PlayAnimation(AnimationType.JumpUP);
                        }
                        else if (!SceneEnv.jumpAnimCheck2)
                        {
                            if (currentType != AnimationType.JumpInBetween)
                                PlayAnimation(AnimationType.JumpInBetween);
                        }
                        else if (!SceneEnv.jumpAnimCheck3)
                        {
                            if (currentType != AnimationType.JumpLanding)
                                PlayAnimation(AnimationType.JumpLanding);
                        }
                    }
                }
            }
            else
            {
                // When standing still, a bat clip plays; both are one-shots, so UpdateAvatar
                // switches to gun idle when they end, and this restarts them on the next call,
                // which in effect repeats the swing.
                if (SceneEnv.OverAllBatPower > 0)
                {
                    if (currentType != AnimationType.HitFast)
                        PlayAnimation(AnimationType.HitFast);
                }
                else
                {
                    if (currentType != AnimationType.SwingBat)
                        PlayAnimation(AnimationType.SwingBat);
                }
            }
        }
        /// <summary>
        /// The scene interface is unloaded before the core system; environment is nulled
        /// afterwards, so Update must not reach the projection setup that reads
        /// environment.VisibleDistance after this.
        /// </summary>
        protected override void UnloadContent()
        {
            // Call the Unload method of the SceneInterface and SunBurnCoreSystem to discard
            // unmanaged resources loaded.
            sceneInterface.Unload();
            sunBurnCoreSystem.Unload();

            // Free up the reference to the content resource for garbage cleanup
            environment = null;
        }
        /// <summary>
        /// Runs trial and menu upkeep first, then lazy setup, then per-state work, and finally
        /// base.Update so that registered game components also update.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // Exit does not return from this method, so the rest of this frame's update still
            // runs.
            if (IsExitRequested == true)
            {
                this.Exit();
            }

            if (!Guide.IsVisible)
            {
                // The Guide.IsVisible guard keeps the message box from reopening while it is
                // shown; past level 3 in trial mode, the game is sent back to the menu first.
                if (Guide.IsTrialMode && SceneEnv.currentLevel > 3)
                {
                    BackToMenuConditions();
                    Guide.BeginShowMessageBox(gamePlayerIndex, "Trial period expired", "Unlock to play full game.", new string[] { "Ok" }, 0, MessageBoxIcon.None, promptCallBack, null);
                }
            }

            // executeOne and executeTwo make each layout change run once; the trial layout places
            // four items at y 170, 250, 330 and 410, with Unlock at 490.
            if ((Guide.IsTrialMode == true) && (executeOne == false))
            {
                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(500, 170);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(500, 250);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(500, 330);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(500, 410);
                // AddMenuItem appends, so Unlock lands at index 4, which the next lines rely on.
                MainMenuSystem.MenuScreenList[1].AddMenuItem("Unlock", 100, 0);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/unlock_game");
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/unlock_game_sel");
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].position = new Vector2(500, 490);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].IsLocked = false;
                // In trial mode, game-mode items 1 and 3 are locked and items 0 and 2 stay open.
                GameModeSelectScreen.lstMenuItems[0].IsLocked = false;
                GameModeSelectScreen.lstMenuItems[1].IsLocked = true;
                GameModeSelectScreen.lstMenuItems[2].IsLocked = false;
                GameModeSelectScreen.lstMenuItems[3].IsLocked = true;
                executeOne = true;
            }
            // Also runs if trial mode ends during a session, restoring the full layout at y 200,
            // 300, 400 and 500 with all game-mode items unlocked.
            if ((Guide.IsTrialMode == false) && (executeTwo == false))
            {
                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(500, 200);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(500, 300);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(500, 400);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(500, 500);
                if (executeOne) // the trial branch added "Unlock"
                    MainMenuSystem.MenuScreenList[1].RemoveMenuItem(4);
                // Selection is reset to 0 because the removed Unlock item could have been the
                // selected index.
                SelectedItemOnScreen = 0;
                GameModeSelectScreen.lstMenuItems[0].IsLocked = false;
                GameModeSelectScreen.lstMenuItems[1].IsLocked = false;
                GameModeSelectScreen.lstMenuItems[2].IsLocked = false;
                GameModeSelectScreen.lstMenuItems[3].IsLocked = false;
                executeTwo = true;
            }

            // Stored so that Engine code without a GameTime parameter can read this frame's
            // timing.
            Engine.globalUpdateTime = gameTime;

            // Created on the first Update, when the graphics device and viewport exist; the screen
            // rectangle takes the viewport size at that moment.
            if (!IsSpriteBatchLoaded)
            {
                globalSpriteBatch = new SpriteBatch(graphics.GraphicsDevice);
                screenRectangle = new Rectangle(0, 0, graphics.GraphicsDevice.Viewport.Width, graphics.GraphicsDevice.Viewport.Height);
                IsSpriteBatchLoaded = true;
                TouchPanel.EnabledGestures = GestureType.None;
            }
            // Called every frame, before state dispatch.
            InitializeAssets();

            // if in menu state, do menu updation 
            if (gameState == GamePlayState.Menu)
            {
                input.Update();
                ProcessMenuInput();
            }

            // if in pause menu state, do menu updation 
            if (gameState == GamePlayState.PauseGame)
            {
                // Controller vibration is zeroed every frame while paused.
                MakeTheZeroVibration();
                input.Update();
                ProcessPauseMenuInput();
            }


            // The background song starts once, only after the first asset set is loaded and the
            // game holds the media player; gameHasControl then stays true, so this does not run
            // again.
            if ((gameState == GamePlayState.MainGame) && (MediaPlayer.GameHasControl == true) && (gameHasControl == false))
            {
                if (IsAsset1Loaded)
                {
                    MediaPlayer.Play(Engine.GameSound.BackGroundSong);
                    gameHasControl = true;
                }
            }

            if (gameState == GamePlayState.MainGame)
            {

                // The mode tables are applied once per selection; IsGameModFixBeenDone has to be
                // cleared elsewhere before a new mode choice takes effect.
                if (SceneEnv.IsGameModeSelected)
                {
                    if (!SceneEnv.IsGameModFixBeenDone)
                    {
                        FixTheGameMode();
                        SetTheLevelOriginalSides();
                        SceneEnv.IsGameModFixBeenDone = true;
                    }
                }
                UpdatePerGameSubStates(gameTime);
            }

            base.Update(gameTime);
        }
        /// <summary>
        /// Advances the current MainGame sub-state by one frame; only InGame runs the engine and
        /// gameplay updates.
        /// </summary>
        void UpdatePerGameSubStates(GameTime localGTime)
        {
            switch(gameSubState)
            {
                case GameMainGameSubState.LevelStart:
                    // Both loaders are called on every LevelStart frame; the move to InGame waits
                    // until both report loaded through SceneEnv flags.
                    LoadVariousTexturesTwo();

                    LoadGameModeNPauseMenu();
                    // Both the levelStartCT counter check (argument 3) and the loaded flags must
                    // hold before play begins.
                    if (levelStartCT.CheckTimeCounter(3))
                    {
                        if (SceneEnv.IsGameModeNPauseMenuLoaded && SceneEnv.IsVariousTexturesTwoLoaded)
                        {
                            gameSubState = GameMainGameSubState.InGame;
                        }
                    }
                    break;
                case GameMainGameSubState.InGame:
                    // One-shot choice of the script scene texture index: 2 if the tutorial was
                    // already done, otherwise 0.
                    if (!SceneEnv.SettingCurrentScriptSceneIndex)
                    {
                        if (SceneEnv.LevelTutorialDone)
                        {
                            SceneEnv.currentScriptSceneTexIndex = 2;
                        }
                        else
                        {
                            SceneEnv.currentScriptSceneTexIndex = 0;
                        }
                        SceneEnv.SettingCurrentScriptSceneIndex = true;
                    }
                    // Gameplay runs only after the script scene and asset loading are done; before
                    // that, input goes to mode selection or the tutorial screens.
                    if (SceneEnv.LevelScriptSceneDone && SceneEnv.IsLoadingVariousAssetsDone)
                    {
                        // Full play runs pause, health, level-end checks, every weapon and
                        // particles; the teaching branch below runs only the gun, tutorial
                        // movement and teaching input.
                        if (SceneEnv.IsTeachingToPlayerDone)
                        {
                            input.Update();
                            CheckControllerConnected();
                            CheckBigButtonPressed();
                            InGameCheckForPause();
                            //playing background sound of in game
                            InGameResumeMusicAfterCustomSound();
                            CheckPlayerHealthAndCivilians();
                            CheckLevelEndedOrNot();
                            // When the scene editor is attached, neither the Back/Escape exit nor
                            // the camera input runs, so Camera.view keeps its last value.
                            if (!sceneInterface.Editor.EditorAttached)
                            {
                                // check to see if the escape key was pressed to close the game
                                if (GamePad.GetState(PlayerIndex.One).Buttons.Back ==
                                    ButtonState.Pressed || (Keyboard.GetState().IsKeyDown(Keys.Escape)))
                                    this.Exit();

                                // Call the camera update method and then set the view on the scene
                                Camera.view =
                                    ProcessCameraInput();
                            }

                            // Right now this is just a fixed perspective, but any custom values can be crreated and set here
                            Camera.projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(Camera.FOV), GraphicsDevice.Viewport.AspectRatio, 0.1f, environment.VisibleDistance);

                            // Call the Update method of the SceneInterface to perform engine updates
                            sceneInterface.Update(localGTime);
                            // Each weapon type has a fire call followed by a move call; they run
                            // after sceneInterface.Update in this frame.
                            Fire();
                            MoveBullet();
                            FireMissileBob();
                            MoveMissileBob();
                            FireDBob();
                            MoveDBob();
                            FireEBob();
                            MoveEBob();
                            FireJBob();
                            MoveJBob();
                            SceneEnv.Update();
                            UpdateTheVibration();

                            // Hero movement is skipped while on a ladder.
                            if (!SceneEnv.IsAvatarOnLadder)
                            {
                                UpdateHeroMovement();
                            }

                            // Update the running zombies
                            for (int i = 0; i < SceneEnv.lstRunZombies.Count; i++)
                            {
                                // Each running zombie is updated once per frame, in list order.
                                SceneEnv.lstRunZombies[i].Update();
                            }
                            ParticleSystemUpdate();
                        }
                        else
                        {
                            input.Update();
                            if (!sceneInterface.Editor.EditorAttached)
                            {
                                // check to see if the escape key was pressed to close the game
                                if (GamePad.GetState(PlayerIndex.One).Buttons.Back ==
                                    ButtonState.Pressed || (Keyboard.GetState().IsKeyDown(Keys.Escape)))
                                    this.Exit();

                                // Call the camera update method and then set the view on the scene
                                Camera.view =
                                    ProcessCameraInput();
                            }

                            // Right now this is just a fixed perspective, but any custom values can be crreated and set here
                            Camera.projection = Matrix.CreatePerspectiveFieldOfView(MathHelper.ToRadians(Camera.FOV), GraphicsDevice.Viewport.AspectRatio, 0.1f, environment.VisibleDistance);

                            // Call the Update method of the SceneInterface to perform engine updates
                            sceneInterface.Update(localGTime);
                            Fire();
                            MoveBullet();
                            SceneEnv.Update();

                            if (!SceneEnv.IsAvatarOnLadder)
                            {
                                UpdateHeroMovementTutMode();
                            }
                            ProcessTeachingInput();
                        }
                    }
                    else
                    {
                        input.Update();
                        if (!SceneEnv.IsGameModeSelected)
                        {
                                ProcessGameModeSelInput();
                        }
                        else
                        {
                            ProcessTutorialInput();
                        }
                    }
                    break;
                case GameMainGameSubState.LevelEnded:
                    MakeTheZeroVibration();
                    input.Update();
                    // On A, a finished game returns to menu screen 1 with the first item selected;
                    // otherwise the next level's parameters are set and LevelStart begins again.
                    if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                    {
                        if (SceneEnv.IsGameOver)
                        {
                            BackToMenuConditions();
                            gameState = GamePlayState.Menu;
                            gameSubState = GameMainGameSubState.LevelStart;
                            ActiveScreenNumber = 1;
                            SelectedItemOnScreen = 0;
                        }
                        else
                        {

                            LevelChangeParametersSet();
                            // Clearing timeFlagStart lets levelStartCT restart its count for the
                            // new LevelStart wait.
                            levelStartCT.timeFlagStart = false;
                            gameSubState = GameMainGameSubState.LevelStart;
                        }
                    }
                    // The shop opens on X only when the game is not over, with the first shop item
                    // preselected.
                    if (!SceneEnv.IsGameOver)
                    {
                        if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
                        {
                            SceneEnv.lstShoppingItems[0].IsSelected = true;
                            gameSubState = GameMainGameSubState.Shop;
                        }
                    }
                    break;
                case GameMainGameSubState.Shop:
                    MakeTheZeroVibration();
                    input.Update();
                    Shopping();
                    break;
            }
        }
        void FixTheGameMode()
        {
            // Mode numbers 0 to 4 each have their own suffixed tables; any other number leaves the
            // shared arrays unchanged. For the chosen mode, the matching Continuing flag also
            // restores saved progress through CopyFromContParameters.
            if (SceneEnv.CurrentGameModeNumber == 0)
            {
                CopyFromToArray(SceneEnv.BuildingBlockNumber0, SceneEnv.BuildingBlockNumber);
                CopyFromToArray(SceneEnv.BuildingFloorNumber0, SceneEnv.BuildingFloorNumber);
                CopyFromToArray(SceneEnv.LevelSideOriginal0, SceneEnv.LevelSideOriginal);
                CopyFromToArray(SceneEnv.NoOfHelicoptersPerLevel0, SceneEnv.NoOfHelicoptersPerLevel);
                CopyFromToArray(SceneEnv.NoOfHeliZMansPerLevel0, SceneEnv.NoOfHeliZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfRoofZMansPerLevel0, SceneEnv.NoOfRoofZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfSlidingZMansPerLevel0, SceneEnv.NoOfSlidingZMansPerLevel); 

                if (SceneEnv.IsRaidModeContinuing)
                {
                    CopyFromContParameters(0);
                }
            }
            else if (SceneEnv.CurrentGameModeNumber == 1)
            {
                CopyFromToArray(SceneEnv.BuildingBlockNumber1, SceneEnv.BuildingBlockNumber);
                CopyFromToArray(SceneEnv.BuildingFloorNumber1, SceneEnv.BuildingFloorNumber);
                CopyFromToArray(SceneEnv.LevelSideOriginal1, SceneEnv.LevelSideOriginal);
                CopyFromToArray(SceneEnv.NoOfHelicoptersPerLevel1, SceneEnv.NoOfHelicoptersPerLevel);
                CopyFromToArray(SceneEnv.NoOfHeliZMansPerLevel1, SceneEnv.NoOfHeliZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfRoofZMansPerLevel1, SceneEnv.NoOfRoofZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfSlidingZMansPerLevel1, SceneEnv.NoOfSlidingZMansPerLevel);
                if (SceneEnv.IsSeizeModeContinuing)
                {
                    CopyFromContParameters(1);
                }
            }
            else if (SceneEnv.CurrentGameModeNumber == 2)
            {
                CopyFromToArray(SceneEnv.BuildingBlockNumber2, SceneEnv.BuildingBlockNumber);
                CopyFromToArray(SceneEnv.BuildingFloorNumber2, SceneEnv.BuildingFloorNumber);
                CopyFromToArray(SceneEnv.LevelSideOriginal2, SceneEnv.LevelSideOriginal);
                CopyFromToArray(SceneEnv.NoOfHelicoptersPerLevel2, SceneEnv.NoOfHelicoptersPerLevel);
                CopyFromToArray(SceneEnv.NoOfHeliZMansPerLevel2, SceneEnv.NoOfHeliZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfRoofZMansPerLevel2, SceneEnv.NoOfRoofZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfSlidingZMansPerLevel2, SceneEnv.NoOfSlidingZMansPerLevel);
                if (SceneEnv.IsAssaultModeContinuing)
                {
                    CopyFromContParameters(2);
                }
            }
            else if (SceneEnv.CurrentGameModeNumber == 3)
            {
                CopyFromToArray(SceneEnv.BuildingBlockNumber3, SceneEnv.BuildingBlockNumber);
                CopyFromToArray(SceneEnv.BuildingFloorNumber3, SceneEnv.BuildingFloorNumber);
                CopyFromToArray(SceneEnv.LevelSideOriginal3, SceneEnv.LevelSideOriginal);
                CopyFromToArray(SceneEnv.NoOfHelicoptersPerLevel3, SceneEnv.NoOfHelicoptersPerLevel);
                CopyFromToArray(SceneEnv.NoOfHeliZMansPerLevel3, SceneEnv.NoOfHeliZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfRoofZMansPerLevel3, SceneEnv.NoOfRoofZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfSlidingZMansPerLevel3, SceneEnv.NoOfSlidingZMansPerLevel);
                if (SceneEnv.IsOutbreakModeContinuing)
                {
                    CopyFromContParameters(3);
                }
            }
            else if (SceneEnv.CurrentGameModeNumber == 4)
            {
                CopyFromToArray(SceneEnv.BuildingBlockNumber4, SceneEnv.BuildingBlockNumber);
                CopyFromToArray(SceneEnv.BuildingFloorNumber4, SceneEnv.BuildingFloorNumber);
                CopyFromToArray(SceneEnv.LevelSideOriginal4, SceneEnv.LevelSideOriginal);
                CopyFromToArray(SceneEnv.NoOfHelicoptersPerLevel4, SceneEnv.NoOfHelicoptersPerLevel);
                CopyFromToArray(SceneEnv.NoOfHeliZMansPerLevel4, SceneEnv.NoOfHeliZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfRoofZMansPerLevel4, SceneEnv.NoOfRoofZMansPerLevel);
                CopyFromToArray(SceneEnv.NoOfSlidingZMansPerLevel4, SceneEnv.NoOfSlidingZMansPerLevel);
                if (SceneEnv.IsBlitzModeContinuing)
                {
                    CopyFromContParameters(4);
                }
            }
        }
        void SetTheLevelOriginalSides()
        {
            // Maps 27 entries: codes 0 to 8 become a ZombieSide value, and any other code falls
            // back to South; CopyFromToArray fills 30 entries, so entries 27 to 29 are copied but
            // not mapped here.
            for (int i=0; i < 27; i++)
            {
                switch (SceneEnv.LevelSideOriginal[i])
                {
                    case 0:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.South;
                        break;
                    case 1:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.East;
                        break;
                    case 2:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.North;
                        break;
                    case 3:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.West;
                        break;
                    case 4:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.SouthEast;
                        break;
                    case 5:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.NorthEast;
                        break;
                    case 6:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.NorthWest;
                        break;
                    case 7:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.SouthWest;
                        break;
                    case 8:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.RoofTop;
                        break;
                    default:
                        SceneEnv.LevelBaseBuildingSide[i] = ZombieSide.South;
                        break;
                }
            }
        }
        void CopyFromToArray(int[] sounceInt, int[] destInt)
        {
            // Copies exactly 30 elements, so both arrays must hold at least 30 or this throws
            // IndexOutOfRangeException; copying elements rather than assigning the reference keeps
            // later edits of the shared arrays out of the per-mode tables.
            for (int i = 0; i < 30; i++)
            {
                destInt[i] = sounceInt[i];
            }
        }
        void CopyFromContParameters(int localGMNumber)
        {
            // Each Cont array is indexed by game mode number (0 to 4, as passed by
            // FixTheGameMode), restoring level, bullets, bomb counts and blood count saved for
            // that mode.
            SceneEnv.currentLevel = SceneEnv.ContLevelRemeber[localGMNumber];
            SceneEnv.pistolGun.totalBullets = SceneEnv.ContMachineGunBullets[localGMNumber];
            SceneEnv.NoOfElectricBobsPresent = SceneEnv.ContNoOfDBombsPurchased[localGMNumber];
            SceneEnv.NoOfWhackBobsPresent = SceneEnv.ContNoOfEBombsPurchased[localGMNumber];
            SceneEnv.NoOfGreaseBobsPresent = SceneEnv.ContNoOfJBombsPurchased[localGMNumber];
            SceneEnv.BloodSplatterCount = SceneEnv.ContBloodCount[localGMNumber];
            SceneEnv.lstShoppingItems[4].IsBought = SceneEnv.ContRocketLauncherPurchased[localGMNumber];
            // The rocket count is restored only when the launcher is marked bought; otherwise
            // NoOfMissilesPresent keeps its current value.
            if (SceneEnv.lstShoppingItems[4].IsBought)
            {
                SceneEnv.NoOfMissilesPresent = SceneEnv.ContRocketLauncherRockets[localGMNumber];
            }
        }
    }
}
