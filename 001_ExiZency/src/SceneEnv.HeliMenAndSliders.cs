/*
 * Spawns, moves and retires pooled enemies of a level: parachuting heli zombies, falling barrels,
 * sliding zombies and roof zombies. It also supplies spawn points, floor numbers and a building
 * side name. Each Regenerate method walks a fixed pool and revives hidden entries, resetting their
 * state and raising a shared static "present" counter until it reaches the cap for currentLevel.
 * Each Update method advances its pool by one step per call: ObjectVisibility.None marks a free
 * slot, IsHurt switches an entry from its active behaviour to a timed death, and the pistol's
 * active bullets are ray-tested against a box around each live entry. A blasted barrel can hurt
 * nearby heli zombies, and a landing heli zombie releases the first free run zombie onto the
 * ground.
 */
using System;
using Microsoft.Xna.Framework;

using SynapseGaming.LightingSystem.Core;


namespace QualeNix
{
    public partial class SceneEnv
    {
        /// <summary>
        /// Gives a random point around the first civilian, so lstCivilians needs at least one entry
        /// when this is called. Like GetAPointOnTopOfHero, it overwrites the shared static
        /// midHeroPoint before using it.
        /// </summary>
        public static Vector3 GetAPointOnTopOfCivilian()
        {
            // Anchors the random box on the first civilian's body position; any other civilians
            // are not considered.
            midHeroPoint = lstCivilians[0].body.position;
            // Asks RandomVarClass for a vector between the two corners midHeroPoint -
            // midHeroOffset and midHeroPoint + midHeroOffset, then lifts the result by
            // midHeroHeight.
            return RandomVarClass.GetRandomVector3(midHeroPoint - midHeroOffset, midHeroPoint + midHeroOffset) + midHeroHeight;
        }

        /// <summary>
        /// Gives a random point near three quarters of the way from the world origin to the player,
        /// raised by midHeroHeight. Heli barrels and heli zombies are spawned here.
        /// </summary>
        public static Vector3 GetAPointOnTopOfHero()
        {
            // Scaling the player position by 3/4 moves the centre toward the origin. For example,
            // a player at (400, 0, 800) gives midHeroPoint (300, 0, 600), and the random box is
            // built around that point.
            midHeroPoint = (Engine.playerPosition * 3.0f) / 4.0f;
            return RandomVarClass.GetRandomVector3(midHeroPoint - midHeroOffset, midHeroPoint + midHeroOffset) + midHeroHeight;
        }
        

        /// <summary>
        /// Turns the side code for currentLevel into a compass name. The codes are not in compass
        /// order: 0 to 3 are South, East, North and West, and 4 to 7 are SouthEast, NorthEast,
        /// NorthWest and SouthWest. For example, code 5 returns "NorthEast".
        /// </summary>
        public static String GetAStringOfLevelBuildingSide()
        {
           // LevelSideOriginal is indexed by currentLevel, so it must have an entry for every
           // level that can be current.
           switch (LevelSideOriginal[currentLevel])
            {
                case 0:
                    return "South";
                   
                case 4:
                    return "SouthEast";
                   
                 case 1:
                    return "East";
                   
                 case 5:
                    return "NorthEast";
                   
                 case 2:
                    return "North";
                   
                 case 6:
                    return "NorthWest";
                   
                case 3:
                    return "West";
                   
                 case 7:
                    return "SouthWest";
                   
                // Any code outside 0 to 7 falls back to "South", the same name that code 0
                // returns.
                default:
                     return "South";
            }
        }

        /// <summary>
        /// Maps RoofZombieManLocation to a starting floor in steps of ten: 0 gives 1, 1 gives 11
        /// and 2 gives 21. Every other value, including negative ones, gives 31.
        /// </summary>
        public static int GetGunMenFloorNumber()
        {
            if (RoofZombieManLocation == 0)
            {
                return 1;
            }
            else if (RoofZombieManLocation == 1)
            {
                return 11;
            }
            else if (RoofZombieManLocation == 2)
            {
                return 21;
            }
            else
                return 31;
        }

        //setting for each floor in the building
        public static int GetFloorNumber()
        {
            // Combines the block number and the floor within that block for currentLevel. Block 0
            // adds 1, block 1 adds 11 and block 2 adds 21, which are the same base floors that
            // GetGunMenFloorNumber uses. For example, block 1 with floor 3 gives 14. Any other
            // block number returns 50 whatever the floor.
            switch (BuildingBlockNumber[currentLevel])
            {
                case 0:
                    return BuildingFloorNumber[currentLevel]+1;

                case 1:
                    return (11+BuildingFloorNumber[currentLevel]);

                case 2:
                    return (21+BuildingFloorNumber[currentLevel]);

                default:
                    return 50;
            }
        }

