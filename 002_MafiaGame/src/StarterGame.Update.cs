/*
 * Loads the game's audio, particle effects, lights, player avatar and avatar animations, then runs
 * the per-frame logic. Update handles the trial-mode menu layout, lazily creates the sprite batch,
 * loads the signed-in gamer's avatar (or a random one), routes input to the menu or pause screen,
 * starts the background song once, and hands the main game to the LevelStart → InGame →
 * LevelEnded/Shop sub-state machine. Most state is shared through static SceneEnv fields.
 * UpdateAvatarAnimationsPerType reads those flags each frame to choose currentType. UpdateAvatar
 * then advances that animation and, when a one-shot animation finishes, sets SceneEnv flags that
 * steer the next frame's choice.
 */
#region Using Statements
using System;
using System.Collections.Generic;

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using DPSF.ParticleSystems;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using CustomAvatarAnimation;


#endregion

using QualeNix;

namespace Zombominous
{    
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class StarterGame : Game
    {
        /// <summary>
        /// Must run before the main game starts, because Update plays
        /// Engine.GameSound.BackGroundSong.
        /// </summary>
        void LoadAudio()
        {
            // The song goes through the content pipeline, while the XACT engine and banks below
            // are opened from compiled files by path relative to the working directory.
            backGroundSong = Content.Load<Song>("Audio/BackgroundMusic/Runforyourlife");

            // The wave bank and sound bank both take this engine as their first constructor
            // argument, so it has to be created first.
            audioEngine1 = new AudioEngine("Content\\Audio\\gameAudio.xgs");
            waveBank = new WaveBank(audioEngine1, "Content\\Audio\\Wave Bank.xwb");
            soundBank = new SoundBank(audioEngine1, "Content\\Audio\\Sound Bank.xsb");

            // Every cue in the "Default" category plays at 0.3 of full volume from here on.
            audioCategory = audioEngine1.GetCategory("Default");
            audioCategory.SetVolume(0.3f);

            // Bundles the song, the XACT objects and the playback options into a single Sound
            // object, so the rest of the game reaches all audio through one reference.
            gameAudio = new Sound("gameAudio") 
            { 
                BackGroundSong = backGroundSong, 
                PlayBackgroundInLoop = true, 
                PlaySimultaniously = true, 
                SAudioEngine = audioEngine1,
                SmusicCategory = audioCategory,
                SwaveBank = waveBank,
                SsoundBank = soundBank
                
            };

            // Publishes the bundle globally; Update reads the song from here when it starts the
            // music.
            Engine.GameSound = gameAudio;

            
        }

        /// <summary>
        /// Particle system load
        /// </summary>
        void LoadVariousParticleSystems()
        {
            // Each system is stored in a static SceneEnv field so scene code can trigger effects
            // without a reference to the game. AutoInitialize receives the device, content manager
            // and shared sprite batch as they are at the time of the call.
            SceneEnv.mcExplosionParticleSystem = new ExplosionParticleSystem(this);
            SceneEnv.mcExplosionParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);
            // Colour and particle size are set after AutoInitialize, on the already initialised
            // system.
            SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Beige;
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize = 1;

            // The flash, sparks and debris systems keep their default settings; only the explosion
            // system above is tuned.
            SceneEnv.FlashParticleSystem = new ExplosionFlashParticleSystem(this);
            SceneEnv.FlashParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);

