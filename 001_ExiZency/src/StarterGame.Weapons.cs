/*
 * Runs the player's weapons each tick. The firing methods take an inactive projectile from one of
 * SceneEnv's pooled lists, place it at the player's position aimed along the player's yaw and aim
 * pitch, and mark it active. The matching move methods step each active projectile forward and
 * retire it after a fixed travel distance. Pistol bullets and missiles also test for hits against
 * helicopters, and missiles test against heli zombies too. Firing is driven by SceneEnv flags such
 * as IsGunFired and by ammo counters, which these methods clear or decrement. Shared scratch
 * fields such as currentPos, bulletRot, heading and dist are overwritten on every call. The rest
 * of the code ages the particle systems, prompts sign-in, locks onto a gamepad that shows input,
 * and draws each frame with the 3D sub-state first and the sprite layers over it.
 */
#region using System


#endregion

#region using XNA


using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using SynapseGaming.LightingSystem.Core;
#endregion

namespace QualeNix
{
    /// <summary>
    /// This is the main class for the game.
    /// </summary>
    public partial class StarterGame : Game
    {
        // used to handle fire condition for pistol gun per game tick

        private void Fire()
        {
            // Only runs while the fire flag is set. The flag stays set across ticks until three
            // bullets have been counted, so one burst can span several calls when the pool has too
            // few inactive bullets or ammo runs out.
            if(SceneEnv.IsGunFired)
            {
                // Walks the pooled bullet list and reuses any entry whose IsActive is false;
                // entries already in flight are skipped.
                for(int i=0;i<SceneEnv.pistolGun.lstBullets.Count;i++)
                {
                    // Ammo is rechecked for each entry. With teaching done and totalBullets at 2,
                    // two bullets launch and the count reaches 0. The rest of the list is then
                    // skipped, which leaves the fire flag set with the burst counter at 2.
                    if(SceneEnv.pistolGun.totalBullets >0)
                    {
                        if(!SceneEnv.pistolGun.lstBullets[i].IsActive)
                        {
            // Shows the pooled bullet again; MoveBullet hides it with ObjectVisibility.None when
            // it is retired or hits.
            SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;
                            
            currentPos = Engine.playerPosition;

            currentRot = Engine.playerRotation;

             //Makes the bullets behave correctly

            NoOfBulletsFired++;

            // Until the tutorial flag is set, shots still count toward the burst but cost no ammo.
            if (SceneEnv.IsTeachingToPlayerDone)
            {
                --SceneEnv.pistolGun.totalBullets;
            }
            // The launch orientation combines the negated aim pitch with the player's yaw;
            // newBulletRot holds the same angles reordered for the bullet model's own rotation.
            currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y,0f); 
            newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
            // rotationOffset is subtracted from the angles before they are turned into the matrix
            // that sets the flight direction.
            bulletRot = MathUtil.Vector3ToMatrix(currentRot-rotationOffset);
            localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);

            // Rotating the unit Z axis gives the forward vector. heading is that vector added to
            // the launch point, so heading minus currentPos below is just the rotated axis,
            // normalized to give the ray direction.
            localTransformedReference = Vector3.Transform(new Vector3(0f, 0f, 1f), bulletRot);
            // The launch point is the player position plus localTransformedCurrentPos, a field
            // that this method reads but never assigns.
            currentPos +=localTransformedCurrentPos;
            heading = currentPos + localTransformedReference;
            // The ray origin is set only here, at launch; the move step changes the body position
            // but leaves this origin where it was.
            SceneEnv.pistolGun.lstBullets[i].bulletRay.Position = currentPos;
            SceneEnv.pistolGun.lstBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            
           SceneEnv.pistolGun.lstBullets[i].bulletBody.position = currentPos;
           SceneEnv.pistolGun.lstBullets[i].bulletBody.rotation = newBulletRot;
           // startPos is the point MoveBullet measures travel distance from.
           SceneEnv.pistolGun.lstBullets[i].startPos = currentPos;
           SceneEnv.pistolGun.lstBullets[i].bulletBody.scale = 1f;
           SceneEnv.pistolGun.lstBullets[i].IsActive = true;
           SceneEnv.pistolGun.lstBullets[i].bulletBody.UpdateWorld();
                            Engine.GameSound.SoundName = "machine_gun_sound_4";
                            Engine.GameSound.PlaySound();
        }

                        // handling total no. of pistol bullets to be fired per game tick

        if(NoOfBulletsFired >2)
        {
                            // The counter is checked after each increment, so counts 1 and 2
                            // continue and the third bullet of the burst ends the loop.
                            break;
                        }
                    }
                }

