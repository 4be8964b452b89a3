/*
 * Reads one gamepad each frame and turns it into hero actions: weapon swap, walking or pole
 * climbing, inventory and crosshair control, turning, camera or aim pitch, attacks, trap and
 * dialogue flags. It also builds the camera view matrix, composes avatar bone matrices, draws
 * particle systems, fades controller vibration and projects world points to screen pixels. Almost
 * all state is shared through the static-like Engine and SceneEnv objects and through fields of
 * this partial class. UpdateHeroMovement replaces Engine.gamePadDevice on each call, and
 * BlastExplosion, UpdateTheVibration and MakeTheZeroVibration read that object. The camera methods
 * read the playerPosition and playerRotation values that the movement code writes.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;

using QualeNix;

namespace Zombominous
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Helper drawing method.
        /// Draws number of frames per second onto the screen.
        /// </summary>
        private void DrawFrameRateCounter()
        {
            // fpsValue is rebuilt from fps.frameRate on every call, so it only ever holds the
            // latest reading. It is drawn at the fixed pixel (950, 400), which means
            // globalSpriteBatch must already be inside Begin/End.
            fpsValue = string.Format("fps: {0}", fps.frameRate);
            globalSpriteBatch.DrawString(menuFont, fpsValue, new Vector2(950, 400), Color.White);
        }



        /// <summary>
        /// Each bone's world matrix is its animation pose times its bind pose times its parent's
        /// world matrix. Bone i reads the parent entry from boneToUpdate, which was written earlier
        /// in this same loop only when the parent index is lower than i; otherwise the value left
        /// from the previous call is used. Exactly 71 bones are processed, so all three lists need
        /// at least 71 entries.
        /// </summary>
        public static void BonesToWorldSpace(AvatarRenderer renderer,IList<Matrix> animationPose,List<Matrix> boneToUpdate)
        {
            IList<Matrix> bindPose = renderer.BindPose;
            IList<int> parentBones = renderer.ParentBones;
            for (int i = 0; i < 71; i++)
            {
                

                // A parent index of -1 marks a root bone, and root bones hang off the avatar's
                // world matrix.
                Matrix parentTransform = (parentBones[i] == -1) ? renderer.World : boneToUpdate[parentBones[i]];
                // XNA multiplies row vectors, so the left-to-right order applies the animation
                // pose first, then the bind pose, then the parent transform.
                boneToUpdate[i] = animationPose[i] * bindPose[i] * parentTransform;
            }
        }






        /// <summary>
        /// Debug overlay that writes the player position, the arrow-to-avatar collision flag and
        /// two test vectors at fixed screen coordinates.
        /// </summary>
        private void DrawTestVariables()
        {
            globalSpriteBatch.DrawString(menuFont, Engine.playerPosition.ToString(), new Vector2(200, 180), Color.White);

            globalSpriteBatch.DrawString(menuFont, SceneEnv.IsArrowCollidedWithAvatar.ToString(), new Vector2(200, 300), Color.White);

            globalSpriteBatch.DrawString(menuFont, SceneEnv.vec1Test.ToString(), new Vector2(200, 340), Color.White);
            globalSpriteBatch.DrawString(menuFont, SceneEnv.Vec2Test.ToString(), new Vector2(200, 380), Color.White);

        }

        /// <summary>
        /// Loads remaining game assets.
        /// </summary>
        private void InitializeAssets()
        {
            // The flag makes the SceneEnv positioning sequence run only once, however many times
            // this is called. The flag is set only after all seven calls have returned.
            if (!IsGameAssetsLoadingDone)
            {

                SceneEnv.PositionAssets();
                SceneEnv.PositionBuildingsOutside();
                SceneEnv.PositionCivilianPerLevel();
                SceneEnv.PositionPahCivilianPerLevel();
                SceneEnv.PositionRoads();
                SceneEnv.PositionLights();
                SceneEnv.PositionAvatar();

            
                IsGameAssetsLoadingDone = true;
            }

            // This branch does no loading work; it only marks level assets as done on the first
            // call.
            if (!IsLevelAssetsLoadingDone)
            {
                IsLevelAssetsLoadingDone = true;
            }
        }

        /// <summary>
        /// The explosion system is drawn without matrices being set here. The other three systems
        /// get an identity world plus the current Camera view and projection, so the camera must be
        /// updated before this runs.
        /// </summary>
        private void DrawParticleSystems()
        {
            SceneEnv.mcExplosionParticleSystem.Draw();

            SceneEnv.FlashParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.FlashParticleSystem.Draw();

            SceneEnv.BloodGunFireParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.BloodGunFireParticleSystem.Draw();

            SceneEnv.DebrisParticleSystem.SetWorldViewProjectionMatrices(Matrix.Identity, Camera.view, Camera.projection);
            SceneEnv.DebrisParticleSystem.Draw();
        }

        /// <summary>
        /// Runs when B is released, not when it is pressed, according to the device created in
        /// UpdateHeroMovement. It places a red explosion at (0, 5, 0) that repeats every 1.0
        /// interval.
        /// </summary>
        private void BlastExplosion()
        {
            if (Engine.gamePadDevice.WasButtonReleased(Buttons.B))
            {
                SceneEnv.mcExplosionParticleSystem.World = Matrix.CreateTranslation(new Vector3(0, 5, 0));
                SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Red;
                SceneEnv.mcExplosionParticleSystem.SetupToAutoExplodeEveryInterval(1.0f);
            }
        }

        /// <summary>
        /// Returns a view matrix and also writes Camera.viewPosition. In third person, the eye is
        /// thirdPersonReference rotated by the player's rotation minus rotationOffset and added to
        /// the player position, and it looks at the player. In first person, the eye sits 2.5 units
        /// above the player and looks one unit along rotated +Z. For example, if the rotation
        /// matrix is identity and the player is at (10, 0, 0), the first-person eye is (10, 2.5, 0)
        /// and it looks at (10, 2.5, 1).
        /// </summary>
        public Matrix ProcessCameraInput()
        {
            if (!Engine.fpsCamOn)
            {
                rotationMatrix = MathUtil.Vector3ToMatrix(Engine.playerRotation - rotationOffset);
                transformedReference = Vector3.Transform(Engine.thirdPersonReference, rotationMatrix);
                Camera.viewPosition = transformedReference + Engine.playerPosition;
                return Matrix.CreateLookAt(Camera.viewPosition, Engine.playerPosition, Vector3.Up);
            }else
            {
                rotationMatrix = MathUtil.Vector3ToMatrix(Engine.playerRotation - rotationOffset);
                headOffset = Vector3.Transform(Engine.avatarHeadOffset, rotationMatrix);
                Camera.viewPosition = Engine.playerPosition + new Vector3(0, 2.5f, 0);
                transformedReference = Vector3.Transform(new Vector3(0, 0, 1), rotationMatrix);

                Camera.viewLookAt = Camera.viewPosition + transformedReference;
                return Matrix.CreateLookAt(Camera.viewPosition, Camera.viewLookAt, Vector3.Up);
            }

            
        }

        /// <summary>
        /// Camera state changes only while the game window is active. The return value always comes
        /// from GetViewMatrix, whether or not the state was updated.
        /// </summary>
        public Matrix ProcessCameraInputBackup(GameTime gameTime)
        {


            if (IsActive)
            {



                // The rotated CamLookOffset becomes the third-person eye offset; first person
                // ignores it.
                Rotation = MathUtil.Vector3ToMatrix(Engine.playerRotation - rotationOffset);
                translation = Vector3.Transform(Camera.CamLookOffset, Rotation);


                if (Engine.fpsCamOn)
                {
                    // The base eye height is 2 above the player in first person and 0.5 otherwise.
                    camPos = Engine.playerPosition + new Vector3(0, 2f, 0);
                }
                else
                {
                    camPos = Engine.playerPosition + new Vector3(0, 0.5f, 0);
                }



                if (!Engine.fpsCamOn)
                {
                    Camera.viewPosition = camPos + translation;
                }
                else {
                    Camera.viewPosition = camPos;
                }


                // The camera's Y rotation gets a fixed extra 0.1 on top of the offset-corrected
                // player rotation.
                Camera.viewRotation = Engine.playerRotation - rotationOffset + new Vector3(0, 0.1f, 0);

            }

            return GetViewMatrix();
        }

        /// <summary>
        /// The sections run in a fixed order: weapon swap, movement or inventory navigation,
        /// rotation and aim, firing, trap flags, inventory toggle, then dialogue. The inventory
        /// toggle comes after the movement and rotation sections, so a toggle on this call only
        /// changes their behaviour from the next call onward.
        /// </summary>
        public void UpdateHeroMovement()
        {


            // A new GamepadDevice is built on every call, and every device read in this method and
            // in the vibration and explosion helpers goes through it.
            Engine.gamePadState = GamePad.GetState(gamePlayerIndex);
            Engine.gamePadDevice = new GamepadDevice(gamePlayerIndex);


            //Update Hero Actions

            if (input.IsNewButtonPress(Buttons.DPadRight, gamePlayerIndex, out playerIndex))
            {
                // Equipping the gun requires lstShoppingItems[0].IsBought, so the list must have
                // at least one entry; unequipping is always allowed. The sound plays only when the
                // flag actually changes.
                if (!SceneEnv.IsAvatarGotGun)
                {
                    if (SceneEnv.lstShoppingItems[0].IsBought)
                    {
                        SceneEnv.IsAvatarGotGun = true;

                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }

                }
                else
                {
                    SceneEnv.IsAvatarGotGun = false;
                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();
                }


            }

            // DPadLeft has exactly the same toggle as DPadRight.
            if (input.IsNewButtonPress(Buttons.DPadLeft, gamePlayerIndex, out playerIndex))
            {
                if (!SceneEnv.IsAvatarGotGun)
                {
                    if (SceneEnv.lstShoppingItems[0].IsBought)
                    {
                        SceneEnv.IsAvatarGotGun = true;

                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    SceneEnv.IsAvatarGotGun = false;
                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();

                }
                 
            }



            //Update Hero Movement

            if (!SceneEnv.IsInventoryTexOn)
            {
                // Walking is only processed off the pole. It is also skipped entirely while on a
                // ladder, jumping or falling.
                if (!SceneEnv.IsAvatarOnPole)
                {
                    if(!SceneEnv.IsAvatarOnLadder && !SceneEnv.IsAvatarJumping && !SceneEnv.IsAvatarFallingFromTop)
                    {
                        // IsAvatarMoving is cleared every frame, so it reflects only this frame's
                        // stick. Because of that reset, the inner check is always true and delta
                        // is set to 0.25 on every moving frame.
                        SceneEnv.IsAvatarMoving = false;

                        if (Engine.gamePadDevice.LeftStickPosition.X != 0 || Engine.gamePadDevice.LeftStickPosition.Y != 0)
                        {


                            if (!SceneEnv.IsAvatarMoving)
                            {
                                delta = 0.25f;
                                SceneEnv.IsAvatarMoving = true;
                            }

                            // Example: a stick at (1, 0.5) gives tempX 0.25 and tempZ 0.125, which
                            // becomes the local step (0.25, 0, -0.125). Z is negated so that
                            // pushing up moves along -Z before the step is rotated by the hero's
                            // yaw.
                            tempX = Engine.gamePadDevice.LeftStickPosition.X * delta;
                            tempZ = Engine.gamePadDevice.LeftStickPosition.Y * delta;


                            tempPosition = new Vector3(tempX, 0, -tempZ);
                            tempPosition = Vector3.Transform(tempPosition, Matrix.CreateRotationY(Engine.playerRotation.Y));


                            // Collision checks apply only after the level script scene has
                            // finished; before that, the step is added without any test.
                            if (SceneEnv.LevelScriptSceneDone)
                            {
                                CheckCollisionForHero(tempPosition);
                            }
                            else
                            {
                                Engine.playerPosition += tempPosition;
                            }


                         
                        }
                    }
                    
                }
                else
                {
                    //Clambering

                    if (Engine.gamePadDevice.LeftStickPosition.X != 0 || Engine.gamePadDevice.LeftStickPosition.Y != 0)
                    {
                        // The climb speed is the sum of both stick axes, so X 0.5 with Y 1 climbs
                        // 1.5 per frame, and opposite diagonals can cancel out.
                        // IsAvatarOnPoleClimbing is set here but never cleared in this method.
                        SceneEnv.IsAvatarOnPoleClimbing = true;
                        delta = 1.0f * Engine.gamePadDevice.LeftStickPosition.X + 1.0f * Engine.gamePadDevice.LeftStickPosition.Y;
                        tempPosition = new Vector3(0, delta, 0);

                        // A step that would pass height 225 is dropped whole, so the hero can stop
                        // just short of 225. There is no lower limit on descending.
                        if ((Engine.playerPosition + tempPosition).Y <= 225)
                        {
                            Engine.playerPosition += tempPosition;
                        }
                    }
                }
            }
            else
            {
                //Inventory On

                if (input.IsInventRight(gamePlayerIndex))
                {
                    // The inventory index cycles through 0 to 3, wrapping from 3 back to 0.
                    if (SceneEnv.InventorIndexNo < 3)
                    {
                        SceneEnv.InventorIndexNo++;
                    }
                    else
                    {
                        SceneEnv.InventorIndexNo = 0;
                    }
                }

                // Moving left from 0 wraps to 3.
                if (input.IsInventLeft(gamePlayerIndex))
                {
                    if (SceneEnv.InventorIndexNo > 0)
                    {
                        SceneEnv.InventorIndexNo--;
                    }
                    else
                    {
                        SceneEnv.InventorIndexNo = 3;
                    }

                }



                // The crosshair moves up to 6 pixels per frame. The int cast truncates, so an axis
                // deflection below about 0.17 moves nothing on that axis. Screen Y grows downward,
                // so Y is subtracted. The rectangle is not kept inside the screen.
                if (Engine.gamePadDevice.RightStickPosition.X != 0 || Engine.gamePadDevice.RightStickPosition.Y != 0)
                {

                    //Move Crosshair
                    deltaArrow1 = 6f * Engine.gamePadDevice.RightStickPosition.X;
                    deltaArrow2 = 6f * Engine.gamePadDevice.RightStickPosition.Y;


                    SceneEnv.arrowRect.X += (int)deltaArrow1;
                    SceneEnv.arrowRect.Y -= (int)deltaArrow2;
                }

            }

            

            //Update Rotation //Right thumbstick

            if (!SceneEnv.IsInventoryTexOn)
            {
                // The yaw step is |X| times turnSpeed, scaled by 0.75 below 0.6 and by 1.5 above
                // it. At exactly 0.6 neither branch matches and the hero does not turn. Example: X
                // = 0.8 gives 0.8 × turnSpeed × 1.5 = 1.2 × turnSpeed per frame.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    rotationSpeed =
                    Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;

                    if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)))
                    {
                        Engine.playerRotation.Y += rotationSpeed * 0.75f;

                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0.6f)
                    {
                        Engine.playerRotation.Y += rotationSpeed * 1.5f;
                    }
                }

                // Mirrors the right-turn rule with the opposite sign.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    rotationSpeed =
                    Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;

                    if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)))
                    {
                        Engine.playerRotation.Y -= rotationSpeed * 0.75f;
                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0.6f)
                    {
                        Engine.playerRotation.Y -= rotationSpeed * 1.5f;
                    }
                }

                //Update Camera Up and Down

                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
                {
                    // In third person the camera pitch moves a fixed 0.005 per frame, whatever the
                    // stick magnitude, and stays within [-0.3, 0.1]. In first person the aim step
                    // is 0.01 × |Y| below 0.6 and 0.02 × |Y| from 0.6 up, so full deflection moves
                    // 0.02 per frame.
                    if (!Engine.InvertY)
                    {
                        if (!Engine.fpsCamOn)
                        {
                            Engine.playerRotation.X -= 0.005f;
                            Engine.playerRotation.X = MathHelper.Clamp(Engine.playerRotation.X, -0.3f, 0.1f);
                        }
                        else
                        {
                            //Aimer Temp

                            if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)))
                            {
                                upDownValue = 0.01f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);

                            }
                            else
                            {
                                upDownValue = 0.02f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);
                            }

                            //Aimer updates
                            Engine.aimRotation.X += upDownValue;
                            gunRotationNoZoom.Y += upDownValue;
                            aimRotationNoZoom.X += upDownValue;

                            // All three aim values are kept within ±0.4 so that they stay in step.
                            Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                            aimRotationNoZoom.X = MathHelper.Clamp(aimRotationNoZoom.X, -0.4f, 0.4f);
                            gunRotationNoZoom.Y = MathHelper.Clamp(gunRotationNoZoom.Y, -0.4f, 0.4f);


                        }

                    }
                    else
                    {

                        // With inverted Y, both the third-person pitch and the aim step reverse
                        // sign.
                        if (!Engine.fpsCamOn)
                        {
                            Engine.playerRotation.X += 0.005f;
                            Engine.playerRotation.X = MathHelper.Clamp(Engine.playerRotation.X, -0.3f, 0.1f);
                        }
                        else
                        {
                            //Aimer Temp

                            if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)))
                            {
                                upDownValue = 0.01f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);

                            }
                            else
                            {
                                upDownValue = 0.02f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);
                            }

                            //Aimer update
                            Engine.aimRotation.X -= upDownValue;
                            gunRotationNoZoom.Y -= upDownValue;
                            aimRotationNoZoom.X -= upDownValue;

                            Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                            aimRotationNoZoom.X = MathHelper.Clamp(aimRotationNoZoom.X, -0.4f, 0.4f);
                            gunRotationNoZoom.Y = MathHelper.Clamp(gunRotationNoZoom.Y, -0.4f, 0.4f);
                        }
                    }

                }


                // Stick down mirrors stick up in every mode, including the inverted one.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
                {
                    if (!Engine.InvertY)
                    {
                        if (!Engine.fpsCamOn)
                        {
                            Engine.playerRotation.X += 0.005f;
                            Engine.playerRotation.X = MathHelper.Clamp(Engine.playerRotation.X, -0.3f, 0.1f);
                        }
                        else
                        {
                            //Aimer Temp

                            if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)))
                            {
                                upDownValue = 0.01f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);

                            }
                            else
                            {
                                upDownValue = 0.02f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);
                            }

                            //Aimer update
                            Engine.aimRotation.X -= upDownValue;
                            gunRotationNoZoom.Y -= upDownValue;
                            aimRotationNoZoom.X -= upDownValue;


                            Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                            aimRotationNoZoom.X = MathHelper.Clamp(aimRotationNoZoom.X, -0.4f, 0.4f);
                            gunRotationNoZoom.Y = MathHelper.Clamp(gunRotationNoZoom.Y, -0.4f, 0.4f);


                        }


                    }else
                    {
                        if (!Engine.fpsCamOn)
                        {
                            Engine.playerRotation.X -= 0.005f;
                            Engine.playerRotation.X = MathHelper.Clamp(Engine.playerRotation.X, -0.3f, 0.1f);
                        }
                        else
                        {
                            //Aimer Temp

                            if ((Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0f && (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)))
                            {
                                upDownValue = 0.01f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);

                            }
                            else
                            {
                                upDownValue = 0.02f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y);
                            }

                            //Aimer update
                            Engine.aimRotation.X += upDownValue;
                            gunRotationNoZoom.Y += upDownValue;
                            aimRotationNoZoom.X += upDownValue;

                            Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                            aimRotationNoZoom.X = MathHelper.Clamp(aimRotationNoZoom.X, -0.4f, 0.4f);
                            gunRotationNoZoom.Y = MathHelper.Clamp(gunRotationNoZoom.Y, -0.4f, 0.4f);
                        }

                        
                    }
                }

                // Angles are wrapped every frame. Off the pole the pitch is kept and roll is
                // forced to 0; on the pole the pitch is also zeroed.
                if (!SceneEnv.IsAvatarOnPole)
                {
                    Engine.playerRotation = new Vector3(Util.WrapAngle(Engine.playerRotation.X), Util.WrapAngle(Engine.playerRotation.Y), Util.WrapAngle(0));
                }
                else
                {
                    Engine.playerRotation = new Vector3(0, Util.WrapAngle(Engine.playerRotation.Y), 0);
                }

                //Update Aimer

    
                
                SceneEnv.AimForFPS.position = Engine.playerPosition + Engine.avatarHeadOffset;
                // The aim object sits at the head offset above the player, takes its pitch from
                // aimRotationNoZoom and its yaw from the player, and UpdateWorld has to run after
                // these are set.
                SceneEnv.AimForFPS.rotation = new Vector3(aimRotationNoZoom.X, Engine.playerRotation.Y, 0);
                
                SceneEnv.AimForFPS.UpdateWorld();
                
                
              

                if (!Engine.fpsCamOn)
                {
                    // In third person the stored rotation is the player rotation. In first person,
                    // the aim pitch replaces the player pitch.
                    Engine.storedPlayerRotation = Engine.playerRotation;
                }else
                {
                    Engine.storedPlayerRotation = new Vector3(Util.WrapAngle(Engine.aimRotation.X), Util.WrapAngle(Engine.playerRotation.Y), 0);
                }
            }



            //Fire Bat Or Gun based on which the Avatar has

            if (input.IsNewButtonPress(Buttons.RightTrigger, gamePlayerIndex, out playerIndex))
            {


                // With the gun, only the fire flag is set here. With the bat, each swing plays a
                // sound and spends 2 power when at least 2 is left. A PowerValue of 50 or more
                // marks it as a power shot; both branches spend power the same way.
                if (SceneEnv.IsAvatarGotGun)
                {


                    SceneEnv.IsGunFired = true;



                }
                else
                {
                    SceneEnv.IsBatSwung = true;


                    Engine.GameSound.SoundName = "bat_swing_1";
                    Engine.GameSound.PlaySound();
                    

                    if (SceneEnv.PowerValue >= 50f)
                    {
                        if (SceneEnv.OverAllBatPower >= 2)
                        {
                            SceneEnv.OverAllBatPower -= 2;
                        }
                        SceneEnv.IsItAPowerShot = true;
                    }
                    else
                    {
                        if (SceneEnv.OverAllBatPower >= 2)
                        {
                            SceneEnv.OverAllBatPower -= 2;
                        }
                        SceneEnv.IsItAPowerShot = false;
                    }





                }


            }

            //Update Trap

            if (input.IsNewButtonPress(Buttons.RightShoulder, gamePlayerIndex, out playerIndex))
            {
                // These trap flags are only raised here and are not cleared in this method.
                SceneEnv.IsFreeUpZombies = true;
            }

            if (input.IsNewButtonPress(Buttons.LeftShoulder, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsToPlaceTheZombieTrap = true;
            }


            //Update Inventory
            if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
            {
                // X flips the inventory overlay on each new press.
                if (SceneEnv.IsInventoryTexOn)
                {
                    SceneEnv.IsInventoryTexOn = false;
                }
                else
                {
                    SceneEnv.IsInventoryTexOn = true;
                }
            }


            //Update Dialogue

            if (SceneEnv.IsDialogueTexOn)
            {
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    // The dialogue index advances up to 3, and the press after that ends the
                    // dialogue. Starting from 0, three presses reach 3 and a fourth closes it.
                    if (SceneEnv.dialoguesForLevel1Index < 3)
                    {
                        SceneEnv.dialoguesForLevel1Index++;
                    }
                    else
                    {
                        SceneEnv.IsDialoguesOver = true;
                        SceneEnv.IsDialogueTexOn = false;
                    }
                }
            }




        }

        /// <summary>
        /// Each call, while either motor value is above 0, sends both values and then lowers both
        /// by 0.01. A value therefore fades over roughly value / 0.01 calls. The last send is still
        /// a small positive value, so MakeTheZeroVibration is needed to stop the motors completely.
        /// </summary>
        public void UpdateTheVibration()
        {
            if (Engine.gamePadDevice != null)
            {

                if ((Engine.LeftMotorVal > 0f) || (Engine.RightMotorVal > 0f))
                {

                    Engine.gamePadDevice.SetVibration(gamePlayerIndex, Engine.LeftMotorVal, Engine.RightMotorVal);
                    Engine.LeftMotorVal -= 0.01f;
                    Engine.RightMotorVal -= 0.01f;


                }

            }
        }

        /// <summary>
        /// Sends zero to both motors without touching LeftMotorVal or RightMotorVal.
        /// </summary>
        public void MakeTheZeroVibration()
        {
            if (Engine.gamePadDevice != null)
            {
                Engine.gamePadDevice.SetVibration(gamePlayerIndex, 0, 0);
            }
        }




        




        /// <summary>
        /// Projects a world point with Camera.view × projection (no world matrix) and maps it onto
        /// a fixed 1280×720 screen. Points with clip Z of 0 or less return (0, 0), which looks the
        /// same as the top-left corner.
        /// </summary>
        public Vector2 Convert3DTo2D(Vector3 vector3D)
        {
            Vector2 vector2D = new Vector2();
            // A W of exactly 0 is replaced by a tiny value to avoid dividing by zero.
            Vector4 clipSpacePos = Vector4.Transform(vector3D, Camera.view * Camera.projection);
            if (clipSpacePos.Z > 0)
            {
                // Compute normalized (homogeneous) post-projection position        
                if (clipSpacePos.W == 0)
                    clipSpacePos.W = 0.000001f;
                Vector4 homogenPos = new Vector4(
                    clipSpacePos.X / clipSpacePos.W,
                    clipSpacePos.Y / clipSpacePos.W,
                    clipSpacePos.Z / clipSpacePos.W,
                    1 / clipSpacePos.W);
                // compute screen coordinates
                vector2D.X = (((homogenPos.X + 1) / 2) * 1280);
                // Screen Y is flipped because the projected Y axis points up. Example: a projected
                // point at (0, 0) maps to (640, 360), and (1, 1) maps to (1280, 0).
                vector2D.Y = ((1 - ((homogenPos.Y + 1) / 2)) * 720);
            }
            return vector2D;
        }


        /// <summary>
        /// Reads player one directly rather than gamePlayerIndex. A new LeftTrigger press places a
        /// repeating red explosion 0.5 above the player.
        /// </summary>
        public void TestVariousKeyBoardInputs()
        {
            if (input.IsNewButtonPress(Buttons.LeftTrigger, PlayerIndex.One, out playerIndex))
            {
                SceneEnv.mcExplosionParticleSystem.World = Matrix.CreateTranslation(Engine.playerPosition + new Vector3(0, 0.5f, 0));
                SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Red;
                SceneEnv.mcExplosionParticleSystem.SetupToAutoExplodeEveryInterval(1.0f);
            }
        }




    }
}