            SceneEnv.BloodGunFireParticleSystem = new ExplosionRoundSparksParticleSystem(this);
            SceneEnv.BloodGunFireParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);

            SceneEnv.DebrisParticleSystem = new ExplosionDebrisParticleSystem(this);
            SceneEnv.DebrisParticleSystem.AutoInitialize(GraphicsDevice, Content, globalSpriteBatch);
        }

        /// <summary>
        /// Various lights load
        /// </summary>
        void LoadVariousLights()
        {
            // With intensity 0 the ambient light adds nothing to the scene until something raises
            // its intensity.
            SceneEnv.ambientLight1 = new AmbientLight();
            SceneEnv.ambientLight1.DiffuseColor = Color.WhiteSmoke.ToVector3();
            SceneEnv.ambientLight1.Intensity = 0f;
            SceneEnv.ambientLight1.Name = "AmbietLight1";

            // Submitting to the LightManager is what makes the light take part in rendering;
            // creating it alone does not.
            sceneInterface.LightManager.Submit(SceneEnv.ambientLight1);

            // the 12 central spot lights that SceneEnv.PositionLights places
            for (int i = 0; i < 12; i++)
            {
                // The list is expected to be empty on entry. Submit reads element i, which is the
                // light just added only when the loop starts from count 0.
                SceneEnv.lstCentralLights.Add(new SpotLight());
                sceneInterface.LightManager.Submit(SceneEnv.lstCentralLights[i]);
            }
        }

        /// <summary>
        /// Loads a requested avatar
        /// </summary>
        /// <param name="gamer"></param>
        private void LoadAvatar(Gamer gamer)
        {
            // With no renderer yet, this starts an asynchronous description request for the gamer.
            // LoadAvatarDescription receives the result later. Update keeps calling this method
            // every frame until the renderer reports Ready.
            if (avatarRenderer == null)
            {
                UnloadAvatar();
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }
            // A disposed renderer still counts as non-null, so its old avatar object is taken out
            // of the AvatarManager before a fresh description is requested.
            if (avatarRenderer != null && avatarRenderer.IsDisposed)
            {
                sceneInterface.AvatarManager.Remove(avatarObject);
                AvatarDescription.BeginGetFromGamer(gamer, LoadAvatarDescription, null);
            }
        }

        /// <summary>
        /// Unloads the currently loaded avatar
        /// </summary>
        private void UnloadAvatar()
        {
            // Nulling the renderer after Dispose is what lets LoadAvatar's null check treat the
            // avatar as unloaded.
            if (avatarRenderer != null)
            {
                avatarDescription = AvatarDescription.CreateRandom();

                // Dispose of the renderer
                avatarRenderer.Dispose();
                avatarRenderer = null;
            }
        }

        /// <summary>
        /// AvatarRenderer finishing callback
        /// </summary>
        /// <param name="result"></param>
        private void LoadAvatarDescription(IAsyncResult result)
        {
            // Runs as the completion callback of BeginGetFromGamer. IsAvatarDescriptionValid tells
            // Update whether to add this avatar or fall back to LoadRandomAvatar once the renderer
            // is Ready.
            avatarDescription = AvatarDescription.EndGetFromGamer(result);
            if (avatarDescription.IsValid)
            {
                // The renderer gets the camera projection current at callback time. Later
                // projection changes are not copied here by this method.
                avatarRenderer = new AvatarRenderer(avatarDescription);
                avatarRenderer.Projection = Camera.projection;
                IsAvatarDescriptionValid = true;
            }
            else
            {
                IsAvatarDescriptionValid = false;
            }
        }

        /// <summary>
        /// Adds an avatar
        /// </summary>
        private void AddAvatar()
        {
            // The null check on avatarObject keeps repeated calls from creating and submitting a
            // second avatar. A renderer must already exist.
            if (avatarObject == null && avatarRenderer != null)
            {
                // Create the avatar object
                avatarObject = new Avatar(avatarRenderer, avatarDescription);

                // Add the avatar using an identity matrix
                avatarObject.World = Matrix.Identity;
                avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                // Ownership of the renderer passes to the scene's resource manager before the
                // avatar is submitted for rendering.
                sceneInterface.ResourceManager.AssignOwnership(avatarRenderer);
                sceneInterface.AvatarManager.Submit(avatarObject);
                IsInThisLoop2 = true;
            }
        }

        /// <summary>
        /// Fallback used when the gamer's own description is invalid. AddAvatar then adds the
        /// random avatar only if no avatar object exists yet.
        /// </summary>
        private void LoadRandomAvatar()
        {
            avatarDescription = AvatarDescription.CreateRandom();
            if (avatarDescription.IsValid)
            {
                avatarRenderer = new AvatarRenderer(avatarDescription);
                avatarRenderer.Projection = Camera.projection;
                AddAvatar();
            }
        }

        /// <summary>
        /// Used when no gamer is signed in. It builds and submits the avatar object itself, without
        /// AddAvatar's existing-object check and without setting IsInThisLoop2.
        /// </summary>
        private void LoadRandomAvatarNew()
        {
            //Random avatar new
            avatarDescription = AvatarDescription.CreateRandom();
            if (avatarDescription.IsValid)
            {
                avatarRenderer = new AvatarRenderer(avatarDescription);
                avatarRenderer.Projection = Camera.projection;
                avatarObject = new Avatar(avatarRenderer, avatarDescription);
                avatarObject.World = Matrix.Identity;
                avatarObject.Visibility = ObjectVisibility.RenderedAndCastShadows;
                sceneInterface.ResourceManager.AssignOwnership(avatarRenderer);
                sceneInterface.AvatarManager.Submit(avatarObject);
            }
        }
        
        /// <summary>
        /// Load avatar animations
        /// </summary>
        private void LoadAvatarAnimations()
        {
            // Slot order is the mapping UpdateAvatar relies on: it indexes this array with
            // (int)currentType, so each AnimationType value must equal the slot of its clip here.
            animations = new IAvatarAnimation[14];
            CustomAvatarAnimationData data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_idle_v001");
            // Each player is built from the clip's name, length, body keyframes and
            // facial-expression keyframes.
            animations[0] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_gun_run");
            animations[1] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/Climb_3");
            animations[2] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/crain_idle2");
            animations[3] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/crane_climb1");
            animations[4] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/falling_down_45_slow");
            animations[5] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_up1_fast");
            animations[6] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_in_between");
            animations[7] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/jump_landing");
            animations[8] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_bat_hit");
            animations[9] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/avatar_run_bat_hit");
            animations[10] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_idle");
            animations[11] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_run");
            animations[12] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            data = Content.Load<CustomAvatarAnimationData>("AvatarAnimations/bat_hit_fast");
            animations[13] = new CustomAvatarAnimationPlayer(data.Name, data.Length, data.Keyframes, data.ExpressionKeyframes);

            // One identity matrix per avatar bone, since XNA avatars have 71 bones. Both the bone
            // list and the avatar world start as identity until UpdateAvatar runs.
            bonesWorldSpace = new List<Matrix>(71);
            for (int i = 0; i < 71; i++)
                bonesWorldSpace.Add(Matrix.Identity);
            avatarWorld = Matrix.Identity;
            // Gun idle is the starting animation and also the one UpdateAvatar returns to after
            // any one-shot animation ends.
            PlayGunIdle();
        }

        /// <summary>
        /// Handler for the graphics device's PreparingDeviceSettings event. PlatformContents leaves
        /// it to the platform's default whether render-target contents survive a switch.
        /// </summary>
        private void PrepareDeviceSettings(object sender, PreparingDeviceSettingsEventArgs e)
        {
            e.GraphicsDeviceInformation.PresentationParameters.RenderTargetUsage = RenderTargetUsage.PlatformContents;
        }

        /// <summary>
        /// Update avatars per game state
        /// </summary>
        /// <param name="gameTime"></param>
        void UpdateAvatar(GameTime gameTime)
        {
            // True for the four looping clips. The flag is passed as the loop argument of
            // IAvatarAnimation.Update, so every other type plays once and gets the end-of-clip
            // handling below.
            Boolean blnSingleAnim = currentType == AnimationType.GunIdle || currentType == AnimationType.GunRun || currentType == AnimationType.Climb || currentType == AnimationType.CraneIdle;

            if (avatarObject != null)
            {
                // The pose is applied before Update advances the clip, so the avatar shows the
                // pose computed on the previous frame.
                avatarObject.ApplyAnimation(animations[(int)currentType]);
                animations[(int)currentType].Update(gameTime.ElapsedGameTime, blnSingleAnim);
                if (!blnSingleAnim)
                {
                    // Fires on every frame in the last tSpan of a one-shot clip. For example, with
                    // Length 2 s and tSpan 0.2 s, it fires from 1.8 s onward. Each zombie marked
                    // IsLocTriggerForParticles is then allowed to start its particles.
                    if(animations[(int)currentType].CurrentPosition >= animations[(int)currentType].Length - tSpan)
                    {
                        for(int i = 0; i<SceneEnv.lstZombies.Count; i++)
                        {
                            if(SceneEnv.lstZombies[i].IsLocTriggerForParticles)
                                SceneEnv.lstZombies[i].IsLocCanStartParticles = true;
                        }
                    }
                    // Exact equality with Length relies on a non-looping player stopping exactly
                    // at Length. The flags set here are what UpdateAvatarAnimationsPerType reads
                    // to pick the next clip.
                    if (animations[(int)currentType].CurrentPosition == animations[(int)currentType].Length)
                    {
                        if (currentType == AnimationType.SwingBat || currentType == AnimationType.HitFast)
                        {
                            // A finished swing clears the swing state and the hit count, so the
                            // next frame chooses an idle or run clip instead of swinging again.
                            SceneEnv.IsBatSwung = false;
                            SceneEnv.NoOfBatHits = 0;
                        }
                        // The three jump flags mark phases as done: up, then in-between, then
                        // landing. UpdateAvatarAnimationsPerType advances the jump sequence from
                        // them.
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
                        if(currentType == AnimationType.CraneClimb)
                        {
                            // Clearing this flag makes the next frame choose CraneIdle while the
                            // avatar stays on the pole.
                            SceneEnv.IsAvatarOnPoleClimbing = false;
                        }
                        // The avatar drops to gun idle at once, even when it carries a bat. The
                        // next call of UpdateAvatarAnimationsPerType replaces it with the right
                        // clip.
                        PlayGunIdle();
                    }
                }
                // With XNA's row-vector order, the transforms apply left to right: yaw by the
                // player's Y rotation, scale by 2.4, then move to the player's position. The zero
                // X and Z rotations are identities.
                avatarWorld = Matrix.CreateRotationY(Engine.playerRotation.Y) * Matrix.CreateRotationX(0f) * Matrix.CreateRotationZ(0f) * Matrix.CreateScale(2.4f) * Matrix.CreateTranslation(Engine.playerPosition);
                avatarObject.World = Matrix.CreateRotationY(Engine.playerRotation.Y) * Matrix.CreateRotationX(0f) * Matrix.CreateRotationZ(0f) * Matrix.CreateScale(2.4f) * Matrix.CreateTranslation(Engine.playerPosition);
            }

            // When no avatar object exists, avatarWorld keeps its last value, which is identity
            // right after LoadAvatarAnimations.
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

        /// <summary>
        /// Function to check the current state of the player and call the animations accordingly
        /// </summary>
        void UpdateAvatarAnimationsPerType()
        {
            // Most branches call PlayAnimation only when the type changes, so a running clip is
            // not restarted every frame. On the ground, a swung bat takes priority over gun or bat
            // running.
            if(SceneEnv.IsAvatarMoving)
            {
                
                if (!SceneEnv.IsAvatarOnLadder && !SceneEnv.IsAvatarFallingFromTop && !SceneEnv.IsAvatarJumping && !SceneEnv.IsAvatarOnPole)
                {
                    if (SceneEnv.IsBatSwung)
                    {
                        if (currentType != AnimationType.SwingBatRun)
                            PlayAnimation(AnimationType.SwingBatRun);
                    }
                    else
                    {
                        if (SceneEnv.IsAvatarGotGun)
                        {
                                if (currentType != AnimationType.GunRun)
                                    PlayAnimation(AnimationType.GunRun);
                        }
                        else
                        {
                            if (currentType != AnimationType.BatRun)
                                PlayAnimation(AnimationType.BatRun);
                        }
                    }
                }
                else
                {
                    // These checks are independent ifs, not else-ifs. If several state flags are
                    // set at once, the last matching one in the order ladder, fall, pole, jump is
                    // what stays current this frame.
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
                        // Plays JumpUP, then JumpInBetween, then JumpLanding, moving on as
                        // UpdateAvatar marks each phase done. Once all three flags are true,
                        // nothing new is started here.
                        if (!SceneEnv.jumpAnimCheck1)
                        {
                            if (currentType != AnimationType.JumpUP)
                                PlayAnimation(AnimationType.JumpUP);
                        }
                        else
                        {
                            if (!SceneEnv.jumpAnimCheck2)
                            {
                                if (currentType != AnimationType.JumpInBetween)
                                    PlayAnimation(AnimationType.JumpInBetween);
                            }
                            else
                            {
                                if (!SceneEnv.jumpAnimCheck3)
                                {
                                    if (currentType != AnimationType.JumpLanding)
                                        PlayAnimation(AnimationType.JumpLanding);
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                // Standing still with the bat swung: any remaining OverAllBatPower above 0 picks
                // the fast hit, otherwise the normal swing.
                if (SceneEnv.IsBatSwung)
                {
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
                else
                {
                    // Unlike the guarded calls above, this idle branch calls PlayAnimation on
                    // every frame with the idle type.
                    if (SceneEnv.IsAvatarGotGun)
                    {
                        if (currentType != AnimationType.GunIdle)
                        {
                            currentType = AnimationType.GunIdle;
                        }
                        PlayAnimation(currentType);
                    }
                    else
                    {
                        if (currentType != AnimationType.BatIdle)
                        {
                            currentType = AnimationType.BatIdle;
                        }
                        PlayAnimation(currentType);
                    }
                }
            }

        }

        /// <summary>
        /// Called when graphics resources need to be unloaded. Override this method to unload any game-specific graphics resources.
        /// </summary>
        protected override void UnloadContent()
        {
            // The scene interface is unloaded before the core system it was created from, and the
            // environment reference is dropped.
            sceneInterface.Unload();
            sunBurnCoreSystem.Unload();
            environment = null;
        }

        /// <summary>
        /// Allows the game to run logic such as updating the world,
        /// checking for collisions, gathering input, and playing audio.
        /// </summary>
        /// <param name="gameTime">Provides a snapshot of timing values.</param>
        protected override void Update(GameTime gameTime)
        {
            // Per-frame order: exit request, trial prompt, menu layout, timing, lazy sprite batch,
            // avatar loading, asset initialisation, menu or pause input, music, and then the
            // main-game sub-states.
            if (IsExitRequested)
            {
                this.Exit();
            }

            //Custom prompt for trial

            if (!Guide.IsVisible && Guide.IsTrialMode && SceneEnv.currentLevel > 2)
            {
                // The Guide.IsVisible check stops a second message box from opening while one is
                // showing. promptCallBack receives the result.
                Guide.BeginShowMessageBox(gamePlayerIndex, "Trial period expired", "Unlock to play full game.", new List<string> { "Ok" }, 0, MessageBoxIcon.None, promptCallBack, null);
            }

            // executeOne and executeTwo make each layout run once. In trial mode the four items
            // are 80 px apart (200, 280, 360, 440), and Unlock is added fifth at 520.
            if (Guide.IsTrialMode && !executeOne)
            {
                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(300, 200);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(300, 280);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(300, 360);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(300, 440);

                // The new item is reached as index 4, which assumes menu screen 1 held exactly
                // four items before the call.
                MainMenuSystem.MenuScreenList[1].AddMenuItem("Unlock", 100, 0);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/unlock_game_2");
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].position = new Vector2(300, 520);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[4].IsLocked = false;
                executeOne = true;
                
            }

            // In the full game the items are 100 px apart (200 to 500). If the trial layout ran
            // earlier in this session, for example before an unlock, the Unlock item is removed
            // and the selection is reset to the first item.
            if (!Guide.IsTrialMode && !executeTwo)
            {
                MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(300, 200);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(300, 300);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(300, 400);
                MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(300, 500);


                if (executeOne) MainMenuSystem.MenuScreenList[1].RemoveMenuItem(4);
                SelectedItemOnScreen = 0;
                executeTwo = true;
            }

            // Stores this frame's timing globally for code that has no GameTime parameter.
            Engine.globalUpdateTime = gameTime;

            // Created on the first Update, when the graphics device exists. The screen rectangle
            // copies the viewport size at that moment, and all touch gestures are switched off.
            if (IsSpriteBatchLoaded == false)
            {
                globalSpriteBatch = new SpriteBatch(this.graphics.GraphicsDevice);
                screenRectangle = new Rectangle(0, 0, this.graphics.GraphicsDevice.Viewport.Width, this.graphics.GraphicsDevice.Viewport.Height);
                IsSpriteBatchLoaded = true;
                TouchPanel.EnabledGestures = GestureType.None;
            }

            //Avatars..
            if (gameState == GamePlayState.MainGame)
            {
                // Loading is attempted only in the main game, once the controlling gamepad is
                // locked and known. It repeats frame after frame until IsAvatarLoaded is set.
                if (IsAvatarLoaded == false && Engine.LockGamePaddevice == true)
                {
                    if (Engine.gamePadDevice != null)
                    {
                        
                        // For a signed-in gamer, the invert-Y preference and gamertag are read
                        // before the avatar request starts.
                        if (Gamer.SignedInGamers[this.gamePlayerIndex] != null)
                        {
                            Engine.InvertY = Gamer.SignedInGamers[gamePlayerIndex].GameDefaults.InvertYAxis;
                            Engine.PlayerName = Gamer.SignedInGamers[this.gamePlayerIndex].Gamertag;
                            LoadAvatar(Gamer.SignedInGamers[Engine.gamePadDevice.PlayerIndex]);
                            if (avatarRenderer != null)
                            {
                                // The avatar is added only once the renderer reports Ready. An
                                // invalid gamer description falls back to a random avatar, and
                                // either way loading counts as done.
                                if (avatarRenderer.State == AvatarRendererState.Ready)
                                {
                                    if (IsAvatarDescriptionValid == true)
                                    {
                                        AddAvatar();
                                        IsAvatarLoaded = true;
                                    }
                                    else
                                    {
                                        LoadRandomAvatar();
                                        IsAvatarLoaded = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no signed-in gamer at that index, a random avatar is built
                            // straight away.
                            LoadRandomAvatarNew();
                            IsAvatarLoaded = true;
                        }
                   }
                }

            }

            InitializeAssets();
            if (gameState == GamePlayState.Menu)
            {
                input.Update();
                ProcessMenuInput();
            }

            //PauseMenu actions
            if (gameState == GamePlayState.PauseGame)
            {
                // Any running controller vibration is stopped while the game is paused.
                MakeTheZeroVibration();
                input.Update();
                ProcessPauseMenuInput();
            }

            //Checking and adding the background music at the beginning
            if (gameState == GamePlayState.MainGame & MediaPlayer.GameHasControl && gameHasControl == false)
            {
                // MediaPlayer.GameHasControl is false while the user plays their own music. In
                // that case the song is not started, and the check repeats each frame until the
                // game gets control. After that, gameHasControl keeps the song from starting
                // twice.
                MediaPlayer.Play(Engine.GameSound.BackGroundSong);
                gameHasControl = true;
            }

            if (gameState == GamePlayState.MainGame)
            {
                UpdatePerGameSubStates(gameTime);
            }

            // Inherited from XNA
            base.Update(gameTime);
        }

        /// <summary>
        /// Runs only in the MainGame state. Sub-state changes made here, or by the checks it calls,
        /// take effect on the next frame's switch.
        /// </summary>
        void UpdatePerGameSubStates(GameTime localGTime)
        {
            switch (gameSubState)
            {
                case GameMainGameSubState.LevelStart:
                    {
                        // The level-start phase lasts until the counter, given 3f, reports true.
                        // No gameplay runs during it.
                        if (levelStartCT.CheckTimeCounter(3f))
                        {
                            gameSubState = GameMainGameSubState.InGame;
                        }
                        break;
                    }
                case GameMainGameSubState.InGame:
                    {
                        // Chosen once per guard reset: index 4 when the tutorial is done,
                        // otherwise 0.
                        if (!SceneEnv.SettingCurrentScriptSceneIndex)
                        {
                            if (SceneEnv.LevelTutorialDone)
                            {
                                SceneEnv.currentScriptSceneTexIndex = 4;
                            }
                            else
                            {
                                SceneEnv.currentScriptSceneTexIndex = 0;
                            }
                            SceneEnv.SettingCurrentScriptSceneIndex = true;
                        }

                        // Until the script scene is done, only tutorial input is processed and the
                        // world is not updated.
                        if (SceneEnv.LevelScriptSceneDone)
                        {
                            fps.Update();

                            // Input is refreshed first, because the button, pause and camera
                            // checks below read it.
                            input.Update();

                            CheckControllerConnected();

                            //Get the current process in game state...
                            CheckBigButtonPressed();

                            //Check For the Game Pause...
                            InGameCheckForPause();

                            //Resume the paused music after the custom sound file had been played!!!
                            InGameResumeMusicAfterCustomSound();


                            //Check The Player Health and Civilians when dying
                            CheckPlayerHealthAndCivilians();

                            //Check the level ended criteria and set the corresponding values
                            CheckLevelEndedOrNot();

                            // Without an attached editor, Back on controller one or Escape exits
                            // the game, and camera input sets the view matrix.
                            if (!sceneInterface.Editor.EditorAttached)
                            {
                                // Allow the game to exit...
                                if ((GamePad.GetState(PlayerIndex.One).Buttons.Back == ButtonState.Pressed) || (Keyboard.GetState().IsKeyDown(Keys.Escape)))
                                    this.Exit();

                                // Get the input from mouse, keyboard, XBox 360 GamePad (artinput) and allow you to move the camera
                                Camera.view = ProcessCameraInput();

                            }

                            // Position the camera based on the user input.
                            Camera.projection = Matrix.CreatePerspectiveFieldOfView(
                                                        MathHelper.ToRadians(70),
                                                        GraphicsDevice.Viewport.AspectRatio,
                                                        0.1f, environment.VisibleDistance);

                            // The scene is updated after the view and projection are set. The
                            // projection uses a 70° field of view, a 0.1 near plane and a far
                            // plane at the environment's visible distance.
                            sceneInterface.Update(localGTime);

                            //Firing part
                            //Fire calling and Moving Bullet File calling!!!
                            Fire();
                            // Fire runs first, so bullets created this frame are moved in the same
                            // frame.
                            MoveBullet();

                            //Updating Scene Records When Moving
                            SceneEnv.Update();


                            //Updating Animation Calls
                            UpdateAvatarAnimationsPerType();
                            // The clip is chosen before UpdateAvatar advances it. A clip that
                            // finishes here is replaced by gun idle until the next frame's choice.
                            UpdateAvatar(localGTime);



                            //Update Vibartion for impulse and bat swing conditions
                            //Vibration Control Playing
                            UpdateTheVibration();


                            //up down power bar: the bat's power rises to 100 and falls back to 0
                            if (powerValueCT.CheckTimeCounter(0.05f))
                            {
                                // Each tick moves the value 5 in the current direction and flips
                                // direction at 100 or 0. From 0 it rises 5, 10, … 100, then falls
                                // 95 … 0. A value that is not a multiple of 5 overshoots, for
                                // example 98 becomes 103 before flipping.
                                SceneEnv.PowerValue += IsPowerReachedHighValue ? -5f : 5f;
                                if (SceneEnv.PowerValue >= 100f || SceneEnv.PowerValue <= 0f)
                                    IsPowerReachedHighValue = !IsPowerReachedHighValue;
                            }

                            //Update Hero Movement with Controls from XBOX Controller!!!

                            if (!SceneEnv.IsAvatarOnLadder)
                            {
                                // Movement input is skipped while on a ladder.
                                UpdateHeroMovement();
                            }


                            //Civilians Update
                            for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
                            {
                                SceneEnv.lstCivilians[i].Update();
                            }
                            //Zombie Update
                            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
                            {
                                // spawn: a zombie that is gone comes back while the level still wants more
                                if (SceneEnv.lstZombies[i].state == ZombieState.None) SceneEnv.lstZombies[i].ReGenerateThisZombie();
                                // LevelStartParametersSet puts every zombie in state None, so the
                                // first frame of play regenerates all of them here.
                                SceneEnv.lstZombies[i].Update();
                            }

                            // Particles update after the zombies, which may have enabled effects
                            // this frame.
                            ParticleSystemUpdate();
                        }
                        else
                        {
                            // Before the script scene is done, only tutorial input is handled.
                            input.Update();
                            ProcessTutorialInput();
                        }
                        break;
                    }
                case GameMainGameSubState.LevelEnded:
                    {
                        // Vibration is stopped on entry, and input is read for the end-of-level
                        // choices.
                        MakeTheZeroVibration();
                        //Update Local Input
                        input.Update();
                        // After game over, A resets to the main menu's first screen and item and
                        // leaves the sub-state at LevelStart for the next game. Otherwise A sets
                        // up the next level and re-enters LevelStart.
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
                                //Set all Parameters for new level..
                                LevelChangeParametersSet();
                                // The start counter's timeFlagStart is reset before LevelStart is
                                // entered again.
                                levelStartCT.timeFlagStart = false;
                                gameSubState = GameMainGameSubState.LevelStart;
                            }
                        }

                        if(input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
                        {
                            // Opens the shop with its first item selected, which requires the
                            // shopping list to hold at least one item.
                            SceneEnv.lstShoppingItems[0].IsSelected = true;
                            gameSubState = GameMainGameSubState.Shop;
                        }
                        break;
                    }
                case GameMainGameSubState.Shop:
                    {
                        MakeTheZeroVibration();
                        //Update Local Input
                        input.Update();
                        // Shopping handles all input while in the shop.
                        Shopping();
                        break;
                    }
            }
        }

        /// <summary>
        /// Runs every in-game frame. Any one frame with a dead civilian ends the level, and each
        /// dead civilian found in that frame adds one to NoOfCiviliansDied.
        /// </summary>
        void CheckPlayerHealthAndCivilians()
        {
            if(SceneEnv.PlayerHealth <= 0)
            {
                SceneEnv.IsGameOver = true;
                SceneEnv.IsLevelForcedToEnd = true;
                // If a civilian is also dead in this frame, the civilian message below replaces
                // this one.
                SceneEnv.LevelForceEndingString = "You Died!";
                gameSubState = GameMainGameSubState.LevelEnded;
            }
            for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
            {
                if (SceneEnv.lstCivilians[i].Health <= 0)
                {
                    SceneEnv.IsLevelForcedToEnd = true;
                    SceneEnv.NoOfCiviliansDied++;
                    // The running total picks the message: 1 gives "Lost One Civilian", 2 gives
                    // "Lost One More Civilian", and at 3 the game is over. LevelStartParametersSet
                    // does not touch this total.
                    if (SceneEnv.NoOfCiviliansDied > 1)
                    {
                        SceneEnv.LevelForceEndingString = "Lost One More Civilian";
                    }
                    else
                    {
                        SceneEnv.LevelForceEndingString = "Lost One Civilian";
                    }
                    if (SceneEnv.NoOfCiviliansDied >= 3)
                    {
                        SceneEnv.IsGameOver = true;
                    }
                    gameSubState = GameMainGameSubState.LevelEnded;
                }
            }
        }

        void CheckLevelEndedOrNot()
        {
            // Uses >= so an overshoot still ends the level. A target of 0 ends the level on the
            // first in-game frame.
            if(SceneEnv.NoofZombiesShot >= SceneEnv.totalZombiesToBeShot)
            {
                gameSubState = GameMainGameSubState.LevelEnded;
            }
        }

        /// <summary>
        /// Resets the level number, player health, zombies, traps and civilians to their starting
        /// values.
        /// </summary>
        void LevelStartParametersSet()
        {
            SceneEnv.currentLevel = 0;
            SceneEnv.PlayerHealth = 100;

            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
            {
                // Each zombie is reset, hidden and set to None. The in-game zombie loop
                // regenerates zombies in state None.
                SceneEnv.lstZombies[i].ResetAllZombieParameters();
                SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombies[i].state = ZombieState.None;
            }
            for (int i = 0; i < SceneEnv.lstZombieTraps.Count; i++)
            {
                SceneEnv.lstZombieTraps[i].zTrap.body.Visibility = ObjectVisibility.None;
                // UpdateWorld is called after hiding each trap's body.
                SceneEnv.lstZombieTraps[i].zTrap.UpdateWorld();
            }
            for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
            {
                SceneEnv.lstCivilians[i].Health = 100;
                SceneEnv.lstCivilians[i].HelpCryCounter = 0;
                // previousHealth is set to the same 100 as Health, so both values start equal.
                SceneEnv.lstCivilians[i].previousHealth = 100;
            }
        }
    }
}
