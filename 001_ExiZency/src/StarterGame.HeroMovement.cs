/*
 * Turns one player's gamepad input into camera, player and weapon state once per frame, and builds
 * the view matrix from that state. UpdateHeroMovement reads a fresh pad snapshot, then writes
 * shared state on Engine, Camera and SceneEnv: zoom level, the player's orbit position and height,
 * yaw and pitch, which gun is shown, the aim marker's placement, and fire flags that other code
 * acts on. ProcessCameraInput reads only Engine.playerPosition, Engine.playerRotation and the
 * offsets, so its matrix shows this frame's movement only when it runs after UpdateHeroMovement.
 * BlastExplosion reads Engine.gamePadDevice, which UpdateHeroMovement replaces on every call. Most
 * movement rates are multiplied by Camera.FOV/50, so at FOV 25 the player turns and moves half as
 * fast as at FOV 50.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        #region Weapons

        /// <summary>
        /// Sets up the explosion particle system when B is released. Every release applies the same
        /// placement, colour, intensity and one-second interval again. Nothing in this method stops
        /// the repeating explosions once they are set.
        /// </summary>
        private void BlastExplosion()
        {
            // This reacts to B going up. UpdateHeroMovement reacts to a new press of B by setting
            // IsGreaseBobFired, so one tap of B drives both.
            if (Engine.gamePadDevice.WasButtonReleased(Buttons.B))
            {
                // Places the effect 5 units above the world origin, not at the player.
                SceneEnv.mcExplosionParticleSystem.World = Matrix.CreateTranslation(new Vector3(0f, 5.0f, 0f));

                //Set the color and intensity for the explosion.
                SceneEnv.mcExplosionParticleSystem.ExplosionIntensity = 20;
                SceneEnv.mcExplosionParticleSystem.ExplosionColor = Color.Red;

                //Auto explode every 1 seconds.
                SceneEnv.mcExplosionParticleSystem.SetupToAutoExplodeEveryInterval(1f);
            }
        }
        #endregion

        #region Camera Control - common camera for Dvice and Gamepad

        /// <summary>
        /// Builds the view matrix from the player's current position and rotation. Call it after
        /// UpdateHeroMovement has updated them for the frame.
        /// </summary>
        public Matrix ProcessCameraInput()
        {
            // rotationOffset is subtracted before the rotation is turned into a matrix, so the
            // camera's facing is the player rotation less that offset.
            rotationMatrix = MathUtil.Vector3ToMatrix(Engine.playerRotation - rotationOffset);
            // The rotated head offset is kept in the headOffset field. The eye position on the
            // next line adds Engine.avatarHeadOffset unrotated, so the eye sits at a fixed offset
            // from the player whatever way the player faces.
            headOffset = Vector3.Transform(Engine.avatarHeadOffset, rotationMatrix);
            Camera.viewPosition = Engine.playerPosition + Engine.avatarHeadOffset;
            // The look direction is the local forward axis (0,0,3) turned by the rotation. With an
            // identity rotation and the eye at (0,10,0), the target is (0,10,3). CreateLookAt uses
            // only the direction from eye to target, so the length 3 sets how far ahead the target
            // lies.
            transformedReference = Vector3.Transform(new Vector3(0, 0, 3), rotationMatrix);
            Camera.viewLookAt = Camera.viewPosition + transformedReference;
            return Matrix.CreateLookAt(Camera.viewPosition, Camera.viewLookAt, Vector3.Up);
        }
        #endregion

        #region Hero Control

        /// <summary>
        /// Handles the pad in a fixed order: zoom, weapon toggle, orbit, height, yaw, pitch. It
        /// then rebuilds playerRotation with its pitch set to the negated aimRotation.X, wrapped
        /// and with no roll, places the aim marker and the visible gun, and raises fire flags. The
        /// aim and gun placement come after all the rotation steps so that they use this frame's
        /// angles.
        /// </summary>
        public void UpdateHeroMovement()
        {
            
            //-- Game Pad (HUD device)------------------------//
            Engine.gamePadState = GamePad.GetState(gamePlayerIndex);
            // A new device object is made on every call. BlastExplosion and the held-button checks
            // below read this instance.
            Engine.gamePadDevice = new GamepadDevice(gamePlayerIndex);
            
            // IsZoomSwapOn decides which shoulder zooms in and which zooms out. With it off,
            // RightShoulder narrows the FOV and LeftShoulder widens it; with it on, the roles
            // swap. These checks test whether the button is held, so they repeat on every frame
            // the button stays down.
            if (!SceneEnv.IsZoomSwapOn)
            {
                if (Engine.gamePadDevice.IsButtonDown(Buttons.RightShoulder))
                {
                    // The first frame held while not zoomed only snaps FOV to LowestZoom and marks
                    // the camera zoomed. Narrowing starts on the next frame.
                    if (!Camera.IsZoomed)
                    {
                        Camera.FOV = Camera.LowestZoom;
                        Camera.IsZoomed = true;
                    }
                    else 
                    {
                        // Each held frame takes 0.5 off the FOV and clamps it at HighestZoom. For
                        // example, with HighestZoom at 10, an FOV of 10.3 steps to 9.8 and is set
                        // back to 10.
                        if (Camera.FOV > Camera.HighestZoom)
                        {
                            Camera.FOV -= 0.5f;
                            if (Camera.FOV < Camera.HighestZoom) { Camera.FOV = Camera.HighestZoom; }
                        }
                        else { Camera.FOV = Camera.HighestZoom; }
                    }
                }
            }
            // Same zoom-in steps as above, driven by LeftShoulder when the zoom keys are swapped.
            if (SceneEnv.IsZoomSwapOn)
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
                            Camera.FOV -= 0.5f;
                            if (Camera.FOV < Camera.HighestZoom) { Camera.FOV = Camera.HighestZoom; }
                        }
                        else { Camera.FOV = Camera.HighestZoom; }
                    }
                }
            }

            // Zoom-out: while zoomed, each held frame adds 0.5 to the FOV until it is no longer
            // below LowestZoom. It then snaps to LowestZoom and clears IsZoomed. There is no clamp
            // on the add, so with LowestZoom 45, an FOV of 44.8 becomes 45.3 for one frame before
            // it snaps back. When not zoomed, this button also sets IsZoomed first, and the next
            // held frame clears it again.
            if (!SceneEnv.IsZoomSwapOn)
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
                        if (Camera.FOV < Camera.LowestZoom)
                        {
                            Camera.FOV += 0.5f;
                        }
                        else
                        {
                            Camera.FOV = Camera.LowestZoom;
                            Camera.IsZoomed = false;
                        }
                    }
                }
            }
            // Same zoom-out steps, driven by RightShoulder when the zoom keys are swapped.
            if (SceneEnv.IsZoomSwapOn)
            {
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
                            Camera.FOV += 0.5f;
                        }
                        else
                        {
                            Camera.FOV = Camera.LowestZoom;
                            Camera.IsZoomed = false;
                        }
                    }
                }
            }


            // Either D-pad direction flips between the machine gun and the bazooka; the DPadLeft
            // block below does the same thing. IsNewButtonPress reacts once per press, so holding
            // the button does not flip the weapon every frame.
            if (input.IsNewButtonPress(Buttons.DPadRight, gamePlayerIndex, out playerIndex))
            {
                if (!SceneEnv.IsHavingBazooka)
                {
                    // Switching to the bazooka needs shop entry 4 to be bought, and the list must
                    // hold at least five entries. If it is not bought, nothing changes and no
                    // sound plays. Switching back to the machine gun has no condition.
                    if (SceneEnv.lstShoppingItems[4].IsBought)
                    {
                        // One gun's body is hidden and the other shown, so exactly one is
                        // rendered; the flag records which one.
                        SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                        SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                        SceneEnv.IsHavingBazooka = true;

                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                    SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    SceneEnv.IsHavingBazooka = false;

                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();
                }
            }
            // Same toggle as DPadRight, so either direction switches weapons.
            if (input.IsNewButtonPress(Buttons.DPadLeft, gamePlayerIndex, out playerIndex))
            {
                if (!SceneEnv.IsHavingBazooka)
                {
                    if (SceneEnv.lstShoppingItems[4].IsBought)
                    {
                        SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                        SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                        SceneEnv.IsHavingBazooka = true;

                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
                else
                {
                    SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                    SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                    SceneEnv.IsHavingBazooka = false;

                    Engine.GameSound.SoundName = "change_weapon";
                    Engine.GameSound.PlaySound();
                }
            }


            //Camera  rotating by left/right
            if (Engine.gamePadDevice.LeftStickPosition.X != 0)
            {
                // Left stick X moves the player around a fixed circle instead of strafing. The
                // angle changes at one of three rates, chosen by how far the stick is pushed:
                // under 0.2, under 0.6, or beyond. For example, X = 0.8 at FOV 50 takes 0.8 ×
                // 0.0035 = 0.0028 radians off the angle each frame. Pushing right lowers the angle
                // and pushing left raises it.
                if (Engine.gamePadDevice.LeftStickPosition.X > 0)
                {
                    if (Engine.gamePadDevice.LeftStickPosition.X < 0.2f)
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0005f * Camera.FOV/50;
                    }
                    else if (Engine.gamePadDevice.LeftStickPosition.X < 0.6f)
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.001f * Camera.FOV/50;
                    }
                    else
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0035f * Camera.FOV/50;
                    }
                }
                else
                {
                    // Mirror of the positive bands for a stick pushed left. X is negative here, so
                    // subtracting it increases the angle.
                    if (Engine.gamePadDevice.LeftStickPosition.X > -0.2f)
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0005f * Camera.FOV/50;
                    }
                    else if (Engine.gamePadDevice.LeftStickPosition.X > -0.6f)
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.001f * Camera.FOV/50;
                    }
                    else
                    {
                        cameraRotAngle -= Engine.gamePadDevice.LeftStickPosition.X * 0.0035f * Camera.FOV/50;
                    }
                }
                // Keeps the angle between 0 and 6.28. It snaps to the other end instead of
                // carrying the remainder: 6.281 becomes 0, and -0.001 becomes 6.28.
                if (cameraRotAngle >= 6.28f) { cameraRotAngle = 0f; }
                if (cameraRotAngle < 0) { cameraRotAngle = 6.28f; }
                // The circle has radius 400. Only X and Z come from the circle point, so the
                // player's height is kept, and the machine gun's X and Z follow the player.
                tempPosition = SceneEnv.GiveAPointOnARoundCircle(400, cameraRotAngle);
                Engine.playerPosition = new Vector3(tempPosition.X, Engine.playerPosition.Y, tempPosition.Z);

                SceneEnv.machineGunPosition = new Vector3(tempPosition.X, SceneEnv.machineGunPosition.Y, tempPosition.Z);
            }

            //Camera  rotating by up/down
            if (Engine.gamePadDevice.LeftStickPosition.Y != 0)
            {
                // Left stick Y raises or lowers the player using the same three bands, with rates
                // 0.01, 0.2 and 0.75. At full tilt and FOV 50, that is 0.75 units per frame.
                if (Engine.gamePadDevice.LeftStickPosition.Y > 0)
                {
                    if (Engine.gamePadDevice.LeftStickPosition.Y < 0.2f)
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.01f * Camera.FOV / 50;
                    }
                    else if (Engine.gamePadDevice.LeftStickPosition.Y < 0.6f)
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.2f * Camera.FOV / 50;
                    }
                    else
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.75f * Camera.FOV / 50;
                    }
                }
                else
                {
                    if (Engine.gamePadDevice.LeftStickPosition.Y > -0.2f)
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.01f * Camera.FOV / 50;
                    }
                    else if (Engine.gamePadDevice.LeftStickPosition.Y > -0.6f)
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.2f * Camera.FOV / 50;
                    }
                    else
                    {
                        tempY = Engine.gamePadDevice.LeftStickPosition.Y * 0.75f* Camera.FOV / 50;
                    }
                }


                tempPosition = new Vector3(0, tempY, 0);
                // The ceiling is 725. A step that would end above it is dropped whole, not
                // clamped: at Y 724.5, a step of 0.75 would reach 725.25, so the player stays at
                // 724.5.
                if ((Engine.playerPosition + tempPosition).Y <= 725) 
                {
                    Engine.playerPosition += tempPosition;
                    SceneEnv.machineGunPosition += tempPosition;
                }
                // The floor test adds the step again after any move, so it looks one step ahead.
                // For example, from 4.5 with a step of -0.75, the player first moves to 3.75; then
                // 3.75 - 0.75 = 3 is below 4, so Y is pinned to 4. The machine gun is reset to the
                // player's X and Z at that same height.
                if ((Engine.playerPosition + tempPosition).Y < 4) 
                {
                    Engine.playerPosition = new Vector3(Engine.playerPosition.X, 4, Engine.playerPosition.Z);
                    SceneEnv.machineGunPosition = new Vector3(Engine.playerPosition.X, 4, Engine.playerPosition.Z);
                }
            }

            // Rotating camera left
            if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickLeft))
            {
                // Right stick X turns the player. The rate is |X| × turnSpeed, then scaled by band
                // (0.1, 0.5 or 0.99) and by FOV/50. For example, |X| = 0.5 at FOV 50 gives 0.5 ×
                // turnSpeed × 0.5 = 0.25 × turnSpeed per frame. The machine gun's yaw gets the
                // same change, so it stays lined up with the view.
                rotationSpeed = Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;
                if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.2f)
                {
                    Engine.playerRotation.Y += rotationSpeed * 0.1f* Camera.FOV/50;
                    Engine.machineGunRotation.Y += rotationSpeed * 0.1f* Camera.FOV/50;
                }
                else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                {
                    Engine.playerRotation.Y += rotationSpeed * 0.5f* Camera.FOV/50;
                    Engine.machineGunRotation.Y += rotationSpeed * 0.5f* Camera.FOV/50;
                }
                else
                {
                    Engine.playerRotation.Y += rotationSpeed * 0.99f* Camera.FOV/50;
                    Engine.machineGunRotation.Y += rotationSpeed * 0.99f* Camera.FOV/50;
                }
            }

            //Rotating camera right
            if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickRight))
            {
                // Turning right uses the same rate and bands as turning left, with the sign
                // reversed.
                rotationSpeed = Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) * turnSpeed;

                if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.2f)
                {
                    Engine.playerRotation.Y -= rotationSpeed * 0.1f* Camera.FOV/50;
                    Engine.machineGunRotation.Y -= rotationSpeed * 0.1f* Camera.FOV/50;
                }
                else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.X) < 0.6f)
                {
                    Engine.playerRotation.Y -= rotationSpeed * 0.5f* Camera.FOV/50;
                    Engine.machineGunRotation.Y -= rotationSpeed * 0.5f* Camera.FOV/50;
                }
                else
                {
                    Engine.playerRotation.Y -= rotationSpeed * 0.99f* Camera.FOV/50;
                    Engine.machineGunRotation.Y -= rotationSpeed * 0.99f* Camera.FOV/50;
                }
            }

            //Rotating camera up
            if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickUp))
            {
                // Right stick Y pitches the aim and the gun together. InvertY reverses the sign
                // for both directions of the stick. The band rates are 0.0001, 0.003 and 0.008,
                // times |Y| and FOV/50.
                if (!Engine.InvertY)
                {

                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                    {
                        upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV/50;
                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                    {
                        upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    else
                    {
                        upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    Engine.machineGunRotation.Z += upDownValue;
                    Engine.aimRotation.X += upDownValue;
                    // The aim pitch is held within ±0.4. The gun's Z range, -1.97 to -1.17, is the
                    // same width shifted by -1.57, so both stop at the same stick travel when they
                    // start 1.57 apart. At full tilt and FOV 50, the aim goes from 0 to 0.4 in 50
                    // frames.
                    Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                    Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                }
                else
                {
                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                    {
                        upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV/50;
                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                    {
                        upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    else
                    {
                        upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    Engine.machineGunRotation.Z -= upDownValue;
                    Engine.aimRotation.X -= upDownValue;
                    Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                    Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                }
            }

            //Rotating camera down
            if (Engine.gamePadDevice.IsButtonDown(Buttons.RightThumbstickDown))
            {
                // Stick down is the mirror of stick up: the signs are reversed for both the normal
                // and the InvertY case, and the same clamps apply.
                if (!Engine.InvertY)
                {
                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                    {
                        upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV/50;
                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                    {
                        upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    else
                    {
                        upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    Engine.machineGunRotation.Z -= upDownValue;
                    Engine.aimRotation.X -= upDownValue;
                    Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                    Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                }
                else
                {
                    if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) > 0 && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.2f)
                    {
                        upDownValue = 0.0001f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) * Camera.FOV/50;
                    }
                    else if (Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) >= 0.2f && Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y) < 0.6f)
                    {
                        upDownValue = 0.003f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    else
                    {
                        upDownValue = 0.008f * Math.Abs(Engine.gamePadDevice.State.ThumbSticks.Right.Y)* Camera.FOV/50;
                    }
                    Engine.machineGunRotation.Z += upDownValue;
                    Engine.aimRotation.X += upDownValue;
                    Engine.aimRotation.X = MathHelper.Clamp(Engine.aimRotation.X, -0.4f, 0.4f);
                    Engine.machineGunRotation.Z = MathHelper.Clamp(Engine.machineGunRotation.Z, -1.97f, -1.17f);
                }
            }
            //End of this moment rotation////////////////

            Engine.playerRotation = new Vector3(Util.WrapAngle(-Engine.aimRotation.X), Util.WrapAngle(Engine.playerRotation.Y), Util.WrapAngle(0));

            //-------after rotation, rotating AIM -------------

            SceneEnv.AimForFPS.rotation = new Vector3(Engine.aimRotation.X, Engine.playerRotation.Y, 0);
            // The aim marker uses the aim pitch and the player's yaw, which the line above sets.
            // aimRotationOffset is added, the result is turned into a matrix, and that matrix
            // rotates basicLongVector. This places the marker along the look direction from the
            // player, shifted by playerPosOffset3.
            aimRotationMatrix = MathUtil.Vector3ToMatrix(SceneEnv.AimForFPS.rotation + aimRotationOffset);
            transferringBasicLongVector = Vector3.Transform(basicLongVector, aimRotationMatrix);
            SceneEnv.AimForFPS.position = Engine.playerPosition + transferringBasicLongVector + playerPosOffset3;
            // The marker grows as the FOV narrows. For example, if moveScale were 90, an FOV of 45
            // would give 10 × (45 / 90) = 5. An FOV equal to moveScale gives 0, and a larger FOV
            // gives a negative scale.
            tempAimScale = 10 * ((moveScale - Camera.FOV) / moveScale);
            SceneEnv.AimForFPS.scales = new Vector3(tempAimScale, tempAimScale, tempAimScale);
            // Both the vector scale and the single-number scale are set, and UpdateWorld is called
            // only after position, rotation and scale have all been assigned.
            SceneEnv.AimForFPS.scale = tempAimScale;
            SceneEnv.AimForFPS.UpdateWorld();
            //--------------------------------------------

            if (!SceneEnv.IsHavingBazooka)
            {
                // Every frame, visibility is set again to match IsHavingBazooka, writing only when
                // it differs. This keeps the rendered gun in line with the flag whatever set it.
                if (SceneEnv.machineGun.body.Visibility == SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                {
                    SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                }
                if (SceneEnv.bazookaGun.body.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                {
                    SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                }
                // The machine gun is placed at machineGunPosition, which the orbit and height code
                // keep up to date. The bazooka is placed at the player position plus
                // playerPosOffset2. Both guns use machineGunRotation.
                SceneEnv.machineGun.position = SceneEnv.machineGunPosition;
                SceneEnv.machineGun.rotation = Engine.machineGunRotation;
                SceneEnv.machineGun.UpdateWorld();
            }
            else
            {
                if (SceneEnv.bazookaGun.body.Visibility == SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                {
                    SceneEnv.bazookaGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.Rendered;
                }
                if (SceneEnv.machineGun.body.Visibility != SynapseGaming.LightingSystem.Core.ObjectVisibility.None)
                {
                    SceneEnv.machineGun.body.Visibility = SynapseGaming.LightingSystem.Core.ObjectVisibility.None;
                }
                SceneEnv.bazookaGun.position = Engine.playerPosition + playerPosOffset2;
                SceneEnv.bazookaGun.rotation = Engine.machineGunRotation;
                SceneEnv.bazookaGun.UpdateWorld();
            }

            // A new right-trigger press fires whichever weapon is current by setting a flag. This
            // method only sets these flags to true and never clears them.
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

            // X, Y and B each raise their own one-shot flag on a new press.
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
            // RightShoulder also drives the zoom above while held, so a first press both changes
            // the zoom and sets this flag.
            if (input.IsNewButtonPress(Buttons.RightShoulder, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.IsFreeUpZombies = true;
            }
            if (input.IsNewButtonPress(Buttons.LeftTrigger, gamePlayerIndex, out playerIndex))
            {
            }
            // A new LeftShoulder press turns the first entry of lstEBobs by 0.1 about X and
            // rebuilds its world. The list must have at least one entry. This button also drives
            // the zoom above.
            if (input.IsNewButtonPress(Buttons.LeftShoulder, gamePlayerIndex, out playerIndex))
            { 
                SceneEnv.lstEBobs[0].eBob.rotation += new Vector3(0.1f, 0, 0);
                SceneEnv.lstEBobs[0].eBob.UpdateWorld();
            }
        }
        #endregion
    }
}
