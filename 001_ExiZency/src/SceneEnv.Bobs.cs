/*
 * Detects special-ammo bullets hitting building boxes, spawns pooled bob objects at the hit point,
 * applies their area effects to zombies, and tests enemy bullets against the player; it also holds
 * level-setup and screen-projection helpers. The static field planeCollVector links these steps: a
 * successful CheckCollWithBuildingBoxesSet* call writes the hit point there, the Regenerate*
 * methods place a pooled object at it, and the Blast* methods measure zombie distances from it.
 * RegenerateElectricBobs and RegenerateJellyBobs raise flags that BlastZombiesWithWhackBobs and
 * BlastZombiesWithGreaseBobs read and then clear. Pools are searched first-fit by the GetFree*
 * methods, which return -1 when no slot is free. The Update* methods are meant to run on each call
 * to spin, animate and time out live objects.
 */
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using Zombominous;

namespace QualeNix
{
    public partial class SceneEnv
    {
        // collision check and reset for WhackBobs
        public static bool CheckCollWithBuildingBoxesSetWhackBob()
        {
            // Scans every WhackBob bullet but returns at the first building hit, so at most one
            // bullet is reset per call; remaining active bullets are tested on later calls.
            for (int i = 0; i < lstWhackBobBullets.Count; i++)
            {
                if (lstWhackBobBullets[i].IsActive)
                {
                    // The building index runs over a fixed 28 entries, so lstBuildingPlanesSet1
                    // and lstBuildingBBoxesSet1 must each hold at least 28 items, with plane j and
                    // box j at the same index.
                    for (int j = 0; j < 28; j++)
                    {
                        if (lstWhackBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).HasValue)
                        {
                            // Intersects is evaluated a second time to read the distance along the
                            // ray; the value is stored in the shared distancePlaneCollision field.
                            distancePlaneCollision = lstWhackBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).Value;

                            // Plane hits 400 units or more along the ray are ignored before the
                            // box test, so a bullet only counts when its ray meets the plane
                            // closer than that and also passes through the matching box.
                            if (distancePlaneCollision < 400.0f)
                            {

                                if (lstWhackBobBullets[i].bulletRay.Intersects(lstBuildingBBoxesSet1[j]).HasValue)
                                {
                                    // Bullet reset
                                    lstWhackBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                                    // After hiding it, the bullet body is parked at the player's
                                    // position, and clearing IsActive removes it from this scan on
                                    // later calls.
                                    lstWhackBobBullets[i].bulletBody.position = Engine.playerPosition;
                                    lstWhackBobBullets[i].IsActive = false;
                                    // The hit point comes from the plane distance, not from the
                                    // box intersection: position + direction * distance. A ray
                                    // from (0,0,0) along (0,0,-1) with distance 120 gives
                                    // (0,0,-120); the Regenerate* and Blast* methods read this
                                    // field as the impact point.
                                    planeCollVector = lstWhackBobBullets[i].bulletRay.Position +
                                                                     lstWhackBobBullets[i].bulletRay.Direction * distancePlaneCollision;
                                    // Records which of the 28 building entries was struck.
                                    TestboundBoxNumber = j;
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            // false means no active bullet hit a building box on this call; planeCollVector and
            // TestboundBoxNumber keep their previous values.
            return false;
        }

        // collision check and reset for GreaseBobs
        public static bool CheckCollWithBuildingBoxesSetGreaseBob()
        {
            // Same steps as the WhackBob check, applied to lstGreaseBobBullets; it writes the same
            // shared fields, so the check that last returned true decides planeCollVector.
            for (int i = 0; i < lstGreaseBobBullets.Count; i++)
            {
                if (lstGreaseBobBullets[i].IsActive)
                {
                    for (int j = 0; j < 28; j++)
                    {
                        if (lstGreaseBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).HasValue)
                        {
                            distancePlaneCollision = lstGreaseBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).Value;

                            if (distancePlaneCollision < 400.0f)
                            {

                                if (lstGreaseBobBullets[i].bulletRay.Intersects(lstBuildingBBoxesSet1[j]).HasValue)
                                {
                                    // Bullet reset
                                    lstGreaseBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                                    lstGreaseBobBullets[i].bulletBody.position = Engine.playerPosition;
                                    lstGreaseBobBullets[i].IsActive = false;
                                    planeCollVector = lstGreaseBobBullets[i].bulletRay.Position +
                                                                     lstGreaseBobBullets[i].bulletRay.Direction * distancePlaneCollision;
                                    TestboundBoxNumber = j;
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }


        // collision check and reset for ElectricBobs
        public static bool CheckCollWithBuildingBoxesSetElectricBob()
        {
            // Same steps again for lstElectricBobBullets, sharing planeCollVector,
            // distancePlaneCollision and TestboundBoxNumber with the other two checks.
            for (int i = 0; i < lstElectricBobBullets.Count; i++)
            {
                if (lstElectricBobBullets[i].IsActive)
                {
                    for (int j = 0; j < 28; j++)
                    {
                        if (lstElectricBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).HasValue)
                        {
                            distancePlaneCollision = lstElectricBobBullets[i].bulletRay.Intersects(lstBuildingPlanesSet1[j]).Value;

                            if (distancePlaneCollision < 400.0f)
                            {

                                if (lstElectricBobBullets[i].bulletRay.Intersects(lstBuildingBBoxesSet1[j]).HasValue)
                                {
                                    // Bullet reset
                                    lstElectricBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                                    lstElectricBobBullets[i].bulletBody.position = Engine.playerPosition;
                                    lstElectricBobBullets[i].IsActive = false;
                                    planeCollVector = lstElectricBobBullets[i].bulletRay.Position +
                                                                     lstElectricBobBullets[i].bulletRay.Direction * distancePlaneCollision;
                                    TestboundBoxNumber = j;
                                    return true;
                                }
                            }

                        }
                    }
                }
            }
            return false;
        }

        // Bombs part
        // *********************
        
        public static void BlastZombiesWithWhackBobs()
        {
            // Runs only after RegenerateElectricBobs has set IsWhackBobGenerated; the flag is
            // cleared at the end, so a single call applies the blast.
            if (IsWhackBobGenerated)
            {
                // Roof zombies that are hidden or already electric-shocked are skipped; those
                // within 15 units of the impact point, inclusive, are frozen.
                for (int i = 0; i < lstRoofZombs.Count; i++)
                {
                    if (lstRoofZombs[i].roofZ.body.Visibility != ObjectVisibility.None)
                    {
                        if (!lstRoofZombs[i].IsEShocked)
                        {
                            if (Vector3.Distance(lstRoofZombs[i].roofZ.position, planeCollVector) <= 15.0f)
                            {
                                lstRoofZombs[i].IsFreezed = true;
                                // The direction runs from the impact point to the zombie. Impact
                                // at (0,0,0) and zombie at (3,0,4) gives (0.6,0,0.8).
                                lstRoofZombs[i].whackDirection = Vector3.Normalize(lstRoofZombs[i].roofZ.position - planeCollVector);
                                lstRoofZombs[i].freezeCT.timeFlagStart = false;
                                // Each affected zombie adds 20 to the running total, so three
                                // zombies in range add 60.
                                CalcPointForARoundEBomb += 20;
                            }
                        }
                    }
                }
                // Sliding zombies get the same visibility, shock and radius tests, the same freeze
                // and the same 20 points as roof zombies.
                for (int i = 0; i < lstSlidingZombs.Count; i++)
                {
                    if (lstSlidingZombs[i].slidingZ.body.Visibility != ObjectVisibility.None)
                    {
                        if (!lstSlidingZombs[i].IsEShocked)
                        {
                            if (Vector3.Distance(lstSlidingZombs[i].slidingZ.position, planeCollVector) <= 15.0f)
                            {
                                lstSlidingZombs[i].IsFreezed = true;
                                lstSlidingZombs[i].whackDirection = Vector3.Normalize(lstSlidingZombs[i].slidingZ.position - planeCollVector);
                                lstSlidingZombs[i].freezeCT.timeFlagStart = false;
                                CalcPointForARoundEBomb += 20;
                            }
                        }
                    }
                }

                // Adding points from electric bobs
                BloodSplatterCount += CalcPointForARoundEBomb;
                // The score text shows the same value that was just added to BloodSplatterCount,
                // and showScore turns the display on.
                scoreString = CalcPointForARoundEBomb.ToString();
                showScore = true;
                // Clearing the flag keeps the blast from being applied again on the next call
                // until another ElectricBob is spawned.
                IsWhackBobGenerated = false;
            }
        }

        /// <summary>
        /// Area effect of a GreaseBob, gated by IsGreaseBobGenerated, which RegenerateJellyBobs
        /// sets.
        /// </summary>
        public static void BlastZombiesWithGreaseBobs()
        {
            if (IsGreaseBobGenerated)
            {
                for (int i = 0; i < lstZombies.Count; i++)
                {
                    // Same 15-unit radius around planeCollVector, but every entry of lstZombies is
                    // tested without a visibility check; the zombie's state decides the effect.
                    if (Vector3.Distance(lstZombies[i].body.position, planeCollVector) <= 15.0f)
                    {

                        // only crawling zombies start sliding
                        if (lstZombies[i].state == ZombieState.Crawl)
                        {
                            lstZombies[i].state = ZombieState.Slide;
                            lstZombies[i].Chktime.timeFlagStart = false;
                            // 30 points per crawling zombie switched to Slide, so two such zombies
                            // add 60; zombies in any other state are left unchanged and score
                            // nothing.
                            CalcPointForARoundJBomb += 30;
                        }

                    }
                }
                BloodSplatterCount += CalcPointForARoundJBomb;
                scoreString = CalcPointForARoundJBomb.ToString();
                showScore = true;
                // Cleared so the slide effect is applied once per JellyBob spawn.
                IsGreaseBobGenerated = false;
            }
        }

        /// <summary>
        /// Builds an axis-aligned box centred on localPos + localOffset with full extent
        /// localBBSize. Example: pos (10,0,0), offset (0,5,0), size (4,10,4) gives min (8,0,-2) and
        /// max (12,10,2).
        /// </summary>
        public static BoundingBox ReturnBoundingBoxWithInRange(Vector3 localPos, Vector3 localOffset, Vector3 localBBSize)
        {
            return new BoundingBox((localPos + localOffset) - localBBSize / 2, (localPos + localOffset) + localBBSize / 2);
        }

        //  *************************
        // JellyBob functions
        // re generateor
        public static void RegenerateJellyBobs()
        {
            // Takes the first free slot in the JellyBob pool; when every slot is alive the call
            // does nothing and no grease blast is queued.
            tempJBobNumber = GetFreeJBob();
            if (tempJBobNumber >= 0)
            {
                // positon and activate jbob
                lstJBobs[tempJBobNumber].jBob.position = planeCollVector;
                // The bob sits exactly at the last building hit point, enlarged to scale 5.
                lstJBobs[tempJBobNumber].jBob.scale = 5.0f;
                lstJBobs[tempJBobNumber].jBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                lstJBobs[tempJBobNumber].IsAlive = true;
                // Clears the timer's start flag as it goes live, the same reset each Regenerate*
                // method applies before its Update* method checks that timer.
                lstJBobs[tempJBobNumber].jBobTime.timeFlagStart = false;
                lstJBobs[tempJBobNumber].jBob.UpdateWorld();

                // Queues BlastZombiesWithGreaseBobs around the same impact point.
                IsGreaseBobGenerated = true;
            }
        }

        // updator
        public static void UpdateJellyBobs()
        {
            // Visibility, not IsAlive, selects which JellyBobs are animated; each call adds (0.05,
            // 0.1, -0.05) to the rotation, so after 20 calls Y has grown by 2.0.
            for (int i = 0; i < lstJBobs.Count; i++)
            {
                if (lstJBobs[i].jBob.body.Visibility != ObjectVisibility.None)
                {
                    lstJBobs[i].jBob.rotation += new Vector3(0.05f, 0.1f, -0.05f);
                    // When the timer reports the 10.0 limit, the bob is hidden and IsAlive false
                    // lets GetFreeJBob hand the slot out again.
                    if (lstJBobs[i].jBobTime.CheckTimeCounter(10.0f))
                    {
                        lstJBobs[i].jBob.body.Visibility = ObjectVisibility.None;
                        lstJBobs[i].IsAlive = false;
                    }
                    lstJBobs[i].jBob.UpdateWorld();
                }
            }
        }

        // ElectricBob functions

        public static void UpdateElectricBobs()
        {
            // ElectricBobs spin only about Y, subtracting 0.1 per call, and use a 60.0 limit on
            // their timer before being hidden and freed.
            for (int i = 0; i < lstEBobs.Count; i++)
            {
                if (lstEBobs[i].eBob.body.Visibility != ObjectVisibility.None)
                {
                    lstEBobs[i].eBob.rotation -= new Vector3(0, 0.1f, 0);
                    if (lstEBobs[i].eBobTime.CheckTimeCounter(60.0f))
                    {
                        lstEBobs[i].eBob.body.Visibility = ObjectVisibility.None;
                        lstEBobs[i].IsAlive = false;
                    }
                    lstEBobs[i].eBob.UpdateWorld();
                }
            }
        }

        // DeathBob functions
        public static void UpdateDeathBobs()
        {
            // DeathBobs are selected by IsAlive and animate by switching among three models with a
            // per-object call counter.
            for (int i = 0; i < lstDBobs.Count; i++)
            {
                if (lstDBobs[i].IsAlive)
                {
                    // Counter values after the increment: 1 to 19 show dBob1, 20 to 39 dBob2, 40
                    // to 59 dBob3. At 60 it goes back to 0 and visibility stays as it was for that
                    // call, so the next call, at 1, shows dBob1 again; one cycle spans 60 calls.
                    lstDBobs[i].dBobCounter++;
                    if (lstDBobs[i].dBobCounter < 20)
                    {
                        lstDBobs[i].dBob1.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstDBobs[i].dBob2.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob3.body.Visibility = ObjectVisibility.None;
                    }
                    else if (lstDBobs[i].dBobCounter < 40)
                    {
                        lstDBobs[i].dBob1.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob2.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstDBobs[i].dBob3.body.Visibility = ObjectVisibility.None;
                    }
                    else if (lstDBobs[i].dBobCounter < 60)
                    {
                        lstDBobs[i].dBob1.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob2.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob3.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                    }
                    else
                    {
                        lstDBobs[i].dBobCounter = 0;
                    }

                    // Separately from the frame cycle, the timer's 5.0 limit ends the effect: all
                    // three models are hidden and IsAlive false returns the slot to GetFreeDBob.
                    if (lstDBobs[i].dBobTime.CheckTimeCounter(5.0f))
                    {
                        lstDBobs[i].dBob1.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob2.body.Visibility = ObjectVisibility.None;
                        lstDBobs[i].dBob3.body.Visibility = ObjectVisibility.None;

                        lstDBobs[i].IsAlive = false;
                    }
                    // All three models have UpdateWorld called on every live call, whether visible
                    // or not.
                    lstDBobs[i].dBob1.UpdateWorld();
                    lstDBobs[i].dBob2.UpdateWorld();
                    lstDBobs[i].dBob3.UpdateWorld();

                }
            }
        }


        //********************************************
        //regernation of electric bobs anf positoning
        public static void RegenerateElectricBobs()
        {
            // First-fit slot from the ElectricBob pool; nothing happens when the pool is full.
            tempEBobNumber = GetFreeEBob();
            if (tempEBobNumber >= 0)
            {
                // positon and activate ebob
                lstEBobs[tempEBobNumber].eBob.position = planeCollVector + new Vector3(0, 5, 0);
                lstEBobs[tempEBobNumber].eBob.rotation = new Vector3(1.57f, 0, 0);
                lstEBobs[tempEBobNumber].eBob.scale = 3.0f;
                lstEBobs[tempEBobNumber].eBob.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                lstEBobs[tempEBobNumber].IsAlive = true;
                lstEBobs[tempEBobNumber].eBobTime.timeFlagStart = false;
                lstEBobs[tempEBobNumber].eBob.UpdateWorld();

                // Setting IsWhackBobGenerated makes the next BlastZombiesWithWhackBobs call freeze
                // zombies around this same planeCollVector.
                IsWhackBobGenerated = true;
            }
        }

        //regernation of Death bobs anf positoning
        public static void RegenerateDeathBobs()
        {
            // All three DeathBob frames are placed at the impact point with the player's rotation
            // and left hidden; the counter starts at 0 here, so the first UpdateDeathBobs call
            // shows dBob1.
            tempDBobNumber = GetFreeDBob();
            if (tempDBobNumber >= 0)
            {
                // positon and activate dbob
                lstDBobs[tempDBobNumber].dBob1.position = planeCollVector;
                lstDBobs[tempDBobNumber].dBob1.rotation = Engine.playerRotation;
                lstDBobs[tempDBobNumber].dBob1.scale = 3.0f;
                lstDBobs[tempDBobNumber].dBob1.body.Visibility = ObjectVisibility.None;
                lstDBobs[tempDBobNumber].dBob1.UpdateWorld();

                lstDBobs[tempDBobNumber].dBob2.position = planeCollVector;
                lstDBobs[tempDBobNumber].dBob2.rotation = Engine.playerRotation;
                lstDBobs[tempDBobNumber].dBob2.scale = 3.0f;
                lstDBobs[tempDBobNumber].dBob2.body.Visibility = ObjectVisibility.None;
                lstDBobs[tempDBobNumber].dBob2.UpdateWorld();
    

                lstDBobs[tempDBobNumber].dBob3.position = planeCollVector;
                lstDBobs[tempDBobNumber].dBob3.rotation = Engine.playerRotation;
                lstDBobs[tempDBobNumber].dBob3.scale = 3.0f;
                lstDBobs[tempDBobNumber].dBob3.body.Visibility = ObjectVisibility.None;
                lstDBobs[tempDBobNumber].IsAlive = true;
                lstDBobs[tempDBobNumber].dBobTime.timeFlagStart = false;
                lstDBobs[tempDBobNumber].dBobCounter = 0;
                lstDBobs[tempDBobNumber].dBob3.UpdateWorld();

                // IsElectricBobGenerated is raised only after a free DeathBob slot was found and
                // filled.
                IsElectricBobGenerated = true;
            }
        }

        //- for generating objects
        public static int GetFreeDBob()
        {
            // Linear first-fit search: returns the lowest index whose IsAlive is false, or -1 when
            // every slot is alive or the list is empty; callers test for >= 0 before indexing.
            for (int i = 0; i < lstDBobs.Count; i++)
            {
                if (!lstDBobs[i].IsAlive)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same first-fit search over the ElectricBob pool.
        /// </summary>
        public static int GetFreeEBob()
        {
            for (int i = 0; i < lstEBobs.Count; i++)
            {
                if (!lstEBobs[i].IsAlive)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Same first-fit search over the JellyBob pool.
        /// </summary>
        public static int GetFreeJBob()
        {
             for (int i = 0; i < lstJBobs.Count; i++)
             {
                 if (!lstJBobs[i].IsAlive)
                 {
                     return i;
                 }
             }
            return -1;
        }
        // *************************


        public static int GetFreeHeliZMan()
        {
            // Unlike the bob pools, a HeliZMan slot counts as free when its heliZ body is hidden;
            // no alive flag is consulted.
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if (lstHeliZMans[i].heliZ.body.Visibility == ObjectVisibility.None)
                {
                    return i;
                }
            }
            return -1;
        }

        public bool VerifyThePlaneCollisionWithInRectange()
        {
            return false;
        }

        //collisions chekcs of all type of bullets
        //for heli, heliZman bullets
        public static bool CheckCollHeliBulletsWithHero()
        {
            // Tests each visible bullet of each living helicopter against a 5-unit sphere around
            // the player; the first hit hides and deactivates that bullet, plays the hit sound and
            // returns, so at most one hit is reported per call.
            for (int i = 0; i < lstHelis.Count; i++)
            {
                if (lstHelis[i].IsAlive)
                {
                    for (int j = 0; j < lstHelis[i].ammoBullets.Count; j++)
                    {
                        if (lstHelis[i].ammoBullets[j].bulletBody.body.Visibility != ObjectVisibility.None)
                        {
                            if (Vector3.Distance(Engine.playerPosition, lstHelis[i].ammoBullets[j].bulletBody.position) <= 5.0f)
                            {
                                lstHelis[i].ammoBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                lstHelis[i].ammoBullets[j].IsActive = false;

                                Engine.GameSound.SoundName = "hero_heli_gothit";
                                Engine.GameSound.PlaySound();

                                return true; // Player shot
                            }

                        }
                    }
                }
            }

            return false;
        }


        // Enemies collision with hero
        public static bool CheckCollHeliZBulletsWithHero()
        {
            // Each HeliZMan has one bullet, tested only while the shooter is visible and not hurt;
            // a hit hides the bullet and plays the hit sound.
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if ((lstHeliZMans[i].heliZ.body.Visibility != ObjectVisibility.None) && !lstHeliZMans[i].IsHurt)
                {
                    if (lstHeliZMans[i].heliZBullet.body.Visibility != ObjectVisibility.None)
                    {
                        if (Vector3.Distance(Engine.playerPosition, lstHeliZMans[i].heliZBullet.position) <= 5.0f)
                        {

                            lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;
                            Engine.GameSound.SoundName = "hero_heli_gothit";
                            Engine.GameSound.PlaySound();
                            return true; // Player shot
                        }

                    }
                }
            }

            return false;
        }

        // Enemies collision with hero
        public static bool CheckCollRoofZBulletsWithHero()
        {
            // Same 5-unit test for roof zombie bullets, skipping shooters that are hidden or hurt.
            for (int i = 0; i < lstRoofZombs.Count; i++)
            {
                if ((lstRoofZombs[i].roofZ.body.Visibility != ObjectVisibility.None) && !lstRoofZombs[i].IsHurt)
                {
                    if (lstRoofZombs[i].roofZBullet.body.Visibility != ObjectVisibility.None)
                    {
                        if (Vector3.Distance(Engine.playerPosition, lstRoofZombs[i].roofZBullet.position) <= 5.0f)
                        {

                            lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
                            Engine.GameSound.SoundName = "hero_heli_gothit";
                            Engine.GameSound.PlaySound();
                            return true; // Player shot
                        }

                    }
                }
            }

            return false;
        }

        // explosion and Other Particles functions

        public static void ExplodeBloodForHitWithLocation(Vector3 localPartPos)
        {
            // Sets the debris emitter to a burst of 10 particles 3 units above the given point
            // with the danger texture, and hands it the current camera position.
            DebrisParticleSystem.Emitter.BurstParticles = 10;
            DebrisParticleSystem.SetTexture("Textures/General/danger_128");
            DebrisParticleSystem.Emitter.PositionData.Position = localPartPos + new Vector3(0, 3, 0);
            DebrisParticleSystem.CameraPosition = Camera.viewPosition;
        }

        public static void ExplodeParticlesForGettingHit(Vector3 partPos)
        {
            DebrisParticleSystem.Emitter.BurstParticles = 10;
            // Same burst setup as the blood version but at the exact point with the mixed texture;
            // both write DebrisParticleSystem, so a later call replaces the earlier texture and
            // position.
            DebrisParticleSystem.SetTexture("Textures/General/mixed_128");
            DebrisParticleSystem.Emitter.PositionData.Position = partPos;
            DebrisParticleSystem.CameraPosition = Camera.viewPosition;
        }

        public static void ExplodeParticlesForGettingHit2(Vector3 particlePos)
        {
            FlashParticleSystem.CameraPosition = Camera.viewPosition;
            // The flash effect uses a burst of 2 particles at the given point.
            FlashParticleSystem.Emitter.BurstParticles = 2;
            FlashParticleSystem.Emitter.PositionData.Position = particlePos;
        }

        public static void ExplodeParticlesGrand(Vector3 partPos, Color localColor, int localInten)
        {
            // Moves the explosion system to partPos through its world matrix and sets intensity
            // and colour before arming the 1.0 interval auto-explosion.
            mcExplosionParticleSystem.World = Matrix.CreateTranslation(partPos);
            mcExplosionParticleSystem.ExplosionIntensity = localInten;
            mcExplosionParticleSystem.ExplosionColor = localColor;
            mcExplosionParticleSystem.SetupToAutoExplodeEveryInterval(1.0f);
        }

        public static bool CheckForDialogueBoxOn(Vector3 checkPosition)
        {
            // Strictly closer than 5 units; a distance of exactly 5 returns false.
            if (Vector3.Distance(Engine.playerPosition, checkPosition) < 5.0f)
            {
                return true;
            }
            return false;
        }

        public static Vector2 Convert3DTo2D(Vector3 vector3D)
        {
            Vector2 result = new Vector2();
            // Projects through view and then projection into clip space; points whose Z is not
            // above 0 return (0,0).
            Vector4 vector4 = Vector4.Transform(vector3D, Camera.view * Camera.projection);
            if (vector4.Z > 0.0f)
            {
                // A W of zero is replaced by 0.000001 so the divisions below cannot divide by
                // zero.
                if (vector4.W == 0.0f)
                    vector4.W = 1E-06f;
                Vector3 vector3 = new Vector3(vector4.X / vector4.W, vector4.Y / vector4.W, vector4.Z / vector4.W);
                // Maps normalised device coordinates from -1..1 onto a fixed 1280x720 screen,
                // flipping Y so it grows downward: (0,0) gives (640,360), (1,1) gives (1280,0) and
                // (-1,-1) gives (0,720).
                result.X = vector3.X * 1280f / 2.0f + 1280f / 2.0f;
                result.Y = -vector3.Y * 720f / 2.0f + 720f / 2.0f;
            }
            return result;
        }

        public static void UpdateTestBullet()
        {
            // Keeps the test bullet at scale 0.5 and spins it 0.05 about Y per call.
            bulletForTest.scale = 0.5f;
            bulletForTest.rotation.Y += 0.05f;
            bulletForTest.UpdateWorld();
        }

        // functions regrading the Men +++++++++++++++++++

        public static void RegenerateAllZombies()
        {
            for (int i = 0; i < lstZombies.Count; i++)
            {
                // Revives only Dead zombies, and only while totalZombiesGenerated is below
                // totalZombiesToBeShot; that comparison is evaluated again for each list entry.
                if (lstZombies[i].state == ZombieState.Dead && totalZombiesGenerated < totalZombiesToBeShot)
                {
                    lstZombies[i].ReGenerateThisZombie();
                }
            }
        }

        public static void RegenerateWalkZombies()
        {
            for (int i = 0; i < lstWalkZombies.Count; i++)
            {
                // Same rule for walk zombies, comparing totalWalkzombiePresent against
                // totalWalkZombiesGen.
                if (lstWalkZombies[i].state == WalkZombieState.Dead && totalWalkzombiePresent < totalWalkZombiesGen)
                {
                    lstWalkZombies[i].ReGenerateThisWalkZombie();
                }
            }
        }

        public static bool IsInsideOuterBoundary(Vector3 pos)
        {
            // Any containment result other than Contains, such as Disjoint, counts as outside.
            if (levelOuterBoundaryBB.Contains(pos)!=ContainmentType.Contains)
            {
                return false;
            }
            return true;
        }

        public static void PositionAvatar()
        {

            // Position for the first levels
            if (CurrentGameModeNumber == 0 || CurrentGameModeNumber == 3)
            {
                // Game modes 0 and 3 start the player at height 50; every other mode uses 270,
                // with the same X and Z of 0 and 400.
                Engine.playerPosition = new Vector3(0f, 50f, 400f);
                machineGunPosition = new Vector3(0f, 71.5f, 400f);
                Engine.aimRotation = new Vector3(0.0f, 0.0f, 0.0f);
                Engine.playerRotation = new Vector3(0.0f, 0.0f, 0.0f);

                // machine gun wiht player update
                machineGun.position = new Vector3(0f, 51.5f, 400f);
                // Both branches give the machine gun the rotation (0, 1.57, -1.57) and zero the
                // aim and player rotations.
                Engine.machineGunRotation = new Vector3(0f, 1.57f, -1.57f);
                machineGun.UpdateWorld();
            }
            else
            {
                Engine.playerPosition = new Vector3(0f, 270f, 400f);
                machineGunPosition = new Vector3(0f, 271.5f, 400f);
                Engine.aimRotation = new Vector3(0.0f, 0.0f, 0.0f);
                Engine.playerRotation = new Vector3(0.0f, 0.0f, 0.0f);

                // machine gun wiht player update
                machineGun.position = new Vector3(0f, 271.5f, 400f);
                Engine.machineGunRotation = new Vector3(0f, 1.57f, -1.57f);
                machineGun.UpdateWorld();
            }

            // Building and floor numbers return to 0 whichever start height was chosen.
            BuildingNumber = 0;
            PlayerFloorNo = 0;
        }

        // this function controlls the elevator part
        public static void UpdateElevator()
        {
            if (civilianElevator.body.Visibility != ObjectVisibility.None)
            {
                // The elevator follows lstCivilians[0], so that list needs at least one entry; its
                // position and rotation are the civilian's plus fixed offsets, with scales set to
                // (1.2, 2.2, 1.2).
                civilianElevator.scales = new Vector3(1.2f, 2.2f, 1.2f);
                civilianElevator.position = lstCivilians[0].body.position + elevatorOffset;
                civilianElevator.rotation = lstCivilians[0].body.Rotation + elevatorRotOffset;

                civilianElevator.UpdateWorld();
            }
        }

        static public void PositionCivilianPerLevel()
        {
            // Civilian 0 is positioned first because the elevator position below is computed from
            // it.
            PositionOneCivilian(0);
            // For level accordingly
            if (LevelBaseBuildingSide[currentLevel]==ZombieSide.NorthEast || LevelBaseBuildingSide[currentLevel] == ZombieSide.NorthWest
                    || LevelBaseBuildingSide[currentLevel] == ZombieSide.SouthEast || LevelBaseBuildingSide[currentLevel] == ZombieSide.SouthWest)
            {
                // Only the four diagonal sides for currentLevel place and show the elevator; for
                // any other side its position and visibility stay as they were.
                civilianElevator.position = lstCivilians[0].body.position + elevatorOffset;
                civilianElevator.body.Visibility = (ObjectVisibility)7;
                civilianElevator.UpdateWorld();
            }
        }
    }
}
