/*
 * Reads one gamepad each frame and turns it into zoom, weapon swaps, circular movement, gun aiming
 * and fire flags, all written into shared state on Engine, SceneEnv and Camera.
 * UpdateHeroMovementTutMode is the per-frame entry. It refreshes the pad first because every later
 * branch reads Engine.gamePadDevice. Then it runs sections gated by the SceneEnv tutorial flags
 * and rebuilds the aim and gun transforms from the updated angles. UpdateTheVibration fades the
 * stored motor strengths, MakeTheZeroVibration silences the pad, Convert3DTo2D projects a world
 * point to 1280x720 screen pixels, and TestVariousKeyBoardInputs fires a test explosion.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Per-frame tutorial input handler. Zoom, weapon switching and the final aim/gun placement
        /// always run, while stick movement, gun rotation and trigger firing each wait on their own
        /// SceneEnv flag. Held buttons (IsButtonDown) act every frame, whereas IsNewButtonPress
        /// acts once per press.
        /// </summary>
        public void UpdateHeroMovementTutMode()
        {
            // Both the raw state and the device wrapper are rebuilt here before any reads, so
            // every branch below sees this frame's input.
            Engine.gamePadState = GamePad.GetState(gamePlayerIndex);
            Engine.gamePadDevice = new GamepadDevice(gamePlayerIndex);

            #region handling zoom

            // Without the swap, RightShoulder narrows the FOV toward Camera.HighestZoom and
            // LeftShoulder widens it back toward Camera.LowestZoom; the else branch swaps the
            // shoulders. The code therefore expects HighestZoom to be below LowestZoom.
            if (!SceneEnv.IsZoomSwapOn)
            {
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightShoulder))
                {
                    // The first held frame from the unzoomed state only snaps to LowestZoom and
                    // sets IsZoomed, so narrowing starts on the next frame.
                    if (!Camera.IsZoomed)
                    {
                        Camera.FOV = Camera.LowestZoom;
                        Camera.IsZoomed = true;
                    }
                    else
                    {
                        if (Camera.FOV > Camera.HighestZoom)
                        {
                            // Holding the button moves FOV 0.5 per frame, clamped at HighestZoom.
                            // For example, going from 45 to 20 takes 50 held frames.
                            Camera.FOV-=0.5f;
                            if (Camera.FOV < Camera.HighestZoom)
                                Camera.FOV = Camera.HighestZoom;
                        }
                        else
                        {
                            Camera.FOV = Camera.HighestZoom;
                        }
                    }
                }

                if (Engine.gamePadDevice.IsButtonDown(Buttons.LeftShoulder))
                {
                    if (!Camera.IsZoomed)
                    {
                        Camera.FOV = Camera.LowestZoom;
                        Camera.IsZoomed = true;
                    }
                    else
                    {
                        // Widening is not clamped inside this step, so FOV may pass LowestZoom by
                        // up to 0.5. The next held frame snaps it back to LowestZoom and clears
                        // IsZoomed, which returns the camera to the unzoomed state.
                        if (Camera.FOV < Camera.LowestZoom)
                        {
                            Camera.FOV+=0.5f;
                        }
                        else
                        {
                            Camera.FOV = Camera.LowestZoom;
                            Camera.IsZoomed = false;
                        }
                    }
                }
            }
            else
            {
                if (Engine.gamePadDevice.IsButtonDown(Buttons.LeftShoulder))
                {
                    if (!Camera.IsZoomed)
                    {
                        Camera.FOV = Camera.LowestZoom;
                        Camera.IsZoomed = true;
                    }
                    else
                    {
                        if (Camera.FOV > Camera.HighestZoom)
                        {
                            Camera.FOV-=0.5f;
                            if (Camera.FOV < Camera.HighestZoom)
                                Camera.FOV = Camera.HighestZoom;
                        }
                        else
                        {
                            Camera.FOV = Camera.HighestZoom;
                        }
                    }
                }

                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightShoulder))
                {
                    if (!Camera.IsZoomed)
                    {
                        Camera.FOV = Camera.LowestZoom;
                        Camera.IsZoomed = true;
                    }
                    else
                    {
                        if (Camera.FOV < Camera.LowestZoom)
                        {
                            Camera.FOV+=0.5f;
                        }
                        else
                        {
                            Camera.FOV = Camera.LowestZoom;
                            Camera.IsZoomed = false;
                        }
                    }
                }
            }
            #endregion handling zoom

            #region switching weapons

            // DPadRight and DPadLeft run the same toggle. If both are newly pressed in one frame,
            // the weapon toggles twice and ends where it started.
            if(input.IsNewButtonPress(Buttons.DPadRight, gamePlayerIndex, out playerIndex))
            {
                if(!SceneEnv.IsHavingBazooka)
                {
                    // Equipping the bazooka requires shopping item index 4 to be bought; switching
                    // back to the machine gun is always allowed. Both guns' visibilities are
                    // swapped together with IsHavingBazooka so only one is drawn.
                    if (SceneEnv.lstShoppingItems[4].IsBought)
                    {
                        SceneEnv.machineGun.body.Visibility = ObjectVisibility.None;
                        SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.Rendered;
                        SceneEnv.IsHavingBazooka = true;

                        // SoundName must be set before PlaySound, since PlaySound takes no
                        // argument.
                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    SceneEnv.machineGun.body.Visibility = ObjectVisibility.Rendered;
                    SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.None;
                    SceneEnv.IsHavingBazooka = false;

                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();

                }

            }

            if (input.IsNewButtonPress(Buttons.DPadLeft, gamePlayerIndex, out playerIndex))
            {
                if (!SceneEnv.IsHavingBazooka)
                {
                    if (SceneEnv.lstShoppingItems[4].IsBought)
                    {
                        SceneEnv.machineGun.body.Visibility = ObjectVisibility.None;
                        SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.Rendered;
                        SceneEnv.IsHavingBazooka = true;

                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    SceneEnv.machineGun.body.Visibility = ObjectVisibility.Rendered;
                    SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.None;
                    SceneEnv.IsHavingBazooka = false;

                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();

                }
            }
            #endregion switching weapons

            #region moving camera / gun / player

            // Left stick X orbits the player around a circle, and left stick Y raises or lowers
            // it; both wait for SceneEnv.IsLBRBTested.
            if (SceneEnv.IsLBRBTested)
            {
                // Three sensitivity bands by deflection: below 0.2 uses 0.0005, below 0.6 uses
                // 0.001, otherwise 0.0035. Each is multiplied by the deflection and by FOV/50, so
                // zooming in slows turning. Example: X = 1.0 at FOV 50 changes the angle by 0.0035
                // per frame, and at FOV 25 by 0.00175. Pushing right lowers the angle.
                if (Engine.gamePadDevice.LeftStickPosition.X != 0)
                {
                    if (Engine.gamePadDevice.LeftStickPosition.X > 0)
                    {
                        if (Engine.gamePadDevice.LeftStickPosition.X < 0.2f)
                        {
                            cameraRotAngle -=Engine.gamePadDevice.LeftStickPosition.X * 0.0005f * Camera.FOV / 50.0f;

                        }
                        else if (Engine.gamePadDevice.LeftStickPosition.X < 0.6f)
                        {
                            cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.001f * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0035f * Camera.FOV / 50.0f;
                        }

                    }
                    else
                    {
                        if (Engine.gamePadDevice.LeftStickPosition.X > -0.2f)
                        {
                            cameraRotAngle -=Engine.gamePadDevice.LeftStickPosition.X * 0.0005f * Camera.FOV / 50.0f;
                        }
                        else if (Engine.gamePadDevice.LeftStickPosition.X > -0.6f)
                        {
                            cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.001f * Camera.FOV / 50.0f;
                        }
                        else
                        {
                            cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0035f * Camera.FOV / 50.0f;
                        }
                    }
                    // Keeps the angle inside 0..6.28 (about one full turn). An overflow resets it
                    // to 0 and an underflow to 6.28, so the remainder of the step is dropped at
                    // the seam.
                    if (cameraRotAngle >= 6.28f)
                    {
                        cameraRotAngle = 0;
                    }
                    if (cameraRotAngle < 0)
                    {
                        cameraRotAngle = 6.28f;
                    }

                    
                    // Only X and Z are taken from the point on the 400-radius circle, so the
                    // player and machine gun keep their own heights while orbiting.
                    tempPosition = SceneEnv.GiveAPointOnARoundCircle(400.0f, cameraRotAngle);
                    Engine.playerPosition = new Vector3(tempPosition.X, Engine.playerPosition.Y, tempPosition.Z);
                    SceneEnv.machineGunPosition = new Vector3(tempPosition.X, SceneEnv.machineGunPosition.Y, tempPosition.Z);
                }

                // Vertical speed uses bands of 0.01, 0.2 and 0.75, again times deflection and
                // FOV/50. Example: Y = 0.7 at FOV 50 gives 0.525 per frame.
                if (Engine.gamePadDevice.LeftStickPosition.Y != 0)
                {
                    if (Engine.gamePadDevice.LeftStickPosition.Y > 0)
                    {
                        if (Engine.gamePadDevice.LeftStickPosition.Y < 0.2f)
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.01f * Camera.FOV / 50.0f;

                        }
                        else if (Engine.gamePadDevice.LeftStickPosition.Y < 0.6f)
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.2f * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.75f * Camera.FOV / 50.0f;
                        }

                    }
                    else
                    {
                        if (Engine.gamePadDevice.LeftStickPosition.Y > -0.2f)
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.01f * Camera.FOV / 50.0f;
                        }
                        else if (Engine.gamePadDevice.LeftStickPosition.Y > -0.6f)
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.2f * Camera.FOV / 50.0f;
                        }
                        else
                        {
                            tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.75f * Camera.FOV / 50.0f;
                        }
                    }

                    tempPosition = new Vector3(0, tempY, 0);
                    // The step is applied only if it keeps the height at or below 725. A step that
                    // would exceed it is dropped entirely rather than clamped.
                    if ((Engine.playerPosition + tempPosition).Y <= 725)
                    {
                        Engine.playerPosition +=tempPosition;
                        SceneEnv.machineGunPosition +=tempPosition;
                    }
                    // This test runs after the step may already have been added, so it checks one
                    // step ahead. Example: height 5 and step -0.525 gives 4.475, and 4.475 - 0.525
                    // is below 4, so the height snaps to 4. The gun takes the player's X and Z
                    // here as well.
                    if ((Engine.playerPosition+tempPosition).Y < 4)
                    {
                        Engine.playerPosition = new Vector3(Engine.playerPosition.X, 4, Engine.playerPosition.Z);
                        SceneEnv.machineGunPosition = new Vector3(Engine.playerPosition.X, 4, Engine.playerPosition.Z);
                    }

                }
            }
            #endregion moving camera / gun / player

            #region rotating gun on 3D axis

            // Right stick rotation waits for SceneEnv.IsTutModLeftStickDone. Horizontal deflection
            // yaws player and machine gun together, and vertical deflection pitches the gun and
            // the aim.
            if (SceneEnv.IsTutModLeftStickDone)
            {
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
                {
                    // rotationSpeed already scales with deflection, and the band factor (0.1, 0.5,
                    // 0.99) multiplies again, so the response grows faster than linearly. Example:
                    // X = 0.5 at FOV 50 gives 0.5 * turnSpeed * 0.5 = 0.25 * turnSpeed per frame.
                    rotationSpeed = Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;

                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0
                        && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.2f)
                    {
                        Engine.playerRotation.Y += rotationSpeed * 0.1f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y += rotationSpeed * 0.1f * Camera.FOV / 50.0f;

                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) >= 0.2f
                        && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                    {
                        Engine.playerRotation.Y += rotationSpeed * 0.5f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y += rotationSpeed * 0.5f * Camera.FOV / 50.0f;

                    }
                    else
                    {
                        Engine.playerRotation.Y += rotationSpeed * 0.99f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y += rotationSpeed * 0.99f * Camera.FOV / 50.0f;

                    }
                }

                // Mirror of the left case: the same bands, with yaw subtracted instead of added.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
                {
                    rotationSpeed = Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;

                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0
                        && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.2f)
                    {
                        Engine.playerRotation.Y -= rotationSpeed * 0.1f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y -= rotationSpeed * 0.1f * Camera.FOV / 50.0f;

                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) >= 0.2f
                        && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                    {
                        Engine.playerRotation.Y -= rotationSpeed * 0.5f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y -= rotationSpeed * 0.5f * Camera.FOV / 50.0f;

                    }
                    else
                    {
                        Engine.playerRotation.Y -= rotationSpeed * 0.99f * Camera.FOV / 50.0f;
                        Engine.machineGunRotation.Y -= rotationSpeed * 0.99f * Camera.FOV / 50.0f;

                    }
                }

                #region handling Y Rotation
                // Pitch bands are 0.0001, 0.003 and 0.008 per unit of deflection, times FOV/50.
                // Without InvertY, pushing down lowers the gun's Z and the aim's X; with InvertY
                // the signs flip. The gun's Z is clamped to -1.97..-1.17 and the aim's X to
                // -0.4..0.4, both ranges 0.8 wide.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
                {
                    if (Engine.InvertY == false)
                    {
                        if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                        {
                            upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f; ;

                        }
                        else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                        {
                            upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;
                        }
                        Engine.machineGunRotation.Z -= upDownValue;
                        Engine.aimRotation.X -= upDownValue;
                        Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                        Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);

                    }
                    else
                    {
                        if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                        {
                            upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f; ;

                        }
                        else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                        {
                            upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;
                        }
                        Engine.machineGunRotation.Z += upDownValue;
                        Engine.aimRotation.X += upDownValue;
                        Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                        Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                    }
                }


                // Same computation as the down case with the signs reversed, so up and down stay
                // symmetric under either InvertY setting.
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
                {
                    if (Engine.InvertY == false)
                    {
                        if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                        {
                            upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                        {
                            upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;
                        }
                        Engine.machineGunRotation.Z += upDownValue;
                        Engine.aimRotation.X += upDownValue;
                        Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                        Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                    }
                    else
                    {
                        if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                        {
                            upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f
                            && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                        {
                            upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;

                        }
                        else
                        {
                            upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV / 50.0f;
                        }
                        Engine.machineGunRotation.Z -= upDownValue;
                        Engine.aimRotation.X -= upDownValue;
                        Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                        Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                    }
                }

                #endregion handling Y Rotation
            }
            #endregion rotating gun on 3D axis
            // Runs every frame regardless of the gates above. Player pitch is the negated aim
            // pitch, yaw is kept, and roll is forced to zero, each passed through Util.WrapAngle.
            Engine.playerRotation =
                new Vector3(Util.WrapAngle(-Engine.aimRotation.X), Util.WrapAngle(Engine.playerRotation.Y), Util.WrapAngle(0));
            
            // The aim object takes its yaw from the already wrapped player yaw, so it turns
            // together with the player.
            SceneEnv.AimForFPS.rotation =
                new Vector3(Engine.aimRotation.X, Engine.playerRotation.Y, 0);

            // basicLongVector is rotated by the aim orientation plus aimRotationOffset, giving the
            // aim marker's offset from the player along the look direction; playerPosOffset3 then
            // shifts it further.
            aimRotationMatrix = MathUtil.Vector3ToMatrix(SceneEnv.AimForFPS.rotation + aimRotationOffset);

            transferringBasicLongVector = Vector3.Transform(basicLongVector, aimRotationMatrix);

            SceneEnv.AimForFPS.position = Engine.playerPosition + transferringBasicLongVector+playerPosOffset3;
            // The marker grows as FOV shrinks. It is 10 * (moveScale - FOV) / moveScale, so it is
            // 0 when FOV equals moveScale and approaches 10 as FOV nears 0.
            tempAimScale = 10.0f * ((moveScale - Camera.FOV) / moveScale);
            SceneEnv.AimForFPS.scales = new Vector3(tempAimScale, tempAimScale, tempAimScale);
            SceneEnv.AimForFPS.scale = tempAimScale;

            // Called only after position, rotation and both scale fields are set, so all of them
            // take effect in the same frame.
            SceneEnv.AimForFPS.UpdateWorld();

            // Visibility is re-applied every frame from IsHavingBazooka, so the drawn gun matches
            // the flag even when the flag is changed outside the switch block. Both guns share
            // Engine.machineGunRotation.
            if (!SceneEnv.IsHavingBazooka)
            {
                
                if(SceneEnv.machineGun.body.Visibility == ObjectVisibility.None)
                {
                    SceneEnv.machineGun.body.Visibility = ObjectVisibility.Rendered;
                }

                if(SceneEnv.bazookaGun.body.Visibility != ObjectVisibility.None)
                {
                    SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.None;
                }

                // The machine gun uses machineGunPosition, which the movement code above updates.
                SceneEnv.machineGun.position = SceneEnv.machineGunPosition;
                SceneEnv.machineGun.rotation = Engine.machineGunRotation;
                SceneEnv.machineGun.UpdateWorld();
            }
            else
            {
                if (SceneEnv.bazookaGun.body.Visibility == ObjectVisibility.None)
                {
                    SceneEnv.bazookaGun.body.Visibility = ObjectVisibility.Rendered;
                }

                if (SceneEnv.machineGun.body.Visibility != ObjectVisibility.None)
                {
                    SceneEnv.machineGun.body.Visibility = ObjectVisibility.None;
                }

                // The bazooka is placed relative to the player instead, through playerPosOffset2.
                SceneEnv.bazookaGun.position = Engine.playerPosition + playerPosOffset2;
                SceneEnv.bazookaGun.rotation = Engine.machineGunRotation;
                SceneEnv.bazookaGun.UpdateWorld();
            }

            // Firing waits for SceneEnv.IsTutModRightStickDone. One trigger press sets the flag
            // for whichever weapon is held. These fire flags are only set here, never cleared.
            if (SceneEnv.IsTutModRightStickDone)
            {
                if (input.IsNewButtonPress(Buttons.RightTrigger, gamePlayerIndex, out playerIndex))
                {
                    if (!SceneEnv.IsHavingBazooka)
                    {
                        SceneEnv.IsGunFired = true;
                    }
                    else
                    {
                        SceneEnv.IsMissileFired = true;
                    }
                }
            }
            // The X, Y and B bob flags are not gated by any tutorial flag.
            if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsElectricBobFired = true;
            }
            if (input.IsNewButtonPress(Buttons.Y, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsWhackBobFired = true;
            }
            if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsGreaseBobFired = true;
            }

            // RightShoulder also drives zoom above through IsButtonDown, so the first frame of a
            // press both zooms and sets IsFreeUpZombies.
            if (input.IsNewButtonPress(Buttons.RightShoulder, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsFreeUpZombies = true;
            }

            if (input.IsNewButtonPress(Buttons.LeftTrigger, gamePlayerIndex, out playerIndex))
            {
            }

            // LeftShoulder is also a zoom button above. A new press additionally tilts the first
            // entry of lstEBobs by 0.1 about X, which needs that list to be non-empty.
            if (input.IsNewButtonPress(Buttons.LeftShoulder, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.lstEBobs[0].eBob.rotation += new Vector3(0.1f, 0, 0);
                SceneEnv.lstEBobs[0].eBob.UpdateWorld();
            }
        }



        /// <summary>
        /// Fades rumble by sending the current motor strengths and then lowering each by 0.01 per
        /// call, snapping to 0 once it is at or below 0.01. Example: a strength of 0.5 reaches zero
        /// after 50 calls. Once both are zero, SetVibration is no longer called from here.
        /// </summary>
        public void UpdateTheVibration()
        {
            if (Engine.gamePadDevice != null)
            {
                if (Engine.LeftMotorVal > 0 || Engine.RightMotorVal > 0)
                {
                    Engine.gamePadDevice.SetVibration(gamePlayerIndex, Engine.LeftMotorVal, Engine.RightMotorVal);

                    if (Engine.LeftMotorVal > 0.01f)
                        Engine.LeftMotorVal -= 0.01f;
                    else
                        Engine.LeftMotorVal = 0;
                    if (Engine.RightMotorVal > 0.01f)
                        Engine.RightMotorVal -= 0.01f;
                    else
                        Engine.RightMotorVal = 0;
                }

            }
        }

        /// <summary>
        /// Sends zero to both motors without touching Engine.LeftMotorVal or RightMotorVal. If
        /// those are still above zero, the next UpdateTheVibration call restarts the rumble.
        /// </summary>
        public void MakeTheZeroVibration()
        {

            if (Engine.gamePadDevice != null)
            {
                Engine.gamePadDevice.SetVibration(gamePlayerIndex, 0, 0);
            }


        }

        /// <summary>
        /// Projects a world point through view*projection into clip space and then into 1280x720
        /// pixels. Points whose clip Z is not positive are skipped, and the method returns (0,0)
        /// for them.
        /// </summary>
        public Vector2 Convert3DTo2D(Vector3 vector3D)
        {
            Vector2 vector2D = new Vector2();
            Vector4 clipSpace = Vector4.Transform(vector3D, Camera.view * Camera.projection);

            if (clipSpace.Z > 0)
            {
                // A W of exactly zero is nudged to avoid dividing by zero during the perspective
                // divide.
                if (clipSpace.W == 0)
                    clipSpace.W = 0.000001f;

                Vector3 vCol = new Vector3(
                    clipSpace.X / clipSpace.W,
                    clipSpace.Y / clipSpace.W,
                    clipSpace.Z / clipSpace.W);
                // Maps normalized device coordinates from -1..1 to pixels, flipping Y so up is
                // toward the top of the screen. Example: (0,0) gives (640,360) and (1,1) gives
                // (1280,0).
                vector2D.X = vCol.X * 640 + 640;
                vector2D.Y = -vCol.Y * 360 + 360;

            }
            return vector2D;
        }


        public void TestVariousKeyBoardInputs()
        {
            // Reads the gamepad of PlayerIndex.One rather than gamePlayerIndex. On a new
            // LeftTrigger press it places an explosion half a unit above the player.
            if (input.IsNewButtonPress(Buttons.LeftTrigger, PlayerIndex.One,out playerIndex))
            {
                SceneEnv.mcExplosionParticleSystem.World = Matrix.CreateTranslation(Engine.playerPosition +
                    new Vector3(0, 0.5f, 0));

                // Intensity, color and position are all set before
                // SetupToAutoExplodeEveryInterval, which is then called with an interval of 1.0.
                SceneEnv.mcExplosionParticleSystem.ExplosionIntensity = 20;
                SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Red;

                SceneEnv.mcExplosionParticleSystem.SetupToAutoExplodeEveryInterval(1.0F);
            }
        }

        
    }
}