         //setting for HeliBarrels
        public static void RegenerateHeliBarrels()
        {
            // The cap check sits inside the loop, so revival stops once the present count reaches
            // the level cap. For example, with a cap of 3, one barrel present and five hidden
            // slots, the first two hidden slots are revived and the rest stay hidden.
            for (int i = 0; i < lstHeliBarrels.Count; i++)
            {
                if (NoOfHeliBarrelsPresent < NoOfHeliBarrelsPerLevel[currentLevel])
                {
                    // A hidden barrel counts as a free pool slot. Visible barrels are left
                    // untouched even if they are still falling.
                    if (lstHeliBarrels[i].Barrel.body.Visibility == ObjectVisibility.None)
                    {
                        lstHeliBarrels[i].Barrel.position = GetAPointOnTopOfHero();
                        // Both blast flags are cleared so UpdateHeliBarrels treats the revived
                        // barrel as unexploded and will play its explosion sound again.
                        lstHeliBarrels[i].IsBlasted = false;
                        lstHeliBarrels[i].isBlastSoundPlayed = false;
                        lstHeliBarrels[i].Barrel.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                        lstHeliBarrels[i].Barrel.scale = 1.5f;
                        lstHeliBarrels[i].Barrel.body.Visibility = ObjectVisibility.Rendered;
                        // UpdateWorld runs last, after position, rotation, scale and visibility
                        // have all been set.
                        lstHeliBarrels[i].Barrel.UpdateWorld();
                        // NoOfHeliBarrelsPresent is shared with UpdateHeliBarrels, which lowers it
                        // when a barrel reaches the ground.
                        NoOfHeliBarrelsPresent++;
                    }
                }
            }
        }

        public static void RegenerateHeliZMans()
        {
            // Revives hidden heli zombies up to NoOfHeliZMansPerLevel[currentLevel]. The same
            // cap-inside-the-loop rule applies as for barrels, so at most cap minus present slots
            // are filled.
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if (NoOfHeliZMansPresent < NoOfHeliZMansPerLevel[currentLevel])
                {
                    if (lstHeliZMans[i].heliZ.body.Visibility == ObjectVisibility.None)
                    {
                        // Both game-mode branches place the zombie at a point from
                        // GetAPointOnTopOfHero.
                        if (CurrentGameModeNumber == 0)
                        {
                            lstHeliZMans[i].heliZ.position = GetAPointOnTopOfHero();
                        }
                        else
                        {
                            lstHeliZMans[i].heliZ.position = GetAPointOnTopOfHero();
                        }
                        lstHeliZMans[i].IsHurt = false;
                        lstHeliZMans[i].isDeathSoundPlayed = false;
                        lstHeliZMans[i].heliZ.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                        lstHeliZMans[i].heliZ.scale = 1.0f;
                        // Each speed is a base vector plus a random extra that grows with the pool
                        // index i. Slot 0 always gets exactly the base speeds because the extra is
                        // multiplied by zero. Later slots can fall faster, which spreads out
                        // zombies that spawn together.
                        lstHeliZMans[i].downSpeed = heliZdownSpeed + heliZDownVectorCalc * i * RandomVarClass.GetRandomFloat();
                        lstHeliZMans[i].downSpeedHigh = heliZdownSpeedHigh + heliZDownVectorCalc * i * RandomVarClass.GetRandomFloat();
                        lstHeliZMans[i].downSuperSpeed = heliZsuperSpeed + heliZDownVectorCalc * i * RandomVarClass.GetRandomFloat();
                        lstHeliZMans[i].heliZ.body.Visibility = ObjectVisibility.Rendered;
                        lstHeliZMans[i].heliZ.UpdateWorld();

                        // The parachute starts at the zombie's position, and UpdateHeliZMans keeps
                        // it there while the zombie falls.
                        lstHeliZMans[i].heliParachute.position = lstHeliZMans[i].heliZ.position;
                        lstHeliZMans[i].heliParachute.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                        lstHeliZMans[i].heliParachute.scale = 1.0f;
                        lstHeliZMans[i].heliParachute.body.Visibility = ObjectVisibility.Rendered;
                        lstHeliZMans[i].heliParachute.UpdateWorld();

                        // UpdateHeliZMans lowers NoOfHeliZMansPresent when a zombie lands.
                        NoOfHeliZMansPresent++;
                    }
                }
            }
        }

        public static void RegenerateSlidingZMans()
        {
            // Revives hidden sliding zombies up to NoOfSlidingZMansPerLevel[currentLevel] and sets
            // up their shooting timer, the limits they slide between and their base object.
            for (int i = 0; i < lstSlidingZombs.Count; i++)
            {
                if (NOOfSlidingZMansPresent < NoOfSlidingZMansPerLevel[currentLevel])
                {
                    if (lstSlidingZombs[i].slidingZ.body.Visibility == ObjectVisibility.None)
                    {
                        // Mode 0 and mode 3 each have their own spawn point and move limits. In
                        // any other mode, position and limits keep the values left from the slot's
                        // last use.
                        if (CurrentGameModeNumber == 0)
                        {
                            lstSlidingZombs[i].slidingZ.position = GetAPointForSlidingZombieForLevels0();
                            lstSlidingZombs[i].upperMoveLimit = GetAUpperMovingLimit0();
                            lstSlidingZombs[i].lowerMoveLimit = GetALowerMovingLimit0();
                        }
                        else if(CurrentGameModeNumber == 3)
                        {
                            lstSlidingZombs[i].slidingZ.position = GetAPointForSlidingZombieForLevels3();
                            lstSlidingZombs[i].upperMoveLimit = GetAUpperMovingLimit3();
                            lstSlidingZombs[i].lowerMoveLimit = GetALowerMovingLimit3();
                        }
                        lstSlidingZombs[i].IsHurt = false;
                        lstSlidingZombs[i].IsDeadShriekDone = false;
                        // Clearing timeFlagStart resets the shot timer state, so the first shot is
                        // timed afresh from this revival.
                        lstSlidingZombs[i].bulletCT.timeFlagStart = false;
                        // randomBulletTime is later passed to bulletCT.CheckTimeCounter as the
                        // wait between shots, so different zombies fire at different rhythms.
                        lstSlidingZombs[i].randomBulletTime = RandomVarClass.GetRandomInt(0, 3);
                        lstSlidingZombs[i].slidingZ.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                        lstSlidingZombs[i].slidingZ.scale = 1.2f;
                        lstSlidingZombs[i].slidingZ.body.Visibility = ObjectVisibility.Rendered;

                        // The base is placed from the zombie's position, which must already be set
                        // for this mode.
                        lstSlidingZombs[i].slidingZBase.position = GetABasePointVector(lstSlidingZombs[i].slidingZ.position);
                        lstSlidingZombs[i].slidingZBase.body.Visibility = ObjectVisibility.Rendered;
                        lstSlidingZombs[i].slidingZBase.scale = 1.0f;
                        lstSlidingZombs[i].slidingZBase.UpdateWorld();
                        // The base and the zombie are both updated only after all their fields are
                        // set.
                        lstSlidingZombs[i].slidingZ.UpdateWorld();

                        NOOfSlidingZMansPresent++;
                    }
                }
            }
        }

