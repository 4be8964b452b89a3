/*
 * Runs the per-call behaviour of the rooftop shooters, the attack helicopters and their bullets,
 * which all live in static lists and counters shared across the SceneEnv partial class. The roof
 * update methods move each shooter's single bullet, test every active pistol bullet against the
 * shooter's box, play out the shocked, frozen and hurt phases on timers, and award score when a
 * shooter is removed. On the helicopter side, dead entries respawn at fixed points, fly up and
 * down while facing the player and fire one bullet each; once IsItCollapsing is set, they burn and
 * fall instead. Range queries report whether any heli or heli-Z is in a near band or a deadly
 * band, and the hero-collision methods turn bullet hits into health loss and controller rumble.
 * BlastZombiesWithElectricBobs marks shooters near planeCollVector as shocked, and UpdateRoofZMans
 * then plays that shock out over later calls.
 */
using System;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework;

namespace QualeNix
{
    public partial class SceneEnv
    {

        #region SceneEnvironment
        //************************************************************************



        public static void UpdateRoofZMansTest()
        {
            // This update variant gives any shocked, frozen or hurt entry only its UpdateWorld
            // call. The remaining entries move their bullet by the shared incrTesting vector, take
            // pistol hits, face the player and fire without waiting on a timer.
            for (int i = 0; i < lstRoofZombs.Count; i++)
            {
                // Hidden shooters are skipped completely, including their UpdateWorld call, so
                // setting Visibility to None is what takes an entry out of play.
                if (lstRoofZombs[i].roofZ.body.Visibility != ObjectVisibility.None)
                {

                    if (lstRoofZombs[i].IsEShocked)
                    {
                        //do nothing

                    }
                    else
                    {

                        if (lstRoofZombs[i].IsFreezed)
                        {
                            //do nothing

                        }
                        else
                        {
                            if (lstRoofZombs[i].IsHurt)
                            {
                                //do nothing

                            }
                            else
                            {

                                // Berserk Human Missile

                                if (lstRoofZombs[i].roofZBullet.body.Visibility != ObjectVisibility.None)
                                {
                                    // The bullet moves by the fixed incrTesting vector rather than
                                    // by bulletDirection. This method never hides it, so once
                                    // visible it keeps travelling and blocks any further shot from
                                    // this method.
                                    lstRoofZombs[i].roofZBullet.position += incrTesting;
                                    lstRoofZombs[i].roofZBullet.UpdateWorld();

                                   

                                }

                                //collision with player's bullet

                                for (int j = 0; j < pistolGun.lstBullets.Count; j++)
                                {
                                    if (pistolGun.lstBullets[j].IsActive)
                                    {
                                        // The pistol bullet is treated as a ray. Ray.Intersects on
                                        // a BoundingBox returns a nullable distance, so HasValue
                                        // means the ray crosses the box built from the shooter
                                        // position, roofZOffset and roofZBBSize.
                                        if (pistolGun.lstBullets[j].bulletRay.Intersects(ReturnBoundingBoxWithInRange(lstRoofZombs[i].roofZ.position, roofZOffset, roofZBBSize)).HasValue)
                                        {
                                            // The spent pistol bullet is hidden, parked at the
                                            // player's position and marked inactive, so the
                                            // IsActive test skips it from then on. The loop keeps
                                            // going, so every active bullet whose ray hits this
                                            // box in the same call is consumed.
                                            pistolGun.lstBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                            pistolGun.lstBullets[j].bulletBody.position = Engine.playerPosition;
                                            pistolGun.lstBullets[j].IsActive = false;

                                            // Marks the shooter hurt and clears the start flags of
                                            // hurtCT and bulletCT, the counters that the hurt
                                            // countdown and the fire timer in UpdateRoofZMans read
                                            // through CheckTimeCounter.
                                            lstRoofZombs[i].IsHurt = true;
                                            lstRoofZombs[i].hurtCT.timeFlagStart = false;

                                            lstRoofZombs[i].bulletCT.timeFlagStart = false;

                                            // This calls the Blood particle system, which explodes and collects around the destroyed cop


                                            ExplodeBloodForHitWithLocation(lstRoofZombs[i].roofZ.position);

                                        }


                                    }
                                }




                                //rotation of the Option

                                if (!lstRoofZombs[i].IsFreezed)
                                {
                                    // Only the yaw from Util.AngleTo is kept, so the model turns
                                    // about Y toward the player and its X and Z rotation are
                                    // zeroed on each call.
                                    lstRoofZombs[i].roofZ.rotation = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstRoofZombs[i].roofZ.position)).Y, 0);
                                }

                                //generate a bullet

                                if (lstRoofZombs[i].roofZBullet.body.Visibility == ObjectVisibility.None)
                                {
                                    // Fires only when the vertical gap to the player is under 200
                                    // units. For example, a shooter at Y 500 fires at a player at
                                    // Y 350 (gap 150) but not at one at Y 250 (gap 250).
                                    if (Math.Abs((lstRoofZombs[i].roofZ.position.Y) - Engine.playerPosition.Y) < 200f)
                                    {

                                            // The shot starts at the shooter and copies its
                                            // facing. It stores a fixed unit direction toward
                                            // where the player stands now, so the bullet does not
                                            // steer afterwards.
                                            lstRoofZombs[i].roofZBullet.scale = 2f;
                                            lstRoofZombs[i].roofZBullet.position = lstRoofZombs[i].roofZ.position;
                                            lstRoofZombs[i].roofZBullet.rotation = lstRoofZombs[i].roofZ.rotation;
                                            lstRoofZombs[i].bulletDirection = Vector3.Normalize(Engine.playerPosition - (lstRoofZombs[i].roofZ.position));
                                            lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.Rendered;

                                            //set the gun sound
                                            Engine.GameSound.SoundName = "pistol2";
                                            // This sound is played for every shot fired here.
                                            Engine.GameSound.PlaySound();


                                        }
                                }
                            }
                        }

                    }

