/*
 * Resets state between levels, runs the shop screen's input and purchases with its sliding item
 * carousel, fires and moves pooled bullets, updates particles, picks the controlling gamepad, and
 * drives the Draw pipeline. Shopping reads new stick presses into the moveLeft/moveRight flags,
 * which MoveShoppingItemScreen then consumes over many calls before changing selectedIndex.
 * Pressing X leaves the shop through LevelChangeParametersSet and switches gameSubState to
 * LevelStart. Fire consumes SceneEnv.IsGunFired by activating inactive bullets from the pistol's
 * pool, and MoveBullet advances and retires them. Draw renders the 3D scene first and then a
 * single sprite batch overlay, both chosen by gameState and gameSubState, with nearly all shared
 * data held in SceneEnv.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;


using QualeNix;

namespace Zombominous
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        //level setting methods
        #region LevelSet and logic decision

        void LevelChangeParametersSet()
        {
            // Player health is reset to moveScale only when currentLevel is still 0, before the
            // increment below; later levels keep the current health, including any bought in the
            // shop.
            if (SceneEnv.currentLevel == 0)
            {
                SceneEnv.PlayerHealth = moveScale;
            }
            // Every pooled zombie is reset, hidden and set to ZombieState.None, so none carries
            // its state into the next level.
            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
            {
                SceneEnv.lstZombies[i].ResetAllZombieParameters();
                SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombies[i].state = ZombieState.None;
            }
            for (int j = 0; j < SceneEnv.lstZombieTraps.Count; j++)
            {
                // Traps are hidden, and UpdateWorld is called after each change to the trap body.
                SceneEnv.lstZombieTraps[j].zTrap.body.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombieTraps[j].zTrap.UpdateWorld();
            }
            for (int k = 0; k < SceneEnv.lstCivilians.Count; k++)
            {
                // previousHealth is set to the same value as Health, so both start the level
                // equal, and the help cry counter restarts at zero.
                SceneEnv.lstCivilians[k].Health = moveScale;
                SceneEnv.lstCivilians[k].HelpCryCounter = 0;
                SceneEnv.lstCivilians[k].previousHealth = moveScale;
            }
            // Per-level counters go back to zero, but the shot target only grows: if
            // totalZombiesToBeShot was 10, the next level needs 15.
            SceneEnv.currentLevel++;
            SceneEnv.totalZombiesGenerated = 0;
            SceneEnv.NoofZombiesShot = 0;
            SceneEnv.totalZombiesToBeShot += 5;
            // Clearing these flags makes the level assets load again and removes any forced ending
            // left over from the last level.
            IsLevelAssetsLoadingDone = false;
            SceneEnv.IsLevelForcedToEnd = false;
            SceneEnv.LevelForceEndingString = "";
        }

        void Shopping()
        {
            // A slide can start only when none is running. The flag stays set until
            // MoveShoppingItemScreen finishes the slide, so stick presses made during a slide are
            // ignored. A right push sets moveLeft because the items move left to bring in the next
            // screen.
            if (!moveLeft && !moveRight)
            {
                if (input.IsNewButtonPress(Buttons.LeftThumbstickRight, gamePlayerIndex, out playerIndex))
                {
                    // A slide to the right starts only if a later screen exists. With
                    // NoShoppingScreensPresent at 5 and selectedIndex at 4, nothing happens.
                    if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
                    {
                        moveLeft = true;
                    }
                }
                else if (input.IsNewButtonPress(Buttons.LeftThumbstickLeft, gamePlayerIndex, out playerIndex))
                {
                    // The same bound on the low side: at selectedIndex 0 a left push is ignored.
                    if (selectedIndex > 0)
                    {
                        moveRight = true;
                    }
                }
            }

            // This runs on every call, so a slide started earlier keeps moving even when no new
            // stick press comes in.
            MoveShoppingItemScreen();

            // selectedIndex changes only when a slide finishes, so pressing A during a slide buys
            // from the screen being moved away from.
            if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))//Buy.
            {
                // The currency is BloodSplatterCount. Prices are cast to int when they are
                // subtracted, and every refused purchase plays beep_sound_1.
                switch (selectedIndex)
                {
                    case 0://Buy If its new. else will buy ammo.
                        {
                            // Item 0 costs BasePrice once and is then marked IsBought. Every later
                            // press buys ammo at AmmoPrice instead.
                            if (!SceneEnv.lstShoppingItems[selectedIndex].IsBought)//Buy if its new.
                            {
                                if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].BasePrice)
                                {
                                    SceneEnv.lstShoppingItems[selectedIndex].IsBought = true;
                                    SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].BasePrice;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else//If Bought then Buy Ammo.
                            {
                                if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
                                {
                                    // For example, with 100 blood and an AmmoPrice of 30, one
                                    // press leaves 70 blood and adds 20 pistol bullets.
                                    SceneEnv.pistolGun.totalBullets += 20;
                                    SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            break;
                        }
                    case 1://Health
                        {
                            // Health is charged at AmmoPrice, not BasePrice, and only while health
                            // is below 100.
                            if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
                            {
                                if (SceneEnv.PlayerHealth < 100)
                                {
                                    // Health is not checked against the step, so 95 becomes 105
                                    // and is clamped to 100 below, while the full price is still
                                    // charged.
                                    SceneEnv.PlayerHealth += 10.0f;
                                    SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                                if (SceneEnv.PlayerHealth > 100)
                                {
                                    SceneEnv.PlayerHealth = 100;
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "beep_sound_1";
                                Engine.GameSound.PlaySound();
                            }
                            break;
                        }
                    case 2://Zombie Trap
                        {
                            if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
                            {
                                // Traps can be bought only while fewer than 9 are present, so shop
                                // purchases never raise the count above 9.
                                if (SceneEnv.NoOfZombieTrapsPresent < 9)
                                {
                                    SceneEnv.NoOfZombieTrapsPresent += 1;
                                    SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "beep_sound_1";
                                Engine.GameSound.PlaySound();
                            }
                            break;
                        }
                    case 3://Baseball Bat Power.
                        {
                            if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
                            {
                                if (SceneEnv.OverAllBatPower < 100)
                                {
                                    // Bat power rises by 20 and is clamped to 100: 90 becomes 110
                                    // and then 100, at full price.
                                    SceneEnv.OverAllBatPower += 20;
                                    SceneEnv.BloodSplatterCount -= (int)SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice;
                                    if (SceneEnv.OverAllBatPower > 100)
                                        SceneEnv.OverAllBatPower = 100;
                                }
                                else
                                {
                                    Engine.GameSound.SoundName = "beep_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "beep_sound_1";
                                Engine.GameSound.PlaySound();
                            }
                            break;
                        }
                    case 4://Extra Points.
                        {
                            if (SceneEnv.BloodSplatterCount >= SceneEnv.lstShoppingItems[selectedIndex].AmmoPrice)
                            {
                                
                            }
                            else
                            {
                                Engine.GameSound.SoundName = "beep_sound_1";
                                Engine.GameSound.PlaySound();
                            }
                            break;
                        }
                    // An index above 4 does nothing when A is pressed.
                    default:
                        {

                            break;
                        }
                }
            }
            if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))//leave the screen. continue game
            {
                // Leaving the shop starts the next level's setup. Clearing timeFlagStart resets
                // levelStartCT, the counter that DrawSpriteBatchPerSubState later checks with
                // CheckTimeCounter(7).
                LevelChangeParametersSet();
                levelStartCT.timeFlagStart = false;
                gameSubState = GameMainGameSubState.LevelStart;
            }
        }

        /// <summary>
        /// Each call moves every item by 20 pixels. offsetPosLeft counts 20, 40 and so on up to
        /// 1280, which gives 64 moving calls. On the 65th call it reaches 1300, no item moves, and
        /// the slide ends with a total shift of 1280.
        /// </summary>
        private void MoveShoppingItemScreen()
        {
            if (moveLeft)
            {
                // This index is valid only because Shopping sets moveLeft while selectedIndex is
                // below NoShoppingScreensPresent - 1. The target is marked selected on every call
                // of the slide, so both screens are highlighted until the slide ends.
                SceneEnv.lstShoppingItems[selectedIndex + 1].IsSelected = true;
                offsetPosLeft += 20;
                if (offsetPosLeft <= 1280)
                {
                    for (int i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
                    {
                        SceneEnv.lstShoppingItems[i].position.X -= 20;
                    }
                }
                else
                {
                    // The old screen loses its highlight only at the end, and the offset goes back
                    // to 0 for the next slide.
                    SceneEnv.lstShoppingItems[selectedIndex].IsSelected = false;
                    moveLeft = false;
                    offsetPosLeft = 0;
                    // The else branch keeps selectedIndex at the last screen if the index is ever
                    // already there.
                    if (selectedIndex < SceneEnv.NoShoppingScreensPresent - 1)
                    {
                        selectedIndex++;
                    }

                    else
                    {
                        selectedIndex = SceneEnv.NoShoppingScreensPresent - 1;
                    }
                    SceneEnv.lstShoppingItems[selectedIndex].IsSelected = true;
                }

            }

            if (moveRight)
            {
                // This mirrors the left slide, with selectedIndex - 1 kept valid by Shopping's
                // check for selectedIndex > 0.
                SceneEnv.lstShoppingItems[selectedIndex - 1].IsSelected = true;
                offsetPosRight += 20;
                if (offsetPosRight <= 1280)
                {
                    for (int i = 0; i < SceneEnv.lstShoppingItems.Count; i++)
                    {
                        SceneEnv.lstShoppingItems[i].position.X += 20;
                    }
                }
                else
                {
                    SceneEnv.lstShoppingItems[selectedIndex].IsSelected = false;
                    moveRight = false;
                    offsetPosRight = 0;
                    // The else branch keeps the index at 0, never below it.
                    if (selectedIndex > 0)
                    {
                        selectedIndex--;
                    }
                    else
                    {
                        selectedIndex = 0;
                    }
                    SceneEnv.lstShoppingItems[selectedIndex].IsSelected = true;
                }
            }
        }
        #endregion

        //logic methods
        #region logic methods

        private void PlayAnimation(AnimationType animation)
        {
            // The enum value is used directly as the index into animations, so the order of
            // AnimationType must match the order of the array. The chosen clip is rewound to its
            // start.
            this.currentBoneTransforms = animations[(int)animation].BoneTransforms;
            animations[(int)animation].CurrentPosition = TimeSpan.Zero;
            this.currentType = animation;
        }

        private void PlayGunIdle()
        {
            PlayAnimation(AnimationType.GunIdle);
        }

        private void Fire()//gun firing logic setting position and rotations etc.
        {
            // The loop walks the bullet pool and launches inactive bullets only while totalBullets
            // is above 0. When no bullets are left, nothing launches and IsGunFired stays set.
            if (SceneEnv.IsGunFired)
            {
                for (int i = 0; i < SceneEnv.pistolGun.lstBullets.Count; i++)
                {
                    if (SceneEnv.pistolGun.totalBullets > 0)
                    {
                        if (!SceneEnv.pistolGun.lstBullets[i].IsActive)
                        {
                            SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.Rendered;


                            currentPos = Engine.playerPosition;
                            currentRot = Engine.playerRotation;

                            // NoOfBulletsFired is a field, so it keeps its count across calls. If
                            // fewer than three inactive bullets are free, the shot continues on
                            // the next call until three have launched.
                            NoOfBulletsFired += 1;
                            // Without the first-person camera, only yaw is used, so the bullet
                            // flies level and starts from muzzle offset x -0.3. The first-person
                            // branch adds pitch from -aimRotation.X and uses x -0.75.
                            if (!Engine.fpsCamOn)
                            {
                                //bullet movement
                                currentRot = new Vector3(0, Engine.playerRotation.Y, 0);
                                // newBulletRot orients the visible bullet with pitch in both
                                // modes, even when its flight direction has none.
                                newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
                                bulletRot = MathUtil.Vector3ToMatrix(currentRot - rotationOffset);
                                localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);
                                localTransformedReference = Vector3.Transform(new Vector3(0, 0, 1), bulletRot);
                                localTransformedCurrentPos = Vector3.Transform(new Vector3(-0.3f, 0.5f, 2.5f), bulletRot);
                                currentPos += localTransformedCurrentPos;
                                heading = currentPos + localTransformedReference;
                                // heading minus currentPos is just the unit Z axis rotated by
                                // bulletRot, so the direction is the rotated forward vector,
                                // normalized.
                                SceneEnv.pistolGun.lstBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            }
                            else
                            {
                                //bullet movement
                                currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y, 0);
                                newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
                                bulletRot = MathUtil.Vector3ToMatrix(currentRot - rotationOffset);
                                localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);
                                localTransformedReference = Vector3.Transform(new Vector3(0, 0, 1), bulletRot);
                                localTransformedCurrentPos = Vector3.Transform(new Vector3(-0.75f, 0.5f, 2.5f), bulletRot);
                                currentPos += localTransformedCurrentPos;
                                heading = currentPos + localTransformedReference;
                                SceneEnv.pistolGun.lstBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            }
                            SceneEnv.pistolGun.lstBullets[i].bulletBody.position = currentPos;
                            SceneEnv.pistolGun.lstBullets[i].bulletBody.rotation = newBulletRot;
                            // startPos is the reference from which MoveBullet measures range.
                            SceneEnv.pistolGun.lstBullets[i].startPos = currentPos;
                            SceneEnv.pistolGun.lstBullets[i].bulletBody.scale = 4.0f;
                            SceneEnv.pistolGun.lstBullets[i].IsActive = true;

                            SceneEnv.pistolGun.lstBullets[i].bulletBody.UpdateWorld();

                            Engine.GameSound.SoundName = "machine_gun_sound_4";
                            Engine.GameSound.PlaySound();

                            //gunFire
                            SceneEnv.FlashParticleSystem.CameraPosition = Camera.viewPosition;
                            // One flash particle is emitted 2.5 units above the player and 0.3
                            // units along the rotated forward axis.
                            SceneEnv.FlashParticleSystem.Emitter.BurstParticles = 1;
                            SceneEnv.FlashParticleSystem.Emitter.PositionData.Position = Engine.playerPosition + new Vector3(0, 2.5f, 0) +
                                                                                            Vector3.Transform(new Vector3(0.0f, 0, 1), bulletRot) * 0.3f;
                        }
                        // The loop stops once a third bullet has launched in this shot (count
                        // above 2).
                        if (NoOfBulletsFired > 2)
                        {
                            break;
                          
                        }
                    }
                }
                // Only after three bullets is the fire request cleared and the count reset for the
                // next shot.
                if (NoOfBulletsFired > 2)
                {
                    SceneEnv.IsGunFired = false;
                    NoOfBulletsFired = 0;
                }

            }
        }

        private void MoveBullet()//bullet movement logic.
        {
            for (int i = 0; i < SceneEnv.pistolGun.lstBullets.Count; i++)
            {
                if (SceneEnv.pistolGun.lstBullets[i].IsActive)
                {
                    // Active bullets move 2.5 units per call along their ray, so the 120-unit
                    // range takes about 48 calls.
                    SceneEnv.pistolGun.lstBullets[i].bulletBody.position += SceneEnv.pistolGun.lstBullets[i].bulletRay.Direction * 2.5f;

                    dist = Vector3.Distance(SceneEnv.pistolGun.lstBullets[i].bulletBody.body.World.Translation, SceneEnv.pistolGun.lstBullets[i].startPos);


                    // A bullet that reaches the range is hidden and returned to the pool, where
                    // Fire can reuse it.
                    if (dist >= 120)
                    {
                        SceneEnv.pistolGun.lstBullets[i].IsActive = false;
                        SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                    }
                }
                // UpdateWorld runs for every bullet, active or not.
                SceneEnv.pistolGun.lstBullets[i].bulletBody.UpdateWorld();
            }
        }

        private void ParticleSystemUpdate()
        {
            // The explosion size shrinks by 5 per call and never goes below 1: 12 becomes 7, then
            // 2, then 1.
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize -= 5;
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize = SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize < 1 ? 1 : SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize;
            // The explosion is drawn at 0.15 scale at its current world translation, with the
            // camera's view and projection.
            SceneEnv.mcExplosionParticleSystem.SetWorldViewProjectionMatrices(Matrix.CreateScale(0.15f) * Matrix.CreateTranslation(SceneEnv.mcExplosionParticleSystem.World.Translation), Camera.view, Camera.projection);
            // Every particle system is advanced by the elapsed seconds of Engine.globalUpdateTime,
            // not by a time value passed in.
            SceneEnv.mcExplosionParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
            SceneEnv.FlashParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
            SceneEnv.BloodGunFireParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
            SceneEnv.DebrisParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
        }

        private void CheckForSignedInProfile()
        {
            // If no profile is signed in at the chosen controller index, the sign-in guide opens
            // with one pane and does not require an online profile.
            if (Gamer.SignedInGamers[gamePlayerIndex] == null)
            {
                Guide.ShowSignIn(1, false);
            }
        }

        private void SelectGamePadDevice()
        {
            // Nothing is selected once the device is locked. Within one call the loop does not
            // stop after a match, so if pads One and Three are both active in the same frame, pad
            // Three wins.
            if (!Engine.LockGamePaddevice)
            {
                for (int i = 0; i < 4; i++)
                {
                    gamePadState = GamePad.GetState((PlayerIndex)i);
                    // Guitar controllers are skipped, even when they are active.
                    if (IsControllerActive(gamePadState) && GamePad.GetCapabilities((PlayerIndex)i).GamePadType != GamePadType.Guitar &&
                        GamePad.GetCapabilities((PlayerIndex)i).GamePadType != GamePadType.AlternateGuitar)
                    {
                        switch (i)
                        {
                            case 0:
                                Engine.gamePadDevice = gamePadDevice1;
                                gamePlayerIndex = PlayerIndex.One;
                                break;
                            case 1:
                                Engine.gamePadDevice = gamePadDevice2;
                                gamePlayerIndex = PlayerIndex.Two;
                                break;
                            case 2:
                                Engine.gamePadDevice = gamePadDevice3;
                                gamePlayerIndex = PlayerIndex.Three;
                                break;
                            case 3:
                                Engine.gamePadDevice = gamePadDevice4;
                                gamePlayerIndex = PlayerIndex.Four;
                                break;
                        }
                        Engine.LockGamePaddevice = true;
                        // Selecting a pad marks the avatar as not loaded, so it can be loaded
                        // again for the new player.
                        IsAvatarLoaded = false;
                    }
                }
            }
        }

        private bool IsControllerActive(GamePadState gamePadState)
        {
            // A pad counts as active only when it is connected and at least one listed button,
            // d-pad direction, shoulder, stick click, stick deflection or trigger is in use.
            return (gamePadState.IsConnected && (gamePadState.Buttons.A == ButtonState.Pressed ||
                                                    gamePadState.Buttons.B == ButtonState.Pressed ||
                                                    gamePadState.Buttons.X == ButtonState.Pressed ||
                                                    gamePadState.Buttons.Y == ButtonState.Pressed ||
                                                    gamePadState.Buttons.Start == ButtonState.Pressed ||
                                                    gamePadState.Buttons.Back == ButtonState.Pressed ||
                                                    gamePadState.DPad.Down == ButtonState.Pressed ||
                                                    gamePadState.DPad.Up == ButtonState.Pressed ||
                                                    gamePadState.DPad.Left == ButtonState.Pressed ||
                                                    gamePadState.DPad.Right == ButtonState.Pressed ||
                                                    gamePadState.ThumbSticks.Left != Vector2.Zero ||
                                                    gamePadState.ThumbSticks.Right != Vector2.Zero ||
                                                    gamePadState.Triggers.Left > 0 ||
                                                    gamePadState.Triggers.Right > 0 ||
                                                    gamePadState.Buttons.RightShoulder == ButtonState.Pressed ||
                                                    gamePadState.Buttons.LeftShoulder == ButtonState.Pressed ||
                                                    gamePadState.Buttons.RightStick == ButtonState.Pressed ||
                                                    gamePadState.Buttons.LeftStick == ButtonState.Pressed));
        }

        #endregion logic methods

        #region Draw methods

        protected override void Draw(GameTime gameTime)
        {
            // Until the splash screen component finishes, only the base components are drawn.
            if (!SplashScreenGameComponent.DisplayComplete)
            {
                base.Draw(gameTime);
            }
            else
            {
                // The 3D scene is drawn before the sprite batch begins, so the HUD and screens are
                // drawn over it.
                if (gameState == GamePlayState.MainGame)
                {
                    DrawPerGameSubState();
                }

                if (globalSpriteBatch != null)
                {
                    // All sprite screens share one deferred, alpha-blended batch, which is ended
                    // before base.Draw so that components draw last.
                    globalSpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                    if (gameState == GamePlayState.Menu)
                    {
                        DrawMenuSystem();
                    }
                    else if (gameState == GamePlayState.PauseGame)
                    {
                        if (SceneEnv.IsControlScreenToBeDrawn)
                        {
                            DrawControlScreen();
                        }
                        else
                        {
                            DrawPauseScreen();
                        }
                    }
                    else
                    {
                        // Any state other than Menu and PauseGame, including MainGame, falls
                        // through to the per-substate sprite screens.
                        DrawSpriteBatchPerSubState();
                    }
                    globalSpriteBatch.End();
                }
                base.Draw(gameTime);
            }
        }

        private void DrawPerGameSubState()
        {
            switch (gameSubState)
            {
                case GameMainGameSubState.InGame://all in game related
                    {
                        // The 3D pass runs only after the level script scene is done. Before that,
                        // the sprite pass shows tutorial screens instead.
                        if (SceneEnv.LevelScriptSceneDone)
                        {
                            sceneState.BeginFrameRendering(Camera.view, Camera.projection, Engine.globalUpdateTime, environment, frameBuffers, true);
                            sceneInterface.BeginFrameRendering(sceneState);
                            sceneInterface.RenderManager.Render();

                            // The skybox is drawn with clockwise culling, and counter-clockwise
                            // culling is set back afterwards.
                            graphics.GraphicsDevice.RasterizerState = RasterizerState.CullClockwise;
                            skybox.Draw();
                            graphics.GraphicsDevice.RasterizerState = RasterizerState.CullCounterClockwise;

                            if (avatarRenderer != null)
                            {
                                // bonesWorldSpace is refreshed only when the avatar is ready.
                                // Otherwise DrawProp uses the bone matrices already stored.
                                if (avatarRenderer.State == AvatarRendererState.Ready)
                                    BonesToWorldSpace(avatarRenderer, currentBoneTransforms, bonesWorldSpace);
                            }
                            sceneInterface.EndFrameRendering();
                            sceneState.EndFrameRendering();

                            // Props are drawn after the frame has ended, attached to bone 49. In
                            // first-person mode the gun uses a no-zoom model with its own offset
                            // and rotation, while the bat is drawn the same way in both modes.
                            if (!Engine.fpsCamOn)
                            {
                                if (SceneEnv.IsAvatarGotGun)
                                {
                                    DrawProp(gunPistolModel, 49, Vector3.Zero, gunRotation);
                                }
                                else
                                {
                                    DrawProp(baseBallBatModel, 49, Vector3.Zero, gunRotation);
                                }
                            }
                            else
                            {
                                if (SceneEnv.IsAvatarGotGun)
                                {
                                    DrawProp(gunPistolModelNoZoom, 49, new Vector3(0.1f, 0, -0.15f), gunRotationNoZoom);
                                }
                                else
                                {
                                    DrawProp(baseBallBatModel, 49, Vector3.Zero, gunRotation);
                                }
                            }

                            DrawParticleSystems();
                        }
                    }
                    break;
                // These substates draw no 3D content, only their sprite screens.
                case GameMainGameSubState.LevelStart:
                    {
                    }
                    break;
                case GameMainGameSubState.LevelEnded:
                    {
                    }
                    break;
                case GameMainGameSubState.Shop:
                    {

                    }
                    break;
                default:
                    {
                    }
                    break;
            }
        }

        private void DrawSpriteBatchPerSubState()
        {
            switch (gameSubState)
            {
                case GameMainGameSubState.InGame:
                    #region InGame
                    if (SceneEnv.LevelScriptSceneDone)
                    {
                        // After the script scene, the loading screen stays up until levelStartCT
                        // reports 7 seconds. Only then are the HUD, frame rate and test values
                        // drawn.
                        if (!SceneEnv.GameStartSplashScreen)
                        {
                            DrawLoadingScreen();
                            if (levelStartCT.CheckTimeCounter(7))//7 seconds audio plays
                            {
                                SceneEnv.GameStartSplashScreen = true;
                            }

                        }
                        else
                        {
                            fps.Draw();
                            DrawFrameRateCounter();
                            DrawHudTextures();
                            DrawTestVariables();
                        }
                    }
                    else
                    {
                        DrawTutorialScreens();
                    }

                    #endregion
                    break;
                case GameMainGameSubState.LevelStart:
                    #region LevelStart
                    // LevelStartParametersSet is called on every draw while currentLevel is 0, not
                    // just once.
                    if (SceneEnv.currentLevel == 0)
                    {
                        LevelStartParametersSet();
                    }
                    DrawLoadingScreen();
                    #endregion
                    break;
                case GameMainGameSubState.LevelEnded:
                    #region LevelEnded
                    DrawLevelEndScreen();
                    #endregion
                    break;
                case GameMainGameSubState.Shop:
                    #region Shop
                    DrawShoppingScreens();
                    #endregion
                    break;
                default:
                    {

                    }
                    break;
            }
        }

        private Texture2D CreateRectangleTexture(Color color)
        {
            // Creates a 1x1 texture with a mip chain and fills it with a single pixel of the given
            // color, which callers can stretch into a rectangle.
            Texture2D rect = new Texture2D(graphics.GraphicsDevice, 1, 1, true, SurfaceFormat.Color);
            Color[] colorData = { new Color(color.R, color.G, color.B, color.A) };
            rect.SetData<Color>(colorData);

            return rect;
        }

        public void DrawProp(Model propModel, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            // Calculate relative transform matrix for current bone.
            Matrix offset = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) *
                            Matrix.CreateScale(0.8f) * Matrix.CreateTranslation(posOffset);

            // Render this prop.
            foreach (ModelMesh mesh in propModel.Meshes)
            {
                // Each effect is cast to BasicEffect, so a model with any other effect type throws
                // here.
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = offset * bonesWorldSpace[boneNumber];
                    effect.View = Camera.view;
                    effect.Projection = Camera.projection;
                    // Both positions are updated once per effect, so if a mesh has two or more
                    // effects they end up equal.
                    prevPropPosition = currentPropPosition;
                    currentPropPosition = effect.World.Translation;
                }

                mesh.Draw();
            }
        }
        public void DrawAimForFPS(Model propModel, int boneNumber, Vector3 posOffset, Vector3 rotation)
        {
            // Calculate relative transform matrix for current bone.
            Matrix offset = Matrix.CreateRotationY(rotation.Y) * Matrix.CreateRotationX(rotation.X) * Matrix.CreateRotationZ(rotation.Z) *
                            Matrix.CreateScale(2) * Matrix.CreateTranslation(posOffset);

            // Render this prop.
            foreach (ModelMesh mesh in propModel.Meshes)
            {
                foreach (BasicEffect effect in mesh.Effects)
                {
                    effect.World = offset * bonesWorldSpace[boneNumber];
                    effect.View = Camera.view;
                    effect.Projection = Camera.projection;
                    prevPropPosition = currentPropPosition;
                    currentPropPosition = effect.World.Translation;
                }

                mesh.Draw();
            }
        }

        private void DrawMenuSystem()
        {
            // Screens 0, 4 and 5 have their own drawers, and every other number uses the shared
            // menu screen drawer.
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

        #endregion Draw methods
    }
}
