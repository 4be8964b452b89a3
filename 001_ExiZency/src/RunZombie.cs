/*
 * Moves one animated zombie each Update. A hidden one is skipped. A walking one turns toward the
 * ground point beneath the player and steps there at a fixed speed until it is within 2 units,
 * then idles. The world matrix is rebuilt after every visible update.
 */
using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;

namespace QualeNix
{
    // A zombie released where a paratrooper lands: it runs on the ground towards the player's tower
    public class RunZombie
    {
        public AnimationGO body;
        public RunZombieState state = RunZombieState.None;

        // Ground distance per frame, the WalkZombie's walking speed
        float speed = 0.4f;

        public void Update()
        {
            // A hidden zombie neither animates nor moves, and its world matrix keeps its last
            // value.
            if (body.AnimationSceneObject.Visibility == ObjectVisibility.None)
            {
                return;
            }

            body.Update();

            if (state == RunZombieState.Walk)
            {
                // The point below the player, at the zombie's own height
                Vector3 target = new Vector3(Engine.playerPosition.X, body.position.Y, Engine.playerPosition.Z);

                // Testing the distance first keeps Normalize off a zero vector. With 0.4-unit
                // steps, it cannot pass the target from outside the 2-unit ring.
                if (Vector3.Distance(body.position, target) > 2f)
                {
                    // A clip is started only when it changes, so the walk cycle is not restarted
                    // every frame.
                    if (body.animationController.AnimationClip.Name != "Walk")
                        body.PlayAnimation("Walk", TimeSpan.Zero);

                    // The arguments are swapped, so AngleTo yields the yaw facing away from the
                    // target, and +3.14 turns it back. Example: zombie (0,y,10), player (0,y,0):
                    // atan2(0,10)=0, plus 3.14, faces -Z toward the player.
                    body.Rotation = new Vector3(0, Util.AngleTo(body.position, target).Y + 3.14f, 0);
                    // Example: 10 units away, it needs (10-2)/0.4 = 20 frames to reach the stop
                    // ring.
                    body.position += Vector3.Normalize(target - body.position) * speed;
                }
                else
                {
                    // Arrived: it waits there
                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);
                }
            }

            UpDateWorld();
        }

        /// <summary>
        /// Only facing and clip are reset; state, position and visibility stay as they were.
        /// </summary>
        public void ResetAllZombieParameters()
        {
            body.Rotation = Vector3.Zero;
            body.PlayAnimation("Idle", TimeSpan.Zero);
        }

        void UpDateWorld()
        {
            // Rotation comes first, then scale, then translation, so the body scales about its own
            // origin and position is not scaled.
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) * Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z) *
                                              Matrix.CreateScale(body.scale) * Matrix.CreateTranslation(body.position);
        }
    }
}