        /// <summary>
        /// Runs one step for every visible sliding zombie. A live zombie moves and fires its single
        /// bullet, checks for pistol hits, turns toward the player, then either slides up and down
        /// or plays its shock or freeze reaction. A hurt zombie tips over and sinks, and after a
        /// short timer its slot is freed and the kill is scored.
        /// </summary>
        public static void UpdateSlidingZMans()
        {
            for (int i = 0; i < lstSlidingZombs.Count; i++)
            {
                if (lstSlidingZombs[i].slidingZ.body.Visibility != ObjectVisibility.None)
                {
                    if (lstSlidingZombs[i].IsHurt == false)
                    {
                        //move bullet
                        if (lstSlidingZombs[i].slidingZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            // The distance is measured before the bullet moves this step, so the
                            // speed choice and the recall test below both use the old position.
                            distanceBulletFromRoofZ = Vector3.Distance(lstSlidingZombs[i].slidingZBullet.position, lstSlidingZombs[i].slidingZ.position);
                            // A bullet within 250 units of its shooter moves 7.5 units per step,
                            // and a farther one moves 5.0. For example, a bullet 100 units out
                            // moves 7.5, and one 300 units out moves 5.0.
                            if (distanceBulletFromRoofZ < 250)
                            {
                                lstSlidingZombs[i].slidingZBullet.position += lstSlidingZombs[i].bulletDirection * 7.5f;
                            }
                            else
                            {
                                lstSlidingZombs[i].slidingZBullet.position += lstSlidingZombs[i].bulletDirection * 5.0f;
                            }

                            // Past 500 units the bullet is parked back on the zombie and hidden,
                            // which frees it for the next shot.
                            if (distanceBulletFromRoofZ > 500)
                            {
                                lstSlidingZombs[i].slidingZBullet.position = lstSlidingZombs[i].slidingZ.position;
                                lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
                            }
                            else
                            {
                                // Hitting the player means coming within 5 units. The bullet is
                                // hidden and one health point is taken on every hit, but the
                                // rumble and hurt state start only when the player is not already
                                // hurt.
                                if (Vector3.Distance(Engine.playerPosition, lstSlidingZombs[i].slidingZBullet.position) <=5.0)
                                {
                                    lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
                                    PlayerHealth-=1;
                                    if(IsPlayerHurtInGame==false)
                                    {
                                        Engine.LeftMotorVal = 0.3f;
                                        Engine.RightMotorVal = 0.3f;
                                        IsPlayerHurtInGame=true;
                                        // Clearing the timer flag resets playerHurtCT, so the hurt
                                        // period is timed from this hit.
                                        playerHurtCT.timeFlagStart = false;
                                    }
                                    // The got-hit sound plays on every hit, even while the player
                                    // is already marked hurt.
                                    Engine.GameSound.SoundName = "hero_heli_gothit";
                                    Engine.GameSound.PlaySound();
                                }
                            }
                            lstSlidingZombs[i].slidingZBullet.UpdateWorld();
                        }

                        //Check for enemy Guns
                        for (int j = 0; j < pistolGun.lstBullets.Count; j++)
                        {
                            if (pistolGun.lstBullets[j].IsActive == true)
                            {
                                if (pistolGun.lstBullets[j].bulletRay.Intersects(ReturnBoundingBoxWithInRange(lstSlidingZombs[i].slidingZ.position, slideZOffset, slideZBBSize)).HasValue == true)
                                {
                                    pistolGun.lstBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                    // A spent bullet is deactivated, hidden and parked at the
                                    // player so it cannot hit anything else.
                                    pistolGun.lstBullets[j].bulletBody.position = Engine.playerPosition;
                                    pistolGun.lstBullets[j].IsActive = false;

                                    // Setting IsHurt sends the zombie into its death branch on the
                                    // next step. Resetting hurtCT starts the short death timer,
                                    // and resetting bulletCT stops any pending shot timing.
                                    lstSlidingZombs[i].IsHurt = true;
                                    lstSlidingZombs[i].hurtCT.timeFlagStart = false;
                                    lstSlidingZombs[i].bulletCT.timeFlagStart = false;
                                    ExplodeBloodForHitWithLocation(lstSlidingZombs[i].slidingZ.position);
                                }
                            }
                        }

                       
                        // A frozen zombie is not turned toward the player, so the whack spin below
                        // can build up without being overwritten each step.
                        if (!lstSlidingZombs[i].IsFreezed)
                        {
                            // Only yaw is set from Util.AngleTo, and pitch and roll are forced to
                            // zero while the zombie is live.
                            lstSlidingZombs[i].slidingZ.rotation = new Vector3(0.0f, Util.AngleTo(Engine.playerPosition, lstSlidingZombs[i].slidingZ.position).Y, 0.0f);
                        }

                        // Shooting and sliding happen only when the zombie is neither shocked nor
                        // frozen. Otherwise the else branch plays the shock or freeze reaction.
                        if (lstSlidingZombs[i].IsEShocked == false && lstSlidingZombs[i].IsFreezed == false)
                        {
                            // Each zombie has one bullet object, so it can fire again only after
                            // the previous bullet has been hidden by a hit or by the 500-unit
                            // recall.
                            if (lstSlidingZombs[i].slidingZBullet.body.Visibility == ObjectVisibility.None)
                            {
                                // The zombie fires only when it is within 300 units of the player
                                // in height, whatever the horizontal distance.
                                if (Math.Abs(lstSlidingZombs[i].slidingZ.position.Y - Engine.playerPosition.Y) < 300)
                                {
                                    if (lstSlidingZombs[i].bulletCT.CheckTimeCounter(lstSlidingZombs[i].randomBulletTime) == true)
                                    {
                                        lstSlidingZombs[i].slidingZBullet.scale = 1.0f;
                                        lstSlidingZombs[i].slidingZBullet.position = lstSlidingZombs[i].slidingZ.position;
                                        lstSlidingZombs[i].slidingZBullet.rotation = lstSlidingZombs[i].slidingZ.rotation;
                                        // The direction is fixed at the moment of firing, so the
                                        // bullet flies in a straight line toward where the player
                                        // stood, not where the player moves afterward.
                                        lstSlidingZombs[i].bulletDirection = Vector3.Normalize(Engine.playerPosition - lstSlidingZombs[i].slidingZ.position);
                                        lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.Rendered;
                                        lstSlidingZombs[i].slidingZBullet.UpdateWorld();
                                            // The sound is started only when the shared sound name
                                            // is not already "pistol2". Repeated slider shots stay
                                            // silent until some other sound name has been set.
                                            if (Engine.GameSound.SoundName != "pistol2")
                                            {
                                                Engine.GameSound.SoundName = "pistol2";
                                                Engine.GameSound.PlaySound();
                                            }
                                    }
                                }
                            }

                              // Moves the zombie back and forth between lowerMoveLimit and
                              // upperMoveLimit, one slidingIncr per step. Direction flips on the
                              // step that finds the limit reached, so the zombie can pass a limit
                              // by up to one increment. For example, with limits 100 and 200 it
                              // rises until Y is at least 200, turns, then falls until Y is at
                              // most 100.
                              if (lstSlidingZombs[i].isMovingUp==true)
                            {
                                if (lstSlidingZombs[i].slidingZ.position.Y < lstSlidingZombs[i].upperMoveLimit)
                                {
                                    lstSlidingZombs[i].slidingZ.position += slidingIncr;
                                }
                                else
                                {
                                    lstSlidingZombs[i].isMovingUp = false;
                                }
                            }
                            else
                            {
                                if (lstSlidingZombs[i].slidingZ.position.Y > lstSlidingZombs[i].lowerMoveLimit)
                                {
                                    lstSlidingZombs[i].slidingZ.position -= slidingIncr;
                                }
                                else
                                {
                                    lstSlidingZombs[i].isMovingUp = true;
                                }
                            }

                        }
                        else
                        {
                                // Shock takes priority over freeze when both flags are set.
                                if (lstSlidingZombs[i].IsEShocked == true)
                                {
                                    if (lstSlidingZombs[i].moveZLeft == false)
                                    {
                                        // Alternately adding and subtracting roofZShakeOffset
                                        // makes the zombie jitter in place, and the offsets cancel
                                        // out every two steps.
                                        lstSlidingZombs[i].slidingZ.position += roofZShakeOffset;
                                        lstSlidingZombs[i].moveZLeft = true;
                                    }
                                    else
                                    {
                                        lstSlidingZombs[i].slidingZ.position -= roofZShakeOffset;
                                        lstSlidingZombs[i].moveZLeft = false;
                                    }

                                    // The shock effect object follows the zombie's jittered
                                    // position each step.
                                    lstSlidingZombs[i].slidingZEShock.body.Visibility = ObjectVisibility.Rendered;
                                    lstSlidingZombs[i].slidingZEShock.position = lstSlidingZombs[i].slidingZ.position;
                                    lstSlidingZombs[i].slidingZEShock.UpdateWorld();

                                    // After freezeCT reports 3, the effect is hidden and the
                                    // zombie is marked hurt, which starts the normal death
                                    // sequence.
                                    if (lstSlidingZombs[i].freezeCT.CheckTimeCounter(3) == true)
                                    {
                                        lstSlidingZombs[i].slidingZEShock.body.Visibility = ObjectVisibility.None;
                                        lstSlidingZombs[i].slidingZEShock.UpdateWorld();
                                        lstSlidingZombs[i].IsHurt = true;
                                        lstSlidingZombs[i].hurtCT.timeFlagStart = false;
                                        lstSlidingZombs[i].bulletCT.timeFlagStart = false;
                                    }
                                }
                                else if (lstSlidingZombs[i].IsFreezed==true)
                                {
                                        // A frozen zombie drifts half a unit per step along
                                        // whackDirection and spins by whackRotation each step.
                                        // After freezeCT reports 2 it is marked hurt.
                                        lstSlidingZombs[i].slidingZ.position += lstSlidingZombs[i].whackDirection*0.5f;
                                        lstSlidingZombs[i].slidingZ.rotation += whackRotation;
                                        if (lstSlidingZombs[i].freezeCT.CheckTimeCounter(2) == true)
                                        {
                                            lstSlidingZombs[i].IsHurt = true;
                                            lstSlidingZombs[i].hurtCT.timeFlagStart = false;
                                            lstSlidingZombs[i].bulletCT.timeFlagStart = false;
                                        }
                                }
                        }

                    }
                    else
                    {
                        // IsDeadShriekDone makes the death grunt play once per death, even though
                        // this branch runs on every step until the slot is freed.
                        if (lstSlidingZombs[i].IsDeadShriekDone == false)
                        {
                            PlayRandomGrunSound();
                            lstSlidingZombs[i].IsDeadShriekDone = true;
                        }

                        // A bullet still in flight is removed as soon as its shooter dies.
                        if (lstSlidingZombs[i].slidingZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
                        }

                        // The zombie tips over by heliZRotIncr each step, plus an extra i *
                        // heliZYRotRandomIncr that differs for each slot, until its X rotation
                        // reaches 1.57. It keeps sinking 0.1 units per step the whole time.
                        if (lstSlidingZombs[i].slidingZ.rotation.X < 1.57f)
                        {
                            lstSlidingZombs[i].slidingZ.rotation += heliZRotIncr;
                            lstSlidingZombs[i].slidingZ.rotation += i * heliZYRotRandomIncr;
                        }
                        lstSlidingZombs[i].slidingZ.position -= new Vector3(0.0f, 0.1f, 0.0f);

                        // Once hurtCT reports 0.25, every part of the zombie is hidden and all its
                        // flags are cleared, so RegenerateSlidingZMans can reuse the slot.
                        if (lstSlidingZombs[i].hurtCT.CheckTimeCounter(0.25f) == true)
                        {
                            lstSlidingZombs[i].slidingZ.body.Visibility = ObjectVisibility.None;
                            lstSlidingZombs[i].slidingZBullet.body.Visibility = ObjectVisibility.None;
                            lstSlidingZombs[i].slidingZBase.body.Visibility = ObjectVisibility.None;
                            lstSlidingZombs[i].slidingZEShock.body.Visibility = ObjectVisibility.None;
                            lstSlidingZombs[i].IsEShocked = false;
                            lstSlidingZombs[i].IsFreezed = false;
                            lstSlidingZombs[i].IsHurt = false;
                            lstSlidingZombs[i].IsDeadShriekDone = false;
                            NoOfSlidingZMansShot++;
                            // A sliding zombie kill adds 50 to BloodSplatterCount and shows a
                            // score of "50".
                            BloodSplatterCount += 50;
                            scoreString = "50";
                            showScore = true;
                        }
                    }
                    // UpdateWorld runs for every visible zombie, whichever branch ran above.
                    lstSlidingZombs[i].slidingZ.UpdateWorld();
                }
            }
        }