                    // Rebuilds the shooter's world transform on every call while it is visible,
                    // whichever branch ran.
                    lstRoofZombs[i].roofZ.UpdateWorld();

                }
            }
        }



        //Auto Pilot

        public static void UpdateRoofZMans()
        {
            // Main roof-shooter update. A visible entry is either hurt, in which case it tips
            // over, sinks and is removed after the hurt timer, or not hurt, in which case it moves
            // its bullet, takes pistol hits, faces the player and either fires or plays out a
            // shock or freeze.
            for (int i = 0; i < lstRoofZombs.Count; i++)
            {
                if (lstRoofZombs[i].roofZ.body.Visibility != ObjectVisibility.None)
                {
                  
                    // The hurt branch repeats until hurtCT.CheckTimeCounter(2f) passes. At that
                    // point every phase flag is cleared, so the entry can be reused once something
                    // makes it visible again.
                    if (lstRoofZombs[i].IsHurt)
                    {
                        // Play the shriek after this once (Zombie)

                        if (lstRoofZombs[i].IsDeadShriekDone == false)
                        {
                            // IsDeadShriekDone limits the grunt to the first hurt call, and it is
                            // cleared when the shooter is removed.
                            PlayRandomGrunSound();
                            lstRoofZombs[i].IsDeadShriekDone = true;
                        }



                        //remove the bullet if it is alive

                        if (lstRoofZombs[i].roofZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            // A bullet still in flight disappears as soon as its shooter is hurt,
                            // so it can no longer reach the player.
                            lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
                        }


                        //rotation to the cop
                        if (lstRoofZombs[i].roofZ.rotation.X < 1.57f)
                        {
                            // Adds the common tip rate plus i times heliZYRotRandomIncr, so entry
                            // 0 gets no extra tilt and each higher index tips faster. The tipping
                            // stops once rotation.X reaches 1.57.
                            lstRoofZombs[i].roofZ.rotation += heliZRotIncr;
                            lstRoofZombs[i].roofZ.rotation += i * heliZYRotRandomIncr;
                        }

                        // Sinks by 0.001 in Y on each hurt call, a slight drift while the body
                        // tips over.
                        lstRoofZombs[i].roofZ.position -= new Vector3(0f, 0.001f, 0f);

                        if (lstRoofZombs[i].hurtCT.CheckTimeCounter(2f))
                        {
                            // Removal hides both the shooter and its bullet and clears IsEShocked,
                            // IsFreezed, IsHurt and IsDeadShriekDone, so no phase carries over to
                            // the next time the entry is shown.
                            lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.None;
                            lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
                            lstRoofZombs[i].IsEShocked = false;
                            lstRoofZombs[i].IsFreezed = false;
                            lstRoofZombs[i].IsHurt = false;
                            lstRoofZombs[i].IsDeadShriekDone = false;

                            // After the tutorial, a kill counts toward NoOfRoofZMansShot, adds 50
                            // to BloodSplatterCount and shows a "50" popup. During the tutorial
                            // only the tutorial kill count rises and no score is shown.
                            if (IsTeachingToPlayerDone)
                            {
                                NoOfRoofZMansShot++;

                                // Blood Splatter displayer

                                BloodSplatterCount += 50;
                                scoreString = "50";
                                showScore = true;
                            }
                            else
                            {
                                NoOfRoofZombiesKilledInTutMode++;
                            }

                        }



                    }

                    else
                    {
                        //Was not hurt




                        //random creating and moving Bullets- ZBullet

                        if (lstRoofZombs[i].roofZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            // The distance is measured from the shooter before this call's move.
                            // It sets both the speed and the range cut-off below.
                            distanceBulletFromRoofZ = Vector3.Distance(lstRoofZombs[i].roofZBullet.position, lstRoofZombs[i].roofZ.position);

                            // Near the shooter the bullet moves 10 units per call along the unit
                            // bulletDirection, and 5 units farther out. From a stationary shooter
                            // that means 25 calls to reach 250, then 50 more to reach 500.
                            if (distanceBulletFromRoofZ < 250f)
                            {
                                lstRoofZombs[i].roofZBullet.position += lstRoofZombs[i].bulletDirection * 10;
                            }
                            else
                            {
                                lstRoofZombs[i].roofZBullet.position += lstRoofZombs[i].bulletDirection * 5;
                            }


                            // When a measured distance exceeds 500, the bullet is put back on the
                            // shooter and hidden, which frees the slot for a new shot. This test
                            // uses the distance taken before the move just applied.
                            if (distanceBulletFromRoofZ > 500f)
                            {
                                lstRoofZombs[i].roofZBullet.position = lstRoofZombs[i].roofZ.position;
                                lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;

                            }
                            else
                            {
                                //collide with player
                                if (Vector3.Distance(Engine.playerPosition, lstRoofZombs[i].roofZBullet.position) <= 5f)
                                {
                                    // A hit is any post-move bullet position within 5 units of the
                                    // player. The bullet is hidden at once, so one bullet counts
                                    // only once.
                                    lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;

                                    // The 2 points of damage apply only after the tutorial; during
                                    // the tutorial the rumble and the sound still run.
                                    if (IsTeachingToPlayerDone)
                                    {
                                        PlayerHealth -= 2f;
                                    }

                                    // Rumble and the player-hurt counter restart only when the
                                    // player is not already flagged hurt, so repeated hits within
                                    // one hurt spell do not restart them.
                                    if (IsPlayerHurtInGame == false)
                                    {
                                            Engine.LeftMotorVal = 0.3f;
                                            Engine.RightMotorVal = 0.3f;
                                            IsPlayerHurtInGame = true;
                                            playerHurtCT.timeFlagStart = false;
                                    }

                                    //play player hurt sound
                                    Engine.GameSound.SoundName = "hero_heli_gothit";
                                    // The hit sound plays on every hit, even during an ongoing
                                    // hurt spell.
                                    Engine.GameSound.PlaySound();


                                }
                            }

                            // The bullet transform is rebuilt even on the call that hides the
                            // bullet.
                            lstRoofZombs[i].roofZBullet.UpdateWorld();
                           

                        }


                        //collision with player's bullet

                        for (int j = 0; j < pistolGun.lstBullets.Count; j++)
                        {
                            // Hit handling matches UpdateRoofZMansTest. Here it also runs while
                            // the shooter is shocked or frozen, so a pistol hit moves it straight
                            // into the hurt phase and cuts that shock or freeze short.
                            if (pistolGun.lstBullets[j].IsActive)
                            {
                                if (pistolGun.lstBullets[j].bulletRay.Intersects(ReturnBoundingBoxWithInRange(lstRoofZombs[i].roofZ.position, roofZOffset, roofZBBSize)).HasValue)
                                {
                                    pistolGun.lstBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                    pistolGun.lstBullets[j].bulletBody.position = Engine.playerPosition;
                                    pistolGun.lstBullets[j].IsActive = false;

                                    // Clearing the start flags of hurtCT and bulletCT goes with
                                    // entering the hurt phase, whose end is tested through
                                    // hurtCT.CheckTimeCounter(2f) on later calls.
                                    lstRoofZombs[i].IsHurt = true;
                                    lstRoofZombs[i].hurtCT.timeFlagStart = false;

                                    lstRoofZombs[i].bulletCT.timeFlagStart = false;

                                    // This calls the Blood particle system, which explodes and collects around the destroyed cop


                                    ExplodeBloodForHitWithLocation(lstRoofZombs[i].roofZ.position);

                                }

                            }
                        }




                        //rotation of the Option

                        if (!lstRoofZombs[i].IsFreezed)
                        {
                            // Frozen shooters keep their current rotation, which lets the
                            // whackRotation spin in the freeze branch build up across calls.
                            lstRoofZombs[i].roofZ.rotation = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstRoofZombs[i].roofZ.position)).Y, 0);
                        }

                        //generate a bullet

                        if (!lstRoofZombs[i].IsEShocked && !lstRoofZombs[i].IsFreezed)
                        {
                            // At most one bullet per shooter is in flight: a new one is made only
                            // after the previous one was hidden, either by range or by hitting the
                            // player.
                            if (lstRoofZombs[i].roofZBullet.body.Visibility == ObjectVisibility.None)
                            {
                                // The vertical gap limit here is 300 units. The shot also waits
                                // for bulletCT.CheckTimeCounter with the shooter's own
                                // randomBulletTime, so shooters that are all in range do not fire
                                // in lockstep.
                                if (Math.Abs((lstRoofZombs[i].roofZ.position.Y) - Engine.playerPosition.Y) < 300f)
                                {
                                    if (lstRoofZombs[i].bulletCT.CheckTimeCounter(lstRoofZombs[i].randomBulletTime))
                                    {

                                        // Same setup as in the variant method, but at scale 1 and
                                        // with no firing sound. UpdateWorld runs immediately so
                                        // the bullet is drawn at its start point.
                                        lstRoofZombs[i].roofZBullet.scale = 1f;
                                        lstRoofZombs[i].roofZBullet.position = lstRoofZombs[i].roofZ.position;
                                        lstRoofZombs[i].roofZBullet.rotation = lstRoofZombs[i].roofZ.rotation;
                                        lstRoofZombs[i].bulletDirection = Vector3.Normalize(Engine.playerPosition - (lstRoofZombs[i].roofZ.position ));
                                        lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.Rendered;
                                        lstRoofZombs[i].roofZBullet.UpdateWorld();
                                    }


                                }
                            }
                        }
                        else
                        {
                            //Electric shock sound and movement and vanish

                            if (lstRoofZombs[i].IsEShocked)
                            {
                                // Moves the shooter by +roofZShakeOffset and −roofZShakeOffset on
                                // alternate calls, so it shakes in place with no net drift over
                                // each pair of calls.
                                if (lstRoofZombs[i].moveZLeft == false)
                                {
                                    lstRoofZombs[i].roofZ.position += roofZShakeOffset;
                                    lstRoofZombs[i].moveZLeft = true;
                                }
                                else
                                {
                                    lstRoofZombs[i].roofZ.position -= roofZShakeOffset;
                                    lstRoofZombs[i].moveZLeft = false;

                                }

                                // The shock effect follows the shooter and stays visible until the
                                // freezeCT check for 3 passes.
                                lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.Rendered;
                                lstRoofZombs[i].roofZEShock.position = lstRoofZombs[i].roofZ.position;
                                lstRoofZombs[i].roofZEShock.UpdateWorld();


                                // When freezeCT.CheckTimeCounter(3f) passes, the effect is hidden
                                // and the shooter enters the hurt phase with the hurtCT and
                                // bulletCT flags cleared. IsEShocked stays set until the hurt
                                // phase ends.
                                if (lstRoofZombs[i].freezeCT.CheckTimeCounter(3f))
                                {
                                    lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.None;
                                    lstRoofZombs[i].roofZEShock.UpdateWorld();

                                    lstRoofZombs[i].IsHurt = true;
                                    lstRoofZombs[i].hurtCT.timeFlagStart = false;

                                    lstRoofZombs[i].bulletCT.timeFlagStart = false;

                                }


                            }
                            else if (lstRoofZombs[i].IsFreezed)
                            {

                                // A frozen shooter drifts along its whackDirection by half a unit
                                // per call and spins by whackRotation until
                                // freezeCT.CheckTimeCounter(2f) passes.
                                lstRoofZombs[i].roofZ.position += lstRoofZombs[i].whackDirection * 0.5f;
                                lstRoofZombs[i].roofZ.rotation += whackRotation;

                                if (lstRoofZombs[i].freezeCT.CheckTimeCounter(2f))
                                {
                                    // Same hand-off to the hurt phase as the shock path, but after
                                    // the shorter check for 2.
                                    lstRoofZombs[i].IsHurt = true;
                                    lstRoofZombs[i].hurtCT.timeFlagStart = false;

                                    lstRoofZombs[i].bulletCT.timeFlagStart = false;
                                }

                            }


                        }

                    }

                    // Every visible shooter gets its transform rebuilt, whichever state branch
                    // ran.
                    lstRoofZombs[i].roofZ.UpdateWorld();

                }
            }
        }



        public static bool SetTheClosebyHeliZMans()
        {


            // Returns true on the first visible, unhurt heli-Z whose distance to the player lies
            // strictly between 250 and 400. Once one matches, later entries are not examined.
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if (lstHeliZMans[i].heliZ.body.Visibility != ObjectVisibility.None)
                {
                    if (!lstHeliZMans[i].IsHurt)
                    {
                        // distanceOfHeliZToPlayer is shared state that keeps the last distance
                        // computed, which is the matching entry's distance when the method returns
                        // true.
                        distanceOfHeliZToPlayer = Vector3.Distance(lstHeliZMans[i].heliZ.position, Engine.playerPosition);


                        // This band and the one in SetTheDeadlyCloseByHeliZMans do not overlap. At
                        // 250 only the deadly test is true, at 300 only this one, and at 400 or
                        // beyond neither.
                        if (distanceOfHeliZToPlayer < 400f && distanceOfHeliZToPlayer > 250f)
                        {
                            return true;
                        }
                    }

                }
            }



            return false;

        }

        public static bool SetTheDeadlyCloseByHeliZMans()
        {


            // Returns true on the first visible, unhurt heli-Z within 250 units of the player,
            // with the same early exit as the method above.
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if (lstHeliZMans[i].heliZ.body.Visibility != ObjectVisibility.None)
                {
                    if (!lstHeliZMans[i].IsHurt)
                    {
                        distanceOfHeliZToPlayer = Vector3.Distance(lstHeliZMans[i].heliZ.position, Engine.playerPosition);


                        if (distanceOfHeliZToPlayer <= 250f)
                        {
                            return true;
                        }
                    }



                }
            }



            return false;

        }



        public static bool SetTheClosebyHelis()
        {


            // The same near-band query for helicopters, skipping hidden and collapsing ones: it is
            // true for distances strictly between 350 and 550.
            for (int i = 0; i < lstHelis.Count; i++)
            {
                if (lstHelis[i].hCop.body.Visibility != ObjectVisibility.None)
                {
                    if (!lstHelis[i].IsItCollapsing)
                    {
                        distanceOfHeliToPlayer = Vector3.Distance(lstHelis[i].hCop.position, Engine.playerPosition);


                        // For example, a heli at 400 units counts here. At 350 it counts only for
                        // SetTheDeadlyCloseByHelis, and at 550 or more neither method reports it.
                        if (distanceOfHeliToPlayer < 550f && distanceOfHeliToPlayer > 350f)
                        {
                            return true;
                        }
                    }



                }
            }



            return false;

        }


        public static bool SetTheDeadlyCloseByHelis()
        {


            // Besides answering whether any visible, non-collapsing heli is within 350 units, this
            // method sets each heli's IsPlayerLocked flag as it walks the list.
            for (int i = 0; i < lstHelis.Count; i++)
            {
                if (lstHelis[i].hCop.body.Visibility != ObjectVisibility.None)
                {
                    if (!lstHelis[i].IsItCollapsing)
                    {
                        distanceOfHeliToDeadlyPlayer = Vector3.Distance(lstHelis[i].hCop.position, Engine.playerPosition);


                        // set player lock

                        distHeightToPlayer = Math.Abs(lstHelis[i].hCop.position.Y - Engine.playerPosition.Y);
                        // A heli within 50 units of the player's height is locked, and
                        // UpdateTheHelis turns that into the slowSpeed crawl. For example, heli Y
                        // 420 and player Y 400 give a gap of 20, so it locks.
                        if (distHeightToPlayer <= 50f)
                        {
                            lstHelis[i].IsPlayerLocked = true;
                        }
                        else
                        {
                            lstHelis[i].IsPlayerLocked = false;
                        }



                        if (distanceOfHeliToDeadlyPlayer <= 350f)
                        {
                            // Because of the early return, helis after the first one within 350
                            // units keep the IsPlayerLocked value from an earlier call.
                            return true;
                        }

                    }


                }
            }



            return false;

        }
        
        //Art-Auto pilot

        public static void RegenerateHelicopters()
        {

            // Walks every slot and revives dead helis while NoOfHelisPresent is below the cap for
            // currentLevel. The count is rechecked per slot, so with a cap of 3 and 1 present, at
            // most two dead slots come back in one call, lowest index first.
            for (int i = 0; i < lstHelis.Count; i++)
            {
                if (NoOfHelisPresent < NoOfHelicoptersPerLevel[currentLevel])
                {
                    if (!lstHelis[i].IsAlive)
                    {
                        // based on i

                        if (i == 0)
                        {
                            // Spawn points depend only on the slot index. Slots 3 and above all
                            // share the last point.
                            lstHelis[i].hCop.position = new Vector3(200f, 850f, 205f);
                        }
                        else if (i == 1)
                        {
                            lstHelis[i].hCop.position = new Vector3(0f, 850f, -205f);
                        }
                        else if (i == 2)
                        {
                            lstHelis[i].hCop.position = new Vector3(0f, 850f, 205f);
                        }
                        else
                        {
                            lstHelis[i].hCop.position = new Vector3(-200f, 850f, 205f);
                        }

                        // A revived heli starts at 100 health, with the body and both propellers
                        // rendered and casting shadows.
                        lstHelis[i].Health = 100f;




                        //make them visible

                        lstHelis[i].hCop.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstHelis[i].topPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                        lstHelis[i].frontPropeller.body.Visibility = ObjectVisibility.RenderedAndCastShadows;


                        //set the direction flag

                        lstHelis[i].IsItMovingUpward = false;

                        // Clears the collapse state and the upward flag. The spawn height of 850
                        // is above the 720 limit in UpdateTheHelis, which keeps IsItMovingUpward
                        // false while the heli is at or above 720.
                        lstHelis[i].IsItCollapsing = false;
                        lstHelis[i].IsAlive = true;
                        // Each revival raises NoOfHelisPresent, which caps further revivals in the
                        // same loop.
                        NoOfHelisPresent++;
                    }
                }
            }



        }

        public static void UpdateTheHelis()
        {
            // Per-call update for live helis. A flying heli moves by its own speed, or by the
            // shared slowSpeed when player-locked, faces the player and fires. A collapsing heli
            // burns, spins and falls until it is removed.
            for (int i = 0; i < lstHelis.Count; i++)
            {
                if (lstHelis[i].IsAlive)
                {
                    if (!lstHelis[i].IsItCollapsing)
                    {
                        if (!lstHelis[i].IsItMovingUpward)
                        {
                            //moving forward

                            if (!lstHelis[i].IsPlayerLocked)
                            {
                                // When not moving upward, speed is subtracted. The turn-around
                                // checks after the branches flip IsItMovingUpward at Y 80 and Y
                                // 720.
                                lstHelis[i].hCop.position -= lstHelis[i].speed;

                                // The body takes the yaw toward the player plus the fixed
                                // rotationHeliOffset applied to every heli.
                                RotationCalc = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstHelis[i].hCop.position)).Y, 0);
                                lstHelis[i].hCop.rotation = RotationCalc + rotationHeliOffset;


                                // The top propeller sits at the body position and spins by
                                // topPropRotSpeed each call.
                                lstHelis[i].topPropeller.position = lstHelis[i].hCop.position;
                                lstHelis[i].topPropeller.rotation -= lstHelis[i].topPropRotSpeed;

                                // frontPropOffset is expressed in the heli's own frame. Rotating
                                // it by the matrix built from the body rotation keeps the front
                                // propeller at the same spot on the body however the heli faces.
                                transformMatrix = MathUtil.Vector3ToMatrix(lstHelis[i].hCop.rotation);
                                transformedOffset = Vector3.Transform(lstHelis[i].frontPropOffset, transformMatrix);

                                lstHelis[i].frontPropeller.position = lstHelis[i].hCop.position + transformedOffset;
                                lstHelis[i].frontPropeller.rotation -= lstHelis[i].frontPropRotSpeed;





                            }
                            else
                            {
                                // No incrimental move only slow move forward

                                lstHelis[i].hCop.position -= slowSpeed;

                                // In the locked branch the body moved by slowSpeed instead of its
                                // own speed; facing and propeller placement follow the same steps
                                // as the unlocked branch.
                                RotationCalc = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstHelis[i].hCop.position)).Y, 0);
                                lstHelis[i].hCop.rotation = RotationCalc + rotationHeliOffset;


                                lstHelis[i].topPropeller.position = lstHelis[i].hCop.position;
                                lstHelis[i].topPropeller.rotation -= lstHelis[i].topPropRotSpeed;

                                transformMatrix = MathUtil.Vector3ToMatrix(lstHelis[i].hCop.rotation);
                                transformedOffset = Vector3.Transform(lstHelis[i].frontPropOffset, transformMatrix);

                                lstHelis[i].frontPropeller.position = lstHelis[i].hCop.position + transformedOffset;
                                lstHelis[i].frontPropeller.rotation -= lstHelis[i].frontPropRotSpeed;


                            }


                        }
                        else
                        {
                            //move upward

                            if (!lstHelis[i].IsPlayerLocked)
                            {
                                // Moving upward adds speed instead of subtracting it, with the
                                // same facing and propeller updates.
                                lstHelis[i].hCop.position += lstHelis[i].speed;

                                RotationCalc = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstHelis[i].hCop.position)).Y, 0);
                                lstHelis[i].hCop.rotation = RotationCalc + rotationHeliOffset;




                                lstHelis[i].topPropeller.position = lstHelis[i].hCop.position;
                                lstHelis[i].topPropeller.rotation -= lstHelis[i].topPropRotSpeed;

                                transformMatrix = MathUtil.Vector3ToMatrix(lstHelis[i].hCop.rotation);
                                transformedOffset = Vector3.Transform(lstHelis[i].frontPropOffset, transformMatrix);

                                lstHelis[i].frontPropeller.position = lstHelis[i].hCop.position + transformedOffset;
                                lstHelis[i].frontPropeller.rotation -= lstHelis[i].frontPropRotSpeed;







                            }
                            else
                            {
                                // Moving upward while locked adds slowSpeed, the crawl counterpart
                                // of the line above.
                                lstHelis[i].hCop.position += slowSpeed;

                                RotationCalc = new Vector3(0, Util.AngleTo(Engine.playerPosition, (lstHelis[i].hCop.position)).Y, 0);
                                lstHelis[i].hCop.rotation = RotationCalc + rotationHeliOffset;



                                lstHelis[i].topPropeller.position = lstHelis[i].hCop.position;
                                lstHelis[i].topPropeller.rotation -= lstHelis[i].topPropRotSpeed;

                                transformMatrix = MathUtil.Vector3ToMatrix(lstHelis[i].hCop.rotation);
                                transformedOffset = Vector3.Transform(lstHelis[i].frontPropOffset, transformMatrix);

                                lstHelis[i].frontPropeller.position = lstHelis[i].hCop.position + transformedOffset;
                                lstHelis[i].frontPropeller.rotation -= lstHelis[i].frontPropRotSpeed;


                            }







                        }

                        //generate a bullet

                        if (Math.Abs((lstHelis[i].hCop.position.Y) - Engine.playerPosition.Y) < 150f)
                        {
                            //set the sound

                            counterHeliSound++;

                            // counterHeliSound counts calls while the heli is within 150 units
                            // vertically, running 1 to 301 and then resetting. The engine sound
                            // can start only on counts 1 to 4 of each cycle, and only if SoundName
                            // is not already set to it. GameSound has a single SoundName shared by
                            // all sounds, so any sound played in between lets the engine sound
                            // start again.
                            if (counterHeliSound < 5)
                            {
                                if (Engine.GameSound.SoundName != "enemy_heli_sound_1")
                                {
                                    Engine.GameSound.SoundName = "enemy_heli_sound_1";
                                    Engine.GameSound.PlaySound();
                                }
                            }

                            if (counterHeliSound > 300)
                            {
                                counterHeliSound = 0;
                            }

                            // The loop body runs once and only touches ammoBullets[0], so each
                            // heli has one shot in flight. That shot is refired once the bullet
                            // has been hidden.
                            for (int j = 0; j < 1; j++)
                            {
                                if (lstHelis[i].ammoBullets[0].bulletBody.body.Visibility == ObjectVisibility.None)
                                {
                                    lstHelis[i].ammoBullets[0].bulletBody.body.Visibility = ObjectVisibility.Rendered;

                                    //make the bullet start from the heli's position

                                    lstHelis[i].ammoBullets[0].bulletBody.position = lstHelis[i].hCop.position;

                                    // The direction is fixed at firing time toward where the
                                    // player is now, and UpdateTheHeliBullets moves the bullet
                                    // along it.
                                    lstHelis[i].ammoBullets[0].bulletRay.Direction = Vector3.Normalize(Engine.playerPosition - lstHelis[i].hCop.position);

                                    lstHelis[i].ammoBullets[0].bulletBody.rotation = lstHelis[i].hCop.rotation;

                                    // startPos is the reference point from which
                                    // UpdateTheHeliBullets measures the 600-unit range.
                                    lstHelis[i].ammoBullets[0].startPos = lstHelis[i].hCop.position;

                                    lstHelis[i].ammoBullets[0].bulletBody.scale = 2f;

                                    lstHelis[i].ammoBullets[0].bulletBody.UpdateWorld();

                                    //fire gun sound - heli

                                    Engine.GameSound.SoundName = "heligunshot3";
                                    // The gunshot sound plays for each heli shot and takes over
                                    // the shared SoundName.
                                    Engine.GameSound.PlaySound();


                                }
                            }


                        }

                    }
                    else
                    {
                        //Fall in
                        //fire sound

                        if (Engine.GameSound.SoundName != "heli_crash2")
                        {
                            // Like the engine sound, the crash sound starts again whenever another
                            // sound has changed SoundName while the heli falls.
                            Engine.GameSound.SoundName = "heli_crash2";
                            Engine.GameSound.PlaySound();
                        }

                        // Turn on the Fire - DPSF

                        

                        if (lstHelis[i].fireEff.body.Visibility == ObjectVisibility.None)
                        {
                            // On the first collapsing call the fire effect is shown and sized at
                            // the body position plus fireEffOffset. Later calls keep it on the
                            // body and spin it by fireEffRotOff.
                            lstHelis[i].fireEff.body.Visibility = ObjectVisibility.Rendered;
                            lstHelis[i].fireEff.scales =  new Vector3(8f, 5f, 8f);
                            lstHelis[i].fireEff.position = lstHelis[i].hCop.position + fireEffOffset;
                        }
                        else
                        {
                            lstHelis[i].fireEff.position = lstHelis[i].hCop.position + fireEffOffset;
                            lstHelis[i].fireEff.rotation += fireEffRotOff;
                        }

                        lstHelis[i].fireEff.UpdateWorld();

                        //Take the Rotation in the Clockwise or Anti-Clockwise after collapsing

                        //random move after setting rotation

                        lstHelis[i].hCop.position -= lstHelis[i].speed;

                        // The fall reuses the subtracting move by speed. randomCollapseRot picks
                        // the spin: 0 turns the body by −heliRot each call, and any other value by
                        // +heliRot.
                        if(lstHelis[i].randomCollapseRot == 0)
                        {
                            lstHelis[i].hCop.rotation -= lstHelis[i].heliRot;
                        }
                        else
                        {
                            lstHelis[i].hCop.rotation += lstHelis[i].heliRot;
                        }


                        lstHelis[i].topPropeller.position = lstHelis[i].hCop.position;
                        lstHelis[i].topPropeller.rotation -= lstHelis[i].topPropRotSpeed;

                        // The front propeller follows the spinning body through the same offset
                        // transform used in flight.
                        transformMatrix = MathUtil.Vector3ToMatrix(lstHelis[i].hCop.rotation);
                        transformedOffset = Vector3.Transform(lstHelis[i].frontPropOffset, transformMatrix);

                        lstHelis[i].frontPropeller.position = lstHelis[i].hCop.position + transformedOffset;
                        lstHelis[i].frontPropeller.rotation -= lstHelis[i].frontPropRotSpeed;





                        // The heli is removed once the body is more than 100 units below
                        // collapsingStartVec.Y. For example, a collapse starting at Y 600 ends
                        // when Y drops under 500; all parts and the fire are hidden, and 250 is
                        // scored.
                        if (lstHelis[i].hCop.position.Y < (lstHelis[i].collapsingStartVec.Y - 100f))
                        {
                            lstHelis[i].hCop.body.Visibility = ObjectVisibility.None;
                            lstHelis[i].topPropeller.body.Visibility = ObjectVisibility.None;
                            lstHelis[i].frontPropeller.body.Visibility = ObjectVisibility.None;

                            lstHelis[i].fireEff.body.Visibility = ObjectVisibility.None;

                            // Setting IsAlive to false lets RegenerateHelicopters revive this
                            // slot, and NoOfHelisShot counts the kill. NoOfHelisPresent is not
                            // changed here.
                            lstHelis[i].IsAlive = false;
                            NoOfHelisShot++;

                            // Blood Splatter Heli finish

                            BloodSplatterCount += 250;
                            scoreString = "250";
                            showScore = true;
                        }


                    }

                    //reverse mechanism

                    if (lstHelis[i].hCop.position.Y <= 80f)
                    {
                        // The turn-around checks also run for collapsing helis. At or below Y 80
                        // the heli switches to moving upward, and at or above 720 it switches back
                        // to the subtracting direction.
                        lstHelis[i].IsItMovingUpward = true;
                    }

                    if (lstHelis[i].hCop.position.Y >= 720f)
                    {
                        lstHelis[i].IsItMovingUpward = false;
                    }


                    // All three bodies of a live heli get their transforms rebuilt on every call.
                    lstHelis[i].hCop.UpdateWorld();
                    lstHelis[i].topPropeller.UpdateWorld();
                    lstHelis[i].frontPropeller.UpdateWorld();
                }
            }

        }


        public static void UpdateTheHeliBullets()
        {

            // Moves every visible bullet of every heli 15 units per call along its ray direction
            // and hides it once it is more than 600 units from startPos.
            for (int j = 0; j < lstHelis.Count; j++)
            {
                for (int i = 0; i < lstHelis[j].ammoBullets.Count; i++)
                {
                    if (lstHelis[j].ammoBullets[i].bulletBody.body.Visibility != ObjectVisibility.None)
                    {
                        //use the Bullet localizedRay

                        //incremental value for straight shot

                        lstHelis[j].ammoBullets[i].bulletBody.position += ((lstHelis[j].ammoBullets[i].bulletRay.Direction * 15));


                        // The distance uses body.World.Translation, read before this call's
                        // UpdateWorld, so it reflects the transform built on the previous call,
                        // not the move just made. At 15 units per call the cut-off comes after
                        // about 40 calls.
                        dist1 = Vector3.Distance(lstHelis[j].ammoBullets[i].bulletBody.body.World.Translation, lstHelis[j].ammoBullets[i].startPos);


                        if (dist1 > 600f)
                        {
                            // UpdateTheHelis refires a bullet based on its Visibility alone, so
                            // hiding it here is what makes the slot available again.
                            lstHelis[j].ammoBullets[i].IsActive = false;
                            lstHelis[j].ammoBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                        }

                        //update the world to evoke the bullet movement

                        lstHelis[j].ammoBullets[i].bulletBody.UpdateWorld();
                    }



                }


            }

        }


        //Special Colission with Heli and ZBullets

        public static void VerifyCollisionWithTheHero()
        {
            //Heli Bullets

            if (CheckCollHeliBulletsWithHero())
            {
                // Every mode branch applies the same result: 5 points of damage, a 0.3 rumble on
                // both motors and the hurt flag.
                if (CurrentGameModeNumber == 0)
                {
                    PlayerHealth -= 5;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 1)
                {
                    PlayerHealth -= 5f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 2)
                {
                    PlayerHealth -= 5f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else
                {
                    PlayerHealth -= 5f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
            }

            // The heli-Z check covers modes 0 to 3 only; any other CurrentGameModeNumber takes no
            // damage from it. Both checks can succeed in one call, for 10 damage in total.
            if (CheckCollHeliZBulletsWithHero())
            {
                if (CurrentGameModeNumber == 0)
                {
                    PlayerHealth -= 5;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 1)
                {
                    PlayerHealth -= 5;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 2)
                {
                    PlayerHealth -= 5f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 3)
                {
                    PlayerHealth -= 5;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
            }


            // Health is clamped at 0 after both checks. For example, 8 health minus two hits of 5
            // gives −2, which is stored as 0.
            if (PlayerHealth < 0f)
            {
                PlayerHealth = 0f;
            }
        }



        /// <summary>
        /// Same structure as VerifyCollisionWithTheHero, but each branch subtracts 0. Health is
        /// unchanged, while the rumble and the hurt flag are still set on a hit.
        /// </summary>
        public static void VerifyCollisionWithTheHeroTesting()
        {
            //Heli Bullets
            if (CheckCollHeliBulletsWithHero())
            {
                if (CurrentGameModeNumber == 0)
                {
                    PlayerHealth -= 0;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 1)
                {
                    PlayerHealth -= 0f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 2)
                {
                    PlayerHealth -= 0f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else
                {
                    PlayerHealth -= 0f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
            }

            if (CheckCollHeliZBulletsWithHero())
            {
                if (CurrentGameModeNumber == 0)
                {
                    PlayerHealth -= 0;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 1)
                {
                    PlayerHealth -= 0;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 2)
                {
                    PlayerHealth -= 0f;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
                else if (CurrentGameModeNumber == 3)
                {
                    PlayerHealth -= 0;
                    Engine.LeftMotorVal = 0.3f;
                    Engine.RightMotorVal = 0.3f;
                    IsPlayerHurtInGame = true;
                }
            }


            // With nothing subtracted, the clamp changes health only if it was already below zero.
            if (PlayerHealth < 0f)
            {
                PlayerHealth = 0f;
            }
        }



        public static void BlastZombiesWithElectricBobs()
        {
            //for roof zombs
            if (IsElectricBobGenerated)
            {
                // Runs only while IsElectricBobGenerated is set, and clears that flag at the end,
                // so each generated bomb is scored in a single call.
                for (int j = 0; j < lstRoofZombs.Count; j++)
                {
                    if (lstRoofZombs[j].roofZ.body.Visibility != ObjectVisibility.None)
                    {

                        // Frozen targets are skipped. A shooter that is already shocked still
                        // qualifies and is counted again, with its freezeCT start flag cleared
                        // again.
                        if (!lstRoofZombs[j].IsFreezed)
                        {
                            //y cord must be closer too

                            if (Vector3.Distance(lstRoofZombs[j].roofZ.position, planeCollVector) <= 15)
                            {
                                // A target within 15 units of planeCollVector, measured as a full
                                // 3D distance, is shocked. Its freezeCT start flag is cleared for
                                // the 3-unit shock check in UpdateRoofZMans, and 20 points are
                                // added.
                                lstRoofZombs[j].IsEShocked = true;
                                lstRoofZombs[j].freezeCT.timeFlagStart = false;

                                CalcPointForARoundDBomb += 20;
                            }


                        }

                    }
                }

                // sliding humans

                for (int j = 0; j < lstSlidingZombs.Count; j++)
                {
                    // Sliding zombies get the same range test, shock flag, timer flag and 20-point
                    // reward as roof shooters.
                    if (lstSlidingZombs[j].slidingZ.body.Visibility != ObjectVisibility.None)
                    {

                        if (!lstSlidingZombs[j].IsFreezed)
                        {
                            //y cord must be closer too

                            if (Vector3.Distance(lstSlidingZombs[j].slidingZ.position, planeCollVector) <= 15)
                            {
                                lstSlidingZombs[j].IsEShocked = true;
                                lstSlidingZombs[j].freezeCT.timeFlagStart = false;

                                CalcPointForARoundDBomb += 20;
                            }


                        }

                    }
                }


                // CalcPointForARoundDBomb is added to BloodSplatterCount and shown as the popup,
                // even when no target was caught. It is not reset in this method, so starting from
                // 0, two bombs catching 3 and then 1 targets show 60 and then 80.
                BloodSplatterCount += CalcPointForARoundDBomb;
                scoreString = CalcPointForARoundDBomb.ToString();
                showScore = true;

                //disable the sign of a bullet

                IsElectricBobGenerated = false;
            }

        }




        #endregion
    }
}