                // Only a completed burst of three clears the flag and resets the counter. A
                // partial burst keeps both, so later ticks can finish it.
                if(NoOfBulletsFired >2)
                {
                    SceneEnv.IsGunFired = false;
                    NoOfBulletsFired = 0;
                }

            }

           
        }

        //Used to move pistol bullets
        private void MoveBullet()        
        {
            // Steps each active pistol bullet 8 units along its ray per call and retires it once
            // it is 200 units from its launch point.
            for (int i = 0; i < SceneEnv.pistolGun.lstBullets.Count; i++)
            {
                if(SceneEnv.pistolGun.lstBullets[i].IsActive)
                {
                 // calculating distance each bullet is moving to see when it has to be removed

                dist = Vector3.Distance(SceneEnv.pistolGun.lstBullets[i].bulletBody.body.World.Translation, SceneEnv.pistolGun.lstBullets[i].startPos);
                // dist is read from the world matrix before this step and before the UpdateWorld
                // at the end, so it trails the position by one step. On call n it sees (n-1)·8, so
                // the 200 limit is met on the 26th call, when the body has already moved to 208.
                SceneEnv.pistolGun.lstBullets[i].bulletBody.position += SceneEnv.pistolGun.lstBullets[i].bulletRay.Direction * 8f;
                if (dist >= 200f)
                {

                    // Every move method writes lastBulletPosition when it retires something, so it
                    // holds the position of whatever was retired last.
                    lastBulletPosition = SceneEnv.pistolGun.lstBullets[i].bulletBody.position;
                    // Marking the entry inactive lets Fire reuse it. The heli check below still
                    // runs in this same call, because IsActive is not read again.
                    SceneEnv.pistolGun.lstBullets[i].IsActive = false;                                               
                    SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;                                        
                }


                // checking collison of pistol bullets for heli enemy

                for (int j=0;j<SceneEnv.lstHelis.Count;j++)
                {
                    // Only helicopters that are alive and not already collapsing can be hit, so a
                    // heli that is going down takes no further damage.
                    if (SceneEnv.lstHelis[j].IsAlive && !SceneEnv.lstHelis[j].IsItCollapsing)
                    {
                        // The test uses the ray from the launch origin, not the bullet's current
                        // spot, against a box built from the heli position, offset and size.
                        // HasValue means the line of flight crosses the box anywhere ahead of the
                        // origin.
                        if (SceneEnv.pistolGun.lstBullets[i].bulletRay.Intersects(SceneEnv.ReturnBoundingBoxWithInRange(SceneEnv.lstHelis[j].hCop.position, SceneEnv.heliBBOffset, SceneEnv.heliBBSize)).HasValue)
                        {                            
                            // Each pistol hit removes 5 health, so a heli at 20 health starts
                            // collapsing on the fourth hit.
                            SceneEnv.lstHelis[j].Health -= 5f;
                            SceneEnv.pistolGun.lstBullets[i].IsActive = false;
                            SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                            Engine.GameSound.SoundName = "heli_hit_14";
                            Engine.GameSound.PlaySound();
                            SceneEnv.ExplodeParticlesForGettingHit(SceneEnv.lstHelis[j].hCop.position);


                           // Health at zero or below starts the collapse. GetRandomInt(0, 2) picks
                           // the collapse rotation, and the heli's current position is stored as
                           // the collapse start.
                           if (SceneEnv.lstHelis[j].Health <= 0)
                            {
                                SceneEnv.lstHelis[j].IsItCollapsing = true;
                                SceneEnv.lstHelis[j].randomCollapseRot = RandomVarClass.GetRandomInt(0, 2);
                                SceneEnv.lstHelis[j].collapsingStartVec = SceneEnv.lstHelis[j].hCop.position;
                            }
                            // A bullet damages at most one heli per call; the break skips the
                            // remaining helis once one is hit.
                            break;
    }
                    }
                }
                 
                

                    
    
}
 
           
            // UpdateWorld runs for every entry, active or not, after the move, so the next call's
            // distance check reads the position set in this call.
            SceneEnv.pistolGun.lstBullets[i].bulletBody.UpdateWorld();
        }
        }
        // used to handle fire condition for missiles per game tick

        private void FireMissileBob()
        {
            // Missiles use the same launch math as Fire but with their own counters:
            // NoOfMissilesPresent is the ammo check and NoOfMissilesFired counts launches.
            if (SceneEnv.IsMissileFired)
            {
                for (int i = 0; i < SceneEnv.lstMissileBullets.Count; i++)
                {
                    if (SceneEnv.NoOfMissilesPresent > 0)
                    {
                        // Clearing IsMissileFired inside this block does not end the loop, because
                        // the flag is read only before it. Each further inactive entry is launched
                        // too, as long as NoOfMissilesPresent stays positive.
                        if (!SceneEnv.lstMissileBullets[i].IsActive)
            {
                            SceneEnv.lstMissileBullets[i].bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;

                        currentPos = Engine.playerPosition;

            currentRot = Engine.playerRotation;

             //Makes the bullets behave correctly
            currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y, 0f);
            newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
            bulletRot = MathUtil.Vector3ToMatrix(currentRot-rotationOffset);
            localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);

            localTransformedReference = Vector3.Transform(new Vector3(0f, 0f, 1f), bulletRot);
            currentPos +=localTransformedCurrentPos;
            heading = currentPos + localTransformedReference;
            SceneEnv.lstMissileBullets[i].bulletRay.Position = currentPos;
            SceneEnv.lstMissileBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            
           SceneEnv.lstMissileBullets[i].bulletBody.position = currentPos;
           // Missiles keep a zero model rotation and half scale, while pistol bullets take
           // newBulletRot and full scale.
           SceneEnv.lstMissileBullets[i].bulletBody.rotation = new Vector3(0, 0, 0);
           SceneEnv.lstMissileBullets[i].startPos = currentPos;
           SceneEnv.lstMissileBullets[i].bulletBody.scale = 0.5f;
           SceneEnv.lstMissileBullets[i].IsActive = true;
           SceneEnv.lstMissileBullets[i].bulletBody.UpdateWorld();
                            Engine.GameSound.SoundName = "missile_2";
                            Engine.GameSound.PlaySound();
                            // Each launch adds to NoOfMissilesFired; ammo is not taken here but
                            // after the loop.
                            ++NoOfMissilesFired;
                            SceneEnv.IsMissileFired = false;
        }
                        else
                        {
            // handling ammo for missiles to be fired per game tick

        if(NoOfMissilesFired >2)
        {
                                // This break is reached only at an entry that is already active,
                                // and only after more than two launches.
                                break;
                            }
                        }
                    }
                }

                // More than two launches cost one unit of NoOfMissilesPresent and reset the count.
                // For example, with five inactive entries and one missile present, all five launch
                // in one call and the count then drops to 0. Fewer than three launches take no
                // ammo and carry the count over.
                if(NoOfMissilesFired >2)
                {
                    --SceneEnv.NoOfMissilesPresent;
                    NoOfMissilesFired = 0;
                }
            }
        }
        //Used to move missiles
        private void MoveMissileBob()        
        {
            // Missiles move 20 units per call and retire at 550 units. Because dist lags one step,
            // that happens on the 29th call, when (n-1)·20 first reaches 550.
            for (int i = 0; i < SceneEnv.lstMissileBullets.Count; i++)
            {
                if(SceneEnv.lstMissileBullets[i].IsActive)
                {
                 // calculating distance each bullet is moving to see when it has to be removed

                dist = Vector3.Distance(SceneEnv.lstMissileBullets[i].bulletBody.body.World.Translation, SceneEnv.lstMissileBullets[i].startPos);
                SceneEnv.lstMissileBullets[i].bulletBody.position += SceneEnv.lstMissileBullets[i].bulletRay.Direction * 20f;
                if (dist >= 550f)
                {

                    lastBulletPosition = SceneEnv.lstMissileBullets[i].bulletBody.position;
                    SceneEnv.lstMissileBullets[i].IsActive = false;                                               
                    SceneEnv.lstMissileBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;                                        
                }


                // checking collison of missiles for heli enemy

                for (int j=0;j<SceneEnv.lstHelis.Count;j++)
                {
                    if (SceneEnv.lstHelis[j].IsAlive && !SceneEnv.lstHelis[j].IsItCollapsing)
                    {
                        if (SceneEnv.lstMissileBullets[i].bulletRay.Intersects(SceneEnv.ReturnBoundingBoxWithInRange(SceneEnv.lstHelis[j].hCop.position, SceneEnv.heliBBOffset, SceneEnv.heliBBSize)).HasValue)
                        {                            
                            // Missile damage is the current value of the moveScale field, not a
                            // fixed amount like the pistol's 5.
                            SceneEnv.lstHelis[j].Health -= moveScale;
                            SceneEnv.lstMissileBullets[i].IsActive = false;
                            SceneEnv.lstMissileBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                            Engine.GameSound.SoundName = "explosion_sound_3";
                            Engine.GameSound.PlaySound();
                            SceneEnv.ExplodeParticlesForGettingHit(SceneEnv.lstHelis[j].hCop.position);


                           // The collapse starts exactly as for pistol hits: a random collapse
                           // rotation, with the current position stored as the start.
                           if (SceneEnv.lstHelis[j].Health <= 0)
                            {
                                SceneEnv.lstHelis[j].IsItCollapsing = true;
                                SceneEnv.lstHelis[j].randomCollapseRot = RandomVarClass.GetRandomInt(0, 2);
                                SceneEnv.lstHelis[j].collapsingStartVec = SceneEnv.lstHelis[j].hCop.position;
                            }
                            // As with bullets, a missile damages at most one heli per call.
                            break;
    }
                    }
                    
                    
                }

                // checking collison of missiles for heli zombies

                for (int j=0;j<SceneEnv.lstHeliZMans.Count;j++)
                {
                    // Heli zombies that are already hurt are skipped. This loop runs even when the
                    // heli check above has just deactivated the missile, since IsActive is not
                    // read again.
                    if (!SceneEnv.lstHeliZMans[j].IsHurt)
                    {
                        // This is the same launch-origin ray test, against a box built from the
                        // zombie's position, heliZOffset and heliZBBSize.
                        if (SceneEnv.lstMissileBullets[i].bulletRay.Intersects(SceneEnv.ReturnBoundingBoxWithInRange(SceneEnv.lstHeliZMans[j].heliZ.position, SceneEnv.heliZOffset, SceneEnv.heliZBBSize)).HasValue)
                        {                            
                            SceneEnv.lstMissileBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                            // The hidden missile's body is moved back to the player's position.
                            SceneEnv.lstMissileBullets[i].bulletBody.position = Engine.playerPosition;
                            SceneEnv.lstMissileBullets[i].IsActive = false;

                            // Setting IsHurt makes later missiles skip this zombie. The loop has
                            // no break, so one missile can hurt every zombie whose box lies along
                            // its ray in the same call.
                            SceneEnv.lstHeliZMans[j].IsHurt = true;
                            SceneEnv.lstHeliZMans[j].hurtCT.timeFlagStart = false;
                            SceneEnv.ExplodeBloodForHitWithLocation(SceneEnv.lstHeliZMans[j].heliZ.position);                           
    }
                    }
                    

                }
 
           }

            // As in MoveBullet, every entry's world is updated, and the next distance check reads
            // it.
            SceneEnv.lstMissileBullets[i].bulletBody.UpdateWorld();
        }
        }
        private void FireDBob()
        {
            // Electric bobs fire one per request. The first inactive entry is launched, one unit
            // of NoOfElectricBobsPresent is used, the flag is cleared, and the loop breaks.
            for (int i = 0; i < SceneEnv.lstElectricBobBullets.Count; i++)
            {
                if (SceneEnv.IsElectricBobFired)
                {
                    if (SceneEnv.NoOfElectricBobsPresent > 0)
                    {
                        // If every entry is already active, the flag stays set and the launch is
                        // retried on later calls until an entry frees up.
                        if (!SceneEnv.lstElectricBobBullets[i].IsActive)
                    {
                            SceneEnv.lstElectricBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;

                        currentPos = Engine.playerPosition;

            currentRot = Engine.playerRotation;

             //Makes the bullets behave correctly
            currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y, 0f);
            newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
            bulletRot = MathUtil.Vector3ToMatrix(currentRot-rotationOffset);
            localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);

            localTransformedReference = Vector3.Transform(new Vector3(0f, 0f, 1f), bulletRot);
            currentPos +=localTransformedCurrentPos;
            heading = currentPos + localTransformedReference;
            SceneEnv.lstElectricBobBullets[i].bulletRay.Position = currentPos;
            SceneEnv.lstElectricBobBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            
           SceneEnv.lstElectricBobBullets[i].bulletBody.position = currentPos;
           // Electric bobs get zero model rotation and a 0.02 scale.
           SceneEnv.lstElectricBobBullets[i].bulletBody.rotation = new Vector3(0, 0, 0);
           SceneEnv.lstElectricBobBullets[i].startPos = currentPos;
           SceneEnv.lstElectricBobBullets[i].bulletBody.scale = 0.02f;
           SceneEnv.lstElectricBobBullets[i].IsActive = true;
           SceneEnv.lstElectricBobBullets[i].bulletBody.UpdateWorld();
                        --SceneEnv.NoOfElectricBobsPresent;
                        SceneEnv.IsElectricBobFired = false;                       
                        break;
        }
                    }
                    else
                    {
                        // With none present the flag is cleared at once, so a request made with no
                        // ammo is dropped rather than kept for later.
                        SceneEnv.IsElectricBobFired = false;
    }

}
            }
        }   
        //Used to move electric bobs
        private void MoveDBob()
        {
            // Electric bobs move 5 units per call and retire at 200 units, which is the 41st call
            // given the one-step lag in dist; no hit test is done for them here.
            for (int i = 0; i < SceneEnv.lstElectricBobBullets.Count; i++)
            {
                if(SceneEnv.lstElectricBobBullets[i].IsActive)
                {
                 // calculating distance each bullet is moving to see when it has to be removed

                dist = Vector3.Distance(SceneEnv.lstElectricBobBullets[i].bulletBody.body.World.Translation, SceneEnv.lstElectricBobBullets[i].startPos);
                SceneEnv.lstElectricBobBullets[i].bulletBody.position += SceneEnv.lstElectricBobBullets[i].bulletRay.Direction * 5f;
                if (dist >= 200f)
                {

                    lastBulletPosition = SceneEnv.lstElectricBobBullets[i].bulletBody.position;
                    SceneEnv.lstElectricBobBullets[i].IsActive = false;                                               
                    SceneEnv.lstElectricBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;                                        
                }
               
           
        }

            SceneEnv.lstElectricBobBullets[i].bulletBody.UpdateWorld();
    }
        }
        private void FireEBob()
        {
            // Whack bobs follow the same one-per-request pattern as electric bobs, using
            // NoOfWhackBobsPresent and IsWhackBobFired.
            for (int i = 0; i < SceneEnv.lstWhackBobBullets.Count; i++)
            {
                if (SceneEnv.IsWhackBobFired)
                {
                    if (SceneEnv.NoOfWhackBobsPresent > 0)
                    {
                        // If all entries are active, IsWhackBobFired stays set and the launch is
                        // tried again on the next call.
                        if (!SceneEnv.lstWhackBobBullets[i].IsActive)
                    {
                            SceneEnv.lstWhackBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;

                        currentPos = Engine.playerPosition;

            currentRot = Engine.playerRotation;

             //Makes the bullets behave correctly
            currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y, 0f);
            newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
            bulletRot = MathUtil.Vector3ToMatrix(currentRot-rotationOffset);
            localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);

            localTransformedReference = Vector3.Transform(new Vector3(0f, 0f, 1f), bulletRot);
            currentPos +=localTransformedCurrentPos;
            heading = currentPos + localTransformedReference;
            SceneEnv.lstWhackBobBullets[i].bulletRay.Position = currentPos;
            SceneEnv.lstWhackBobBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            
           SceneEnv.lstWhackBobBullets[i].bulletBody.position = currentPos;
           SceneEnv.lstWhackBobBullets[i].bulletBody.rotation = new Vector3(0, 0, 0);
           SceneEnv.lstWhackBobBullets[i].startPos = currentPos;
           SceneEnv.lstWhackBobBullets[i].bulletBody.scale = 0.02f;
           SceneEnv.lstWhackBobBullets[i].IsActive = true;
           SceneEnv.lstWhackBobBullets[i].bulletBody.UpdateWorld();
                        --SceneEnv.NoOfWhackBobsPresent;
                        SceneEnv.IsWhackBobFired = false; 
                        break;
        }

                    }
                    else
                    {
                        // An empty whack bob count drops the request by clearing the flag.
                        SceneEnv.IsWhackBobFired = false;
    }
}
}
            }
        
        //Used to move whack bobs
        private void MoveEBob()
        {
            // Whack bobs move and retire like electric bobs: 5 units per call, retired at 200
            // units, with no hit test.
            for (int i = 0; i < SceneEnv.lstWhackBobBullets.Count; i++)
            {
                if(SceneEnv.lstWhackBobBullets[i].IsActive)
                {
                 // calculating distance each bullet is moving to see when it has to be removed

                dist = Vector3.Distance(SceneEnv.lstWhackBobBullets[i].bulletBody.body.World.Translation, SceneEnv.lstWhackBobBullets[i].startPos);
                SceneEnv.lstWhackBobBullets[i].bulletBody.position += SceneEnv.lstWhackBobBullets[i].bulletRay.Direction * 5f;
                if (dist >= 200f)
                {

                    lastBulletPosition = SceneEnv.lstWhackBobBullets[i].bulletBody.position;
                    SceneEnv.lstWhackBobBullets[i].IsActive = false;                                               
                    SceneEnv.lstWhackBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;                                        
                }
               
           
        }

            SceneEnv.lstWhackBobBullets[i].bulletBody.UpdateWorld();
    }
        }
        private void FireJBob()
        {
            // Grease bobs follow the same one-per-request pattern, using NoOfGreaseBobsPresent and
            // IsGreaseBobFired.
            for (int i = 0; i < SceneEnv.lstGreaseBobBullets.Count; i++)
            {
                if (SceneEnv.IsGreaseBobFired)
                {
                    if (SceneEnv.NoOfGreaseBobsPresent > 0)
                    {
                        if (!SceneEnv.lstGreaseBobBullets[i].IsActive)
                    {
                            SceneEnv.lstGreaseBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.RenderedAndCastShadows;

                        currentPos = Engine.playerPosition;

            currentRot = Engine.playerRotation;

             //Makes the bullets behave correctly
            currentRot = new Vector3(-Engine.aimRotation.X, Engine.playerRotation.Y, 0f);
            newBulletRot = new Vector3(0, Engine.playerRotation.Y, -Engine.aimRotation.X);
            bulletRot = MathUtil.Vector3ToMatrix(currentRot-rotationOffset);
            localHeadOffset = Vector3.Transform(Engine.avatarHeadOffset, bulletRot);

            localTransformedReference = Vector3.Transform(new Vector3(0f, 0f, 1f), bulletRot);
            currentPos +=localTransformedCurrentPos;
            heading = currentPos + localTransformedReference;
            SceneEnv.lstGreaseBobBullets[i].bulletRay.Position = currentPos;
            SceneEnv.lstGreaseBobBullets[i].bulletRay.Direction = Vector3.Normalize(heading - currentPos);
                            
           SceneEnv.lstGreaseBobBullets[i].bulletBody.position = currentPos;
           // Unlike electric and whack bobs, grease bobs take newBulletRot, so the model is turned
           // to the aim direction.
           SceneEnv.lstGreaseBobBullets[i].bulletBody.rotation = newBulletRot;
           SceneEnv.lstGreaseBobBullets[i].startPos = currentPos;
           SceneEnv.lstGreaseBobBullets[i].bulletBody.scale = 0.02f;
           SceneEnv.lstGreaseBobBullets[i].IsActive = true;
           SceneEnv.lstGreaseBobBullets[i].bulletBody.UpdateWorld();
                        --SceneEnv.NoOfGreaseBobsPresent;
                        SceneEnv.IsGreaseBobFired = false;    
                        break;
        }

                    }
                    else
                    {
                        // An empty grease bob count drops the request by clearing the flag.
                        SceneEnv.IsGreaseBobFired = false;
    }
}
            }
    }   
        //Used to move grease bobs
        private void MoveJBob()
        {
            // Grease bobs move 5 units per call and retire at 200 units, with no hit test.
            for (int i = 0; i < SceneEnv.lstGreaseBobBullets.Count; i++)
            {
                if(SceneEnv.lstGreaseBobBullets[i].IsActive)
                {
                 // calculating distance each bullet is moving to see when it has to be removed

                dist = Vector3.Distance(SceneEnv.lstGreaseBobBullets[i].bulletBody.body.World.Translation, SceneEnv.lstGreaseBobBullets[i].startPos);
                SceneEnv.lstGreaseBobBullets[i].bulletBody.position += SceneEnv.lstGreaseBobBullets[i].bulletRay.Direction * 5f;
                if (dist >= 200f)
                {

                    lastBulletPosition = SceneEnv.lstGreaseBobBullets[i].bulletBody.position;
                    SceneEnv.lstGreaseBobBullets[i].IsActive = false;                                               
                    SceneEnv.lstGreaseBobBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;                                        
                }                             
            }

            SceneEnv.lstGreaseBobBullets[i].bulletBody.UpdateWorld();
    }
        }
        /// <summary>
        /// Advances the particle systems by the elapsed game time in seconds.
        /// </summary>
        private void ParticleSystemUpdate()
        {
            
            // The explosion particle size shrinks by 5 per call and is clamped at 1, for example
            // 12, then 7, then 2, then 1 from then on.
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize -= 5;
            SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize = SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize < 1 ? 1 : SceneEnv.mcExplosionParticleSystem.ExplosionParticleSize;
            // The world is rebuilt as a 0.15 scale at the system's current translation, so only
            // its position carries over from before; view and projection come from the camera.
            SceneEnv.mcExplosionParticleSystem.SetWorldViewProjectionMatrices(Matrix.CreateScale(0.15f) * Matrix.CreateTranslation(SceneEnv.mcExplosionParticleSystem.World.Translation), Camera.view, Camera.projection);
            SceneEnv.mcExplosionParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);

           SceneEnv.FlashParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
           SceneEnv.BloodGunFireParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
           SceneEnv.DebrisParticleSystem.Update((float)Engine.globalUpdateTime.ElapsedGameTime.TotalSeconds);
        }
        //used to check if gamer is signed in while client trying to run the game

        private void CheckForSignedInProfile()
        {

            // If no gamer is signed in at the chosen player index, the sign-in guide opens with
            // one pane and without requiring online profiles.
            if (Gamer.SignedInGamers[gamePlayerIndex] == null)
            {
                Guide.ShowSignIn(1, false);
            }
        }

        //Used to determine which gamepad is active out of all the gamepads connected

        private void SelectGamePadDevice()
        {
            // Does nothing once a controller has been locked in.
            if (!Engine.LockGamePaddevice)
            {
                // All four indices are polled with no break, so if several pads show input in the
                // same call, the highest index wins.
                for (int i = 0; i < 4; i++)
                {
                    gamePadState = GamePad.GetState((PlayerIndex)i);
                    // Guitar and alternate-guitar controllers are passed over even when they show
                    // input.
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
                        // Locks the choice and clears IsAvatarLoaded, so any code that checks it
                        // treats the avatar as not loaded for the newly chosen player.
                        Engine.LockGamePaddevice = true;
                        IsAvatarLoaded = false;
                    }
                }
                
            }
        }

        //For Device detection of gamepad device

        private bool IsControllerActive(GamePadState gamePadState)
        {
            // A pad counts as active only if it is connected and shows some input: a pressed face,
            // shoulder, stick, Start, Back or D-pad button, a non-zero thumbstick, or a trigger
            // above zero.
            return (gamePadState.IsConnected &&
                   (gamePadState.Buttons.A == ButtonState.Pressed ||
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
                   gamePadState.Triggers.Left > 0f ||
                   gamePadState.Triggers.Right > 0f ||
                   gamePadState.Buttons.RightShoulder == ButtonState.Pressed ||
                   gamePadState.Buttons.LeftShoulder == ButtonState.Pressed ||
                   gamePadState.Buttons.RightStick == ButtonState.Pressed ||
                   gamePadState.Buttons.LeftStick == ButtonState.Pressed));
        }
        /// <summary>
        /// called after Update() to draw the scene.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            #region SunBurnPro - Check if Splash Screen has completed; otherwise bypass Draw call

            //NOTE:  the following lines of code are only required when using a SplashScreenGameComponent; if not being
            //used then not required!

            //skip over the remaining method body (Draw call) if the splash screen has yet to complete (not shown)
            if(!SplashScreenGameComponent.DisplayComplete)
            {
                //the splash screen takes over control of the spritebatch until it is complete therefore instead of returning
                //immediately; just call the baseclass Draw method and return
                base.Draw(gameTime);

                return;
                
            }

            #endregion

            // Main-game 3D content is drawn before any sprite batch, so the 2D layers below render
            // over it.
            if (gameState == GamePlayState.MainGame)
            {
                DrawPerGameSubState();
            }

            if (globalSpriteBatch != null)
            {
                // Deferred sorting draws sprites in call order, with alpha blending.
                globalSpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                // Call the method depending upon the game states
                    
                if (gameState == GamePlayState.Menu)
                {
                    DrawMenuSystem();                   
                }
                else if (gameState == GamePlayState.PauseGame)
                {
                    // The pause state shows either the control screen or the pause screen, chosen
                    // by a SceneEnv flag.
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
                    // Every other state, MainGame included, draws its 2D layer through the
                    // sub-state method.
                    DrawSpriteBatchPerSubState();
                }
                
                globalSpriteBatch.End();

                
                // Particles are drawn in a separate batch after the main sprites, and only in
                // MainGame once the assets have finished loading.
                if ((globalSpriteBatch != null && gameState == GamePlayState.MainGame) &&
                    SceneEnv.IsLoadingVariousAssetsDone)
                {
                    globalSpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);                    
                    // Draw particle systems
                    DrawParticleSystems();
                    globalSpriteBatch.End();
                    
                }
                
                // The sprite batch leaves alpha blending set on the device, so blending is reset
                // to opaque for the next 3D pass; this is skipped when there is no sprite batch.
                graphics.GraphicsDevice.BlendState = BlendState.Opaque;
            }            
            // base.Draw draws the registered drawable game components after this frame's own
            // drawing.
            base.Draw(gameTime);
        }
}
}