        /// <summary>
        /// Revives hidden roof zombies at points from GetAPointOnRoof. Once IsTeachingToPlayerDone
        /// is true the level cap NoOfRoofZMansPerLevel[currentLevel] applies. Before that the cap
        /// is a fixed 500, so in practice every hidden slot in the pool can be filled.
        /// </summary>
        public static void RegenerateRoofZMans()
        {
            if (IsTeachingToPlayerDone == true)
            {
                for (int i = 0; i < lstRoofZombs.Count; i++)
                {
                    if (NoOfRoofZMansPresent < NoOfRoofZMansPerLevel[currentLevel])
                    {
                        if (lstRoofZombs[i].roofZ.body.Visibility == ObjectVisibility.None)
                        {
                            lstRoofZombs[i].roofZ.position = GetAPointOnRoof();
                            lstRoofZombs[i].IsHurt = false;
                            lstRoofZombs[i].IsDeadShriekDone = false;
                            lstRoofZombs[i].bulletCT.timeFlagStart = false;
                            // Each revived roof zombie gets its own shot timer value, in the same
                            // way as the sliding zombies.
                            lstRoofZombs[i].randomBulletTime = RandomVarClass.GetRandomInt(0, 3);
                            lstRoofZombs[i].roofZ.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                            lstRoofZombs[i].roofZ.scale = 1.0f;
                            lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.Rendered;
                            lstRoofZombs[i].roofZ.UpdateWorld();
                            NoOfRoofZMansPresent++;
                        }
                    }
                }
            }
            else
            {


                for (int i = 0; i < lstRoofZombs.Count; i++)
                {
                    // This 500 limit applies only while the teaching flag is false.
                    if (NoOfRoofZMansPresent < 500)
                    {
                        if (lstRoofZombs[i].roofZ.body.Visibility == ObjectVisibility.None)
                        {
                            lstRoofZombs[i].roofZ.position = GetAPointOnRoof();
                            lstRoofZombs[i].IsHurt = false;
                            lstRoofZombs[i].IsDeadShriekDone = false;
                            lstRoofZombs[i].bulletCT.timeFlagStart = false;
                            lstRoofZombs[i].randomBulletTime = RandomVarClass.GetRandomInt(0, 3);
                            lstRoofZombs[i].roofZ.rotation = new Vector3(0.0f, 0.0f, 0.0f);
                            lstRoofZombs[i].roofZ.scale = 1.0f;
                            lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.Rendered;
                            lstRoofZombs[i].roofZ.UpdateWorld();
                            NoOfRoofZMansPresent++;
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Runs one step for every visible heli zombie. A live one descends under its parachute,
        /// faces the player and fires one bullet at a time when close. On landing it hands off to a
        /// run zombie, and a pistol hit starts a five-unit timed fall before the slot is freed and
        /// the kill is scored.
        /// </summary>
        public static void UpdateHeliZMans()
        {
            for (int i = 0; i < lstHeliZMans.Count; i++)
            {
                if (lstHeliZMans[i].heliZ.body.Visibility != ObjectVisibility.None)
                {
                    if (lstHeliZMans[i].IsHurt == false)
                    {
                        // distZtoHero is taken before this step's descent, and both the speed
                        // choice and the firing test below use it.
                        distZtoHero = Vector3.Distance(lstHeliZMans[i].heliZ.position, Engine.playerPosition);
                        heliZMrotation = lstHeliZMans[i].heliZ.rotation;
                        // A zombie descends while its Y is above 3 and lands at or below 3.
                        if (lstHeliZMans[i].heliZ.position.Y > 3.0f)
                        {
                            // Above a height of 700 it drops at downSuperSpeed. Lower down it uses
                            // downSpeed within 350 units of the player and downSpeedHigh farther
                            // away. For example, at height 500 and 400 units from the player it
                            // uses downSpeedHigh.
                            if (lstHeliZMans[i].heliZ.position.Y > 700.0f)
                            {
                                lstHeliZMans[i].heliZ.position -= lstHeliZMans[i].downSuperSpeed;
                            }
                            else
                            {
                                if (distZtoHero < 350.0f)
                                {
                                    lstHeliZMans[i].heliZ.position -= lstHeliZMans[i].downSpeed;
                                }
                                else
                                {
                                    lstHeliZMans[i].heliZ.position -= lstHeliZMans[i].downSpeedHigh;
                                }
                            }

                            // Only yaw turns toward the player, and the existing X and Z rotation
                            // are kept. The parachute copies both position and rotation so it
                            // stays attached.
                            lstHeliZMans[i].heliZ.rotation = new Vector3(heliZMrotation.X, Util.AngleTo(Engine.playerPosition, lstHeliZMans[i].heliZ.position).Y, heliZMrotation.Z);
                            lstHeliZMans[i].heliParachute.position = lstHeliZMans[i].heliZ.position;
                            lstHeliZMans[i].heliParachute.rotation = lstHeliZMans[i].heliZ.rotation;
                        }
                        else
                        {
                            // On landing, the zombie, parachute and bullet are hidden and the
                            // present count drops so RegenerateHeliZMans can refill the slot.
                            lstHeliZMans[i].heliZ.body.Visibility = ObjectVisibility.None;
                            lstHeliZMans[i].heliParachute.body.Visibility = ObjectVisibility.None;
                            lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;
                            NoOfHeliZMansPresent--;
                            //Release a Running Zombie on Ground!!
                            runZombieFreeNumber = GetTheFreeRunZombieNumber();
                            // A result of -1 means every run zombie is busy, and then no ground
                            // zombie is released.
                            if (runZombieFreeNumber >= 0)
                            {
                                
                                // The same hidden test that GetTheFreeRunZombieNumber uses is
                                // checked again before the run zombie is placed.
                                if(lstRunZombies[runZombieFreeNumber].body.AnimationSceneObject.Visibility == ObjectVisibility.None)
                                {
                                    // The run zombie appears below the landing point by
                                    // heliZgndOffset and starts in the Walk state.
                                    lstRunZombies[runZombieFreeNumber].body.position = lstHeliZMans[i].heliZ.position - heliZgndOffset;
                                    lstRunZombies[runZombieFreeNumber].body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                                    lstRunZombies[runZombieFreeNumber].state = RunZombieState.Walk;
                                }
                            }
                        }

                        // Within 250 units of the player a new bullet is fired whenever the
                        // previous one is hidden. Each zombie has one bullet object, so there is
                        // at most one shot in flight per zombie.
                        if (distZtoHero < 250.0f)
                        {
                            if (lstHeliZMans[i].heliZBullet.body.Visibility == ObjectVisibility.None)
                            {
                                // Heli bullets are drawn at twice the scale of sliding zombie
                                // bullets.
                                lstHeliZMans[i].heliZBullet.scale = 2.0f;
                                lstHeliZMans[i].heliZBullet.position = lstHeliZMans[i].heliZ.position;
                                lstHeliZMans[i].heliZBullet.rotation = lstHeliZMans[i].heliZ.rotation;
                                lstHeliZMans[i].bulletDirection = Vector3.Normalize(Engine.playerPosition - lstHeliZMans[i].heliZ.position);
                                lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.Rendered;
                                //pistol3
                                Engine.GameSound.SoundName = "pistol3";
                                Engine.GameSound.PlaySound();

                            }
                            lstHeliZMans[i].heliZBullet.UpdateWorld();
                        }

                        //Move Bullet
                        if (lstHeliZMans[i].heliZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            lstHeliZMans[i].heliZBullet.position += lstHeliZMans[i].bulletDirection * 3.0f;
                            distBulletFromZ = Vector3.Distance(lstHeliZMans[i].heliZBullet.position, lstHeliZMans[i].heliZ.position);
                            if (distBulletFromZ > 400)
                            {
                                lstHeliZMans[i].heliZBullet.position = lstHeliZMans[i].heliZ.position;
                                lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;

                            }
                        }


                        //Check for enemy Guns
                        for (int j = 0; j < pistolGun.lstBullets.Count; j++)
                        {
                            if (pistolGun.lstBullets[j].IsActive == true)
                            {
                                if (pistolGun.lstBullets[j].bulletRay.Intersects(ReturnBoundingBoxWithInRange(lstHeliZMans[i].heliZ.position, heliZOffset, heliZBBSize)).HasValue == true)
                                {
                                    pistolGun.lstBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                    pistolGun.lstBullets[j].bulletBody.position = Engine.playerPosition;
                                    pistolGun.lstBullets[j].IsActive = false;

                                    // A hit starts the death branch on the next step and restarts
                                    // the five-unit hurtCT timer.
                                    lstHeliZMans[i].IsHurt = true;
                                    lstHeliZMans[i].hurtCT.timeFlagStart = false;
                                    ExplodeBloodForHitWithLocation(lstHeliZMans[i].heliZ.position);
                                }
                            }
                        }
                    }
                    else
                    {
                        // isDeathSoundPlayed makes the grunt play once per death, and
                        // RegenerateHeliZMans clears it.
                        if (lstHeliZMans[i].isDeathSoundPlayed == false)
                        {
                            PlayRandomGrunSound();
                            lstHeliZMans[i].isDeathSoundPlayed = true;
                        }


                        // A bullet already in flight keeps moving after its shooter dies, and is
                        // freed by the same 400-unit rule.
                        if (lstHeliZMans[i].heliZBullet.body.Visibility != ObjectVisibility.None)
                        {
                            lstHeliZMans[i].heliZBullet.position += lstHeliZMans[i].bulletDirection * 3.0f;
                            distBulletFromZ = Vector3.Distance(lstHeliZMans[i].heliZBullet.position, lstHeliZMans[i].heliZ.position);
                            if (distBulletFromZ > 400)
                            {
                                lstHeliZMans[i].heliZBullet.position = lstHeliZMans[i].heliZ.position;
                                lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;

                            }
                        }


                        // The dead zombie tips over in the same way as a sliding zombie until its
                        // X rotation reaches 1.57, while sinking 0.1 units per step with its
                        // parachute following.
                        if (lstHeliZMans[i].heliZ.rotation.X < 1.57f)
                        {
                            lstHeliZMans[i].heliZ.rotation += heliZRotIncr;
                            lstHeliZMans[i].heliZ.rotation += i * heliZYRotRandomIncr;
                        }
                        lstHeliZMans[i].heliZ.position -= new Vector3(0.0f, 0.1f, 0.0f);
                        lstHeliZMans[i].heliParachute.position = lstHeliZMans[i].heliZ.position;
                        // After hurtCT reports 5.0, every part is hidden and the kill adds 100 to
                        // BloodSplatterCount with a score of "100".
                        if (lstHeliZMans[i].hurtCT.CheckTimeCounter(5.0f) == true)
                        {
                            lstHeliZMans[i].heliZ.body.Visibility = ObjectVisibility.None;
                            lstHeliZMans[i].heliParachute.body.Visibility = ObjectVisibility.None;
                            lstHeliZMans[i].heliZBullet.body.Visibility = ObjectVisibility.None;
                            NoOfHeliZMansShot++;
                            BloodSplatterCount += 100;
                            scoreString = "100";
                            showScore = true;
                        }
                    }
                    // All three objects are updated for every visible zombie, even on a step where
                    // they were just hidden.
                    lstHeliZMans[i].heliZ.UpdateWorld();
                    lstHeliZMans[i].heliZBullet.UpdateWorld();
                    lstHeliZMans[i].heliParachute.UpdateWorld();
                }
            }
        }

        /// <summary>
        /// Picks one of four death sounds using GetRandomInt(0, 4). Results 0, 1 and 2 pick their
        /// own sound, and any other value plays "grunt4". The choice is stored in the shared static
        /// randGruntValue.
        /// </summary>
        private static void PlayRandomGrunSound()
        {
            randGruntValue = RandomVarClass.GetRandomInt(0, 4);
            if (randGruntValue == 0)
            {
                Engine.GameSound.SoundName = "grunt1";
                Engine.GameSound.PlaySound();
            }
            else if (randGruntValue == 1)
            {
                Engine.GameSound.SoundName = "cry_13";
                Engine.GameSound.PlaySound();
            }
            else if (randGruntValue == 2)
            {
                Engine.GameSound.SoundName = "grunt3";
                Engine.GameSound.PlaySound();
            }
            else
            {
                Engine.GameSound.SoundName = "grunt4";
                Engine.GameSound.PlaySound();
            }
        }

        /// <summary>
        /// Returns the index of the first run zombie whose animation object is hidden, scanning
        /// from index 0. It returns -1 when none is free or the list is empty, and callers must
        /// check for that before indexing.
        /// </summary>
        public static int GetTheFreeRunZombieNumber()
        {
            for (int i = 0; i < lstRunZombies.Count; i++)
            {
                if (lstRunZombies[i].body.AnimationSceneObject.Visibility == ObjectVisibility.None)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <summary>
        /// Runs one step for every visible heli barrel. A live barrel falls and explodes harmlessly
        /// when it reaches the ground, or is marked blasted when the pistol hits it. A blasted
        /// barrel then knocks out nearby heli zombies and disappears on its next step.
        /// </summary>
        public static void UpdateHeliBarrels()
        {
            for (int i = 0; i < lstHeliBarrels.Count; i++)
            {


                if (lstHeliBarrels[i].Barrel.body.Visibility != ObjectVisibility.None)
                {
                    if (lstHeliBarrels[i].IsBlasted == false)
                    {
                        // Above a height of 600 a barrel drops at heliBarrelDownSuperSpeed.
                        if (lstHeliBarrels[i].Barrel.position.Y > 600)
                        {
                            lstHeliBarrels[i].Barrel.position -= heliBarrelDownSuperSpeed;
                        }
                        else
                        {
                            if (lstHeliBarrels[i].Barrel.position.Y > 1)
                            {
                                // Lower down the fall speed is heliBarrelDownSpeed times (i + 1).
                                // Slot 0 falls at the base speed and slot 2 at three times that
                                // speed, so barrels spawned together land at different times.
                                lstHeliBarrels[i].Barrel.position -= heliBarrelDownSpeed * (i + 1);
                            }
                            else
                            {
                                // At or below height 1 the barrel bursts on the ground: it is
                                // hidden, violet particles and the explosion sound play, and the
                                // present count drops so RegenerateHeliBarrels can refill it.
                                lstHeliBarrels[i].Barrel.body.Visibility = ObjectVisibility.None;
                                ExplodeParticlesGrand(lstHeliBarrels[i].Barrel.position, Color.Violet, 30);
                                Engine.GameSound.SoundName = "explosion_sound_2";
                                Engine.GameSound.PlaySound();
                                NoOfHeliBarrelsPresent--;
                            }
                        }

                        //Check for enemy Guns
                        for (int j = 0; j < pistolGun.lstBullets.Count; j++)
                        {
                            if (pistolGun.lstBullets[j].IsActive == true)
                            {
                                if (pistolGun.lstBullets[j].bulletRay.Intersects(ReturnBoundingBoxWithInRange(lstHeliBarrels[i].Barrel.position, barrelOffset, barrelBBSize)).HasValue == true)
                                {
                                    pistolGun.lstBullets[j].bulletBody.body.Visibility = ObjectVisibility.None;
                                    pistolGun.lstBullets[j].bulletBody.position = Engine.playerPosition;
                                    pistolGun.lstBullets[j].IsActive = false;

                                    // A shot barrel shows its particles at once, but the sound,
                                    // the damage to heli zombies and the hiding all wait for the
                                    // blasted branch on the next step.
                                    lstHeliBarrels[i].IsBlasted = true;
                                    ExplodeParticlesGrand(lstHeliBarrels[i].Barrel.position, Color.Violet, 30);
                                }
                            }
                        }
                    }
                    else
                    {

                        // isBlastSoundPlayed keeps the explosion sound to once per blast, and
                        // RegenerateHeliBarrels clears it.
                        if (lstHeliBarrels[i].isBlastSoundPlayed == false)
                        {
                            Engine.GameSound.SoundName = "explosion_sound_2";
                            Engine.GameSound.PlaySound();
                            lstHeliBarrels[i].isBlastSoundPlayed = true;
                        }


                        //explode here
                        for (int j = 0; j < lstHeliZMans.Count; j++)
                        {
                            if (lstHeliZMans[j].heliZ.body.Visibility != ObjectVisibility.None)
                            {
                                if (lstHeliZMans[j].IsHurt == false)
                                {
                                    if (Vector3.Distance(lstHeliBarrels[i].Barrel.position,
                                        lstHeliZMans[j].heliZ.position) < 50)
                                    {
                                        lstHeliZMans[j].IsHurt = true;
                                        lstHeliZMans[j].heliZ.UpdateWorld();
                                    }
                                }
                            }
                        }

                        // Hiding the barrel right after the blast check means the blast radius is
                        // applied on exactly one step.
                        if (lstHeliBarrels[i].Barrel.body.Visibility != ObjectVisibility.None)
                        {
                            lstHeliBarrels[i].Barrel.body.Visibility = ObjectVisibility.None;
                            lstHeliBarrels[i].Barrel.UpdateWorld();
                        }
                    }
                    // UpdateWorld runs for every barrel that was visible at the start of this
                    // step, including one hidden during it.
                    lstHeliBarrels[i].Barrel.UpdateWorld();
                }
            }
        }
    }
}
