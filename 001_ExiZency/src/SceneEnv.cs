/*
 * Runs one pass of the scene's game logic and supplies the random spawn positions that its enemies
 * use. Update first sets a roof band from the current level for game modes 0 and 3 and regenerates
 * roof zombies. Then, gated by the teaching and Is123GoDone flags, it regenerates and moves roof
 * zombies, sliding zombies, helicopters, their bullets and heli zombies, and resolves bob hits on
 * building boxes. It ends by copying counters into HUD strings. The spawn helpers share static
 * state: the level-band switches write RoofZombieManLocation, GetAPointOnRoof reads it through
 * GetRoofLowVec and GetRoofHighVec, and GetAPointForSlidingZombie writes buildingSide,
 * lowerVecLimit and upperVecLimit before sampling.
 */
using Microsoft.Xna.Framework;

using SynapseGaming.LightingSystem.Core;

namespace QualeNix
{
    public partial class SceneEnv
    {
        /// <summary>
        /// The order of steps matters. Roof-band selection and regeneration come first, movement
        /// and collisions next, proximity flags after the movers have moved, and the HUD strings
        /// last, so every string reflects the state left by this same call. Modes other than 0 and
        /// 3 skip every roof and sliding zombie step. Mode 1 is the only mode that runs heli
        /// barrels, while helicopters and heli zombies run in every mode.
        /// </summary>
        public static void Update()
        {
            // Mode 0 and mode 3 use different level tables to set RoofZombieManLocation before
            // regenerating roof zombies. The two checks exclude each other, so at most one of them
            // runs per call.
            if (CurrentGameModeNumber == 0)
            {
                LevelBasedUpdate0();
            }//if (CurrentGameModeNumber == 0)
            if (CurrentGameModeNumber == 3)
            {
                LevelBasedUpdate3();
            }//if (CurrentGameModeNumber == 3)

            // During the teaching phase roof zombies are updated without waiting for Is123GoDone.
            // Once teaching is done, they are not updated again until Is123GoDone becomes true.
            if ((CurrentGameModeNumber == 0) || (CurrentGameModeNumber == 3))
            {
                if (IsTeachingToPlayerDone == true)
                {
                    if (Is123GoDone == true)
                    {
                        // Reached only when teaching is done and Is123GoDone is set.
                        UpdateRoofZMans();
                    }//if (Is123GoDone == true)
                }
                else
                {
                    // The teaching phase updates roof zombies on every call, whatever Is123GoDone
                    // holds.
                    UpdateRoofZMans();
                }//if (IsTeachingToPlayerDone == true)
            }//if ((CurrentGameModeNumber == 0) || (CurrentGameModeNumber == 3))

            // Runs in every mode and every phase, but acts only while IsPlayerDiedNFalling is set.
            UpdateThePlayerAfterDeath();

            if ((CurrentGameModeNumber == 0) || (CurrentGameModeNumber == 3))
            {

                // Sliding zombies are neither regenerated nor moved during the teaching phase.
                // After it ends, regeneration runs on every call, while movement also waits for
                // Is123GoDone.
                if (IsTeachingToPlayerDone == true)
                {
                    // Regeneration is placed before the movement step so that any zombie added
                    // here can be moved in the same call once Is123GoDone is true.
                    RegenerateSlidingZMans();
                    if (Is123GoDone == true)
                    {
                        UpdateSlidingZMans();
                    }//if (Is123GoDone == true)
                }
            }//if ((CurrentGameModeNumber == 0) || (CurrentGameModeNumber == 3))

            // Helicopters use the same gate as sliding zombies but apply in every game mode:
            // regeneration after teaching, and movement of helis and their bullets only after
            // Is123GoDone.
            if (IsTeachingToPlayerDone == true)
            {
                RegenerateHelicopters();
                if (Is123GoDone == true)
                {
                    // Helis move before their bullets are updated, so the bullet step sees this
                    // call's heli positions.
                    UpdateTheHelis();
                    UpdateTheHeliBullets();
                }//if (Is123GoDone == true)
            }

            // This check runs after all movers have been updated, so hits are tested against the
            // positions from this call.
            VerifyCollisionWithTheHero();

            // The result is kept in IsElectricBobCollWithPlane, which holds until the next call
            // overwrites it.
            IsElectricBobCollWithPlane = CheckCollWithBuildingBoxesSetElectricBob();
            if (IsElectricBobCollWithPlane == true)
            {
                // A hit bursts 20 blue particles at planeCollVector, marks an electric bob as
                // generated and plays the electric sound.
                ExplodeParticlesGrand(planeCollVector, Color.Blue, 20);
                IsElectricBobGenerated = true;
                // The sound name is assigned to the shared GameSound object before PlaySound, so
                // these two lines must stay in this order.
                Engine.GameSound.SoundName = "electric_sound_3";
                Engine.GameSound.PlaySound();

            }//if (IsElectricBobCollWithPlane == true)
            // Runs whether or not a building hit happened in this call.
            BlastZombiesWithElectricBobs();

            // Same sequence as the electric bob, but with silver particles and the freeze sound.
            IsWhackBobCollWithPlane = CheckCollWithBuildingBoxesSetWhackBob();
            if (IsWhackBobCollWithPlane == true)
            {
                ExplodeParticlesGrand(planeCollVector, Color.Silver, 20);
                IsWhackBobGenerated = true;
                Engine.GameSound.SoundName = "freeze_sound_1";
                Engine.GameSound.PlaySound();

            }//if (IsWhackBobCollWithPlane == true)
            // Like the electric blast, this runs on every call regardless of the hit flag.
            BlastZombiesWithWhackBobs();

            // Heli barrels exist only in mode 1 and only after teaching. Unlike the other movers,
            // their update does not wait for Is123GoDone.
            if (IsTeachingToPlayerDone == true)
            {
                if (CurrentGameModeNumber == 1)
                {
                    RegenerateHeliBarrels();
                    UpdateHeliBarrels();
                }//if (CurrentGameModeNumber == 1)
            }
            // Heli zombies regenerate after teaching in any mode and move only once Is123GoDone is
            // true.
            if (IsTeachingToPlayerDone == true)
            {
                RegenerateHeliZMans();
                if (Is123GoDone == true)
                {
                    UpdateHeliZMans();
                }//if (Is123GoDone == true)
            }//if (IsTeachingToPlayerDone == true)

            // Proximity flags are refreshed on every call, even during teaching, and are computed
            // after helis and heli zombies have moved. Each kind of mover sets a near flag and a
            // deadly-near flag.
            IsHeliZManCloseBy = SetTheClosebyHeliZMans();
            IsHeliZManDeadlyCloseby = SetTheDeadlyCloseByHeliZMans();

            IsHeliCloseBy = SetTheClosebyHelis();
            IsHeliDeadlyCloseBy = SetTheDeadlyCloseByHelis();

            // HUD strings are rebuilt from the current numbers on every call, so they always show
            // the values as this call leaves them.
            StringPlayerHealth = PlayerHealth.ToString();
            StringBloodSplatterCount = BloodSplatterCount.ToString();
            // The bullet count is read from pistolGun's totalBullets field rather than from a
            // scene counter.
            StringNoOfBulletsLeft = pistolGun.totalBullets.ToString();
            StringNoOfMissilesPresent = NoOfMissilesPresent.ToString();
            StringNoOfWhackBobsPresent = NoOfWhackBobsPresent.ToString();
            StringNoOfGreaseBobsPresent = NoOfGreaseBobsPresent.ToString();
            StringNoOfElectricBobsPresent = NoOfElectricBobsPresent.ToString();
            // The civilian health line reads lstCivilians[0], so the collection must hold at least
            // one civilian or this indexing fails.
            StringCVL0Health = lstCivilians[0].Health.ToString();
            // StringCVLFLoorNumber is filled from GetGunMenFloorNumber, not from a civilian field.
            StringCVLFLoorNumber = GetGunMenFloorNumber().ToString();
        }//public static void Update()

        /// <summary>
        /// Advances counterForHoverSound by one per call and resets it to 0 once it passes 500. The
        /// counter therefore cycles through the values 1 to 501 after each increment, giving a
        /// period of 501 calls, and the under-20 window covers the first 19 calls of every cycle.
        /// </summary>
        public static void PlayGameHoverSound()
        {
            counterForHoverSound++;
            if (counterForHoverSound < 20)
            {
            }//if (counterForHoverSound < 20)
            if (counterForHoverSound > 500)
            {
                counterForHoverSound = 0;
            }//if (counterForHoverSound > 500)
        }//PlayGameHoverSound
        /// <summary>
        /// Drives a pulsing marker over the civilian at index 0, and does nothing once
        /// IsCvlLocIndicatorDisplayed is true. When the marker is hidden, it is placed, given the
        /// civilian's rotation and the current scale, and made visible. While it is visible, its
        /// scale pulses. Whenever cvlLocIndCT.CheckTimeCounter(20) returns true, the marker is
        /// hidden again and the next call re-anchors it, so it follows the civilian in steps rather
        /// than continuously.
        /// </summary>
        public static void UpdateTheCvlLocIndicator()
        {
            if (IsCvlLocIndicatorDisplayed == false)
            {
                if (CvlLocationIndicator.body.Visibility == ObjectVisibility.None)
                {
                    // Position and rotation are copied only at the moment the marker becomes
                    // visible and are not refreshed while it stays visible. IndOffset shifts the
                    // marker away from the civilian's body position.
                    CvlLocationIndicator.position = lstCivilians[0].body.position + IndOffset;
                    CvlLocationIndicator.rotation = lstCivilians[0].body.Rotation;

                    CvlLocationIndicator.scale = updatedScale;
                    CvlLocationIndicator.body.Visibility = ObjectVisibility.Rendered;
                }//if (CvlLocationIndicator.body.Visibility == ObjectVisibility.None)
                else
                {
                    // updateFlag picks the direction. When false, the scale shrinks by 0.01 per
                    // call until it drops below 1; when true, it grows by 0.01 until it exceeds 2.
                    // For example, starting from 1.5 and shrinking, 51 calls reach about 0.99 and
                    // flip to growing, then roughly a hundred more calls pass 2 and flip back.
                    // Float steps of 0.01 are inexact, so the turning points land near these
                    // values, not exactly on them.
                    if (updateFlag == false)
                    {
                        updatedScale -= 0.01f;
                        if (updatedScale < 1)
                        {
                            updateFlag = true;
                        }//if (updatedScale < 1)
                    }
                    else
                    {
                        updatedScale += 0.01f;
                        if (updatedScale > 2)
                        {
                            updateFlag = false;
                        }//if (updatedScale > 2)
                    }//if (updateFlag == false)

                    // The scale is only written in this visible branch. The hidden branch applies
                    // updatedScale unchanged when it shows the marker.
                    CvlLocationIndicator.scale = updatedScale;
                }//if (CvlLocationIndicator.body.Visibility == ObjectVisibility.None)

                // This check runs on every call, regardless of which branch ran above, so the
                // marker can be hidden in the same call that showed it.
                if (cvlLocIndCT.CheckTimeCounter(20) == true)
                {
                    CvlLocationIndicator.body.Visibility = ObjectVisibility.None;
                }//if (cvlLocIndCT.CheckTimeCounter(20) == true)

                // UpdateWorld runs last, after position, rotation, scale and visibility have been
                // settled for this call.
                CvlLocationIndicator.UpdateWorld();
            }//if (IsCvlLocIndicatorDisplayed == false)
        }//UpdateTheCvlLocIndicator

        /// <summary>
        /// Reports whether the 2D point vec1 lies within 50 units of vec2 after Convert3DTo2D
        /// projects vec2. The test is inclusive: (100,100) against a projection at (130,140) is
        /// exactly 50 apart and returns true, while (131,140) is about 50.6 apart and returns
        /// false. While IsInventoryTexOn is false, the method returns false without projecting
        /// anything.
        /// </summary>
        public static bool CheckCollisionOfArrow(Vector2 vec1, Vector3 vec2)
        {
            if (IsInventoryTexOn == true)
            {
                if (Vector2.Distance(vec1, Convert3DTo2D(vec2)) <= 50f)
                {
                    return true;
                }//if (Vector2.Distance(vec1, Convert3DTo2D(vec2)) <= 50f)
            }//if (IsInventoryTexOn == true)
            return false;
        }//CheckCollisionOfArrow

        /// <summary>
        /// Runs the civilian marker update only for levels 0 to 3. Any other level, including
        /// negative ones, leaves the marker untouched.
        /// </summary>
        public static void LevelBasedUpdate0New()
        {
            switch (currentLevel)
            {
                case 0:
                    UpdateTheCvlLocIndicator();
                    break;
                case 1:
                    UpdateTheCvlLocIndicator();
                    break;
                case 2:
                    UpdateTheCvlLocIndicator();
                    break;
                case 3:
                    UpdateTheCvlLocIndicator();
                    break;
            }//switch (currentLevel)
        }//LevelBasedUpdate0New

        /// <summary>
        /// Mode 0 maps the level to one of four roof bands, stores it in RoofZombieManLocation and
        /// then regenerates roof zombies: levels 0–11 use band 0, 12–19 band 1, 20–27 band 2 and
        /// 28–34 band 3. GetRoofLowVec and GetRoofHighVec choose their corners from this band.
        /// Levels outside 0–34 match no case, so neither the band nor the roof zombies are touched,
        /// and the previous band stays in place.
        /// </summary>
        public static void LevelBasedUpdate0()
        {
            switch (currentLevel)
            {
                case 0:
                    // Band 0 starts here and runs through level 11.
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 1:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 2:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 3:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 4:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 5:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 6:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 7:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 8:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 9:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 10:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 11:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 12:
                    // Band 1 covers levels 12 to 19, the same levels where GetAUpperMovingLimit0
                    // and GetALowerMovingLimit0 return their second limits.
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 13:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 14:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 15:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 16:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 17:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 18:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 19:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 20:
                    // Band 2 covers levels 20 to 27.
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 21:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 22:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 23:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 24:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 25:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 26:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 27:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 28:
                    // Band 3 covers levels 28 to 34. The mode 0 moving-limit getters have no
                    // fourth limit and keep returning their third limits for these levels.
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 29:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 30:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 31:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 32:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 33:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 34:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
            }//switch (currentLevel)
        }//LevelBasedUpdate0

        /// <summary>
        /// Mode 3 uses narrower early bands: 0–7 band 0, 8–15 band 1, 16–27 band 2 and 28–34 band
        /// 3. Its first two boundaries line up with GetAUpperMovingLimit3 and
        /// GetALowerMovingLimit3. As in mode 0, levels outside 0–34 change nothing.
        /// </summary>
        public static void LevelBasedUpdate3()
        {
            switch (currentLevel)
            {
                case 0:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 1:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 2:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 3:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 4:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 5:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 6:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 7:
                    RoofZombieManLocation = 0;
                    RegenerateRoofZMans();
                    break;
                case 8:
                    // Band 1 starts at level 8 in mode 3, four levels earlier than in mode 0.
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 9:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 10:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 11:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 12:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 13:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 14:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 15:
                    RoofZombieManLocation = 1;
                    RegenerateRoofZMans();
                    break;
                case 16:
                    // Band 2 starts at level 16 and spans twelve levels in this table, against
                    // eight in mode 0.
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 17:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 18:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 19:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 20:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 21:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 22:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 23:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 24:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 25:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 26:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 27:
                    RoofZombieManLocation = 2;
                    RegenerateRoofZMans();
                    break;
                case 28:
                    // From level 28 the two modes agree on band 3.
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 29:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 30:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 31:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 32:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 33:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
                case 34:
                    RoofZombieManLocation = 3;
                    RegenerateRoofZMans();
                    break;
            }//switch (currentLevel)
        }//LevelBasedUpdate3

        /// <summary>
        /// While IsPlayerDiedNFalling is set, each call subtracts 0.2 from the player's X and Z
        /// rotation and 0.005 from Y. It also lowers the player by 1 while Y is above 4. The drop
        /// stops at the first value not above 4, which can fall below 4: from a Y of 6.5, the steps
        /// go 5.5, 4.5, 3.5 and then stop. The rotation has no limit and keeps changing for as long
        /// as the flag stays set.
        /// </summary>
        public static void UpdateThePlayerAfterDeath()
        {
            if (IsPlayerDiedNFalling == true)
            {
                Engine.playerRotation -= new Vector3(0.2f, 0.005f, 0.2f);
                if (Engine.playerPosition.Y > 4)
                {
                    Engine.playerPosition -= new Vector3(0, 1f, 0);
                }//if (Engine.playerPosition.Y > 4)
            }
        }//UpdateThePlayerAfterDeath
        /// <summary>
        /// Chooses the building side for a mode 0 roof zombie. Levels 8 and 10 roll randomZDecision
        /// and spread zombies over the three southern or three northern sides. Levels 9 and 11 also
        /// roll, but every outcome gives East or West respectively. Other levels read
        /// LevelSideOriginal[currentLevel], where 0 to 3 map to South, East, North and West and any
        /// other value falls back to South, so currentLevel must be a valid index into that table.
        /// </summary>
        public static ZombieSide LevelDependendentRoofZSide0()
        {
            switch (currentLevel)
            {
                case 8:
                    // Outcome 0 gives South, 1 gives SouthWest, and any other value gives
                    // SouthEast. The roll is also written to the shared randomZDecision field.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.South;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.SouthWest;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.SouthEast;
                    }//if (randomZDecision == 2)
                case 9:
                    // All three branches return East, so level 9 always uses the east side, but
                    // the roll still updates randomZDecision.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.East;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.East;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.East;
                    }//if (randomZDecision == 2)
                case 10:
                    // Outcome 0 gives North, 1 gives NorthEast, and any other value gives
                    // NorthWest.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.North;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.NorthEast;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.NorthWest;
                    }//if (randomZDecision == 2)
                case 11:
                    // All three branches return West, so level 11 always uses the west side.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.West;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.West;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.West;
                    }//if (randomZDecision == 2)
                default:
                    // Levels 8 to 11 never reach this lookup, so their entries in
                    // LevelSideOriginal are not read here.
                    if (LevelSideOriginal[currentLevel] == 0)
                    {
                        return ZombieSide.South;
                    }
                    else if (LevelSideOriginal[currentLevel] == 1)
                    {
                        return ZombieSide.East;
                    }
                    else if (LevelSideOriginal[currentLevel] == 2)
                    {
                        return ZombieSide.North;
                    }
                    else if (LevelSideOriginal[currentLevel] == 3)
                    {
                        return ZombieSide.West;
                    }
                    else
                    {
                        // Table values outside 0–3 give South, the same side as 0.
                        return ZombieSide.South;
                    }
            }//switch (currentLevel)
        }//LevelDependendentRoofZSide0
        /// <summary>
        /// Mode 3 counterpart: levels 4 and 6 roll among the three southern or northern sides, and
        /// every other level uses the same LevelSideOriginal mapping as mode 0. Both methods read
        /// the one shared table, so a level number gives the same fixed side in both modes unless
        /// it is one of that mode's random levels.
        /// </summary>
        public static ZombieSide LevelDependendentRoofZSide3()
        {
            switch (currentLevel)
            {
                case 4:
                    // Same three-way split as level 8 in mode 0: 0 gives South, 1 SouthWest, and
                    // anything else SouthEast.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.South;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.SouthWest;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.SouthEast;
                    }//if (randomZDecision == 2)
                case 6:
                    // Mirrors level 10 in mode 0: 0 gives North, 1 NorthEast, and anything else
                    // NorthWest.
                    randomZDecision = RandomVarClass.GetRandomInt(0, 3);
                    if (randomZDecision == 0)
                    {
                        return ZombieSide.North;
                    }//if (randomZDecision == 0)
                    else if (randomZDecision == 1)
                    {
                        return ZombieSide.NorthEast;
                    }//if (randomZDecision == 1)
                    else
                    {
                        return ZombieSide.NorthWest;
                    }//if (randomZDecision == 2)
                default:
                    // Levels 4 and 6 never reach this lookup in mode 3.
                    if (LevelSideOriginal[currentLevel] == 0)
                    {
                        return ZombieSide.South;
                    }
                    else if (LevelSideOriginal[currentLevel] == 1)
                    {
                        return ZombieSide.East;
                    }
                    else if (LevelSideOriginal[currentLevel] == 2)
                    {
                        return ZombieSide.North;
                    }
                    else if (LevelSideOriginal[currentLevel] == 3)
                    {
                        return ZombieSide.West;
                    }
                    else
                    {
                        return ZombieSide.South;
                    }
            }//switch (currentLevel)
        }//LevelDependendentRoofZSide3

        /// <summary>
        /// Builds a random roof position in three steps. It picks a side for the current mode,
        /// looks up that side's low and high corners for the current roof band, and asks
        /// RandomVarClass for a vector bounded by the two. In modes other than 0 and 3 no side is
        /// chosen, so currentLocalSide keeps whatever an earlier call stored. The result also
        /// depends on RoofZombieManLocation, which the level-band switches in Update set
        /// beforehand.
        /// </summary>
        public static Vector3 GetAPointOnRoof()
        {
            if (CurrentGameModeNumber == 0)
                currentLocalSide = LevelDependendentRoofZSide0();
            else if (CurrentGameModeNumber == 3)
                currentLocalSide = LevelDependendentRoofZSide3();

            // roofLowVec and roofHighVec are shared fields, so after this returns they still hold
            // the corners of the most recent pick.
            roofLowVec = GetRoofLowVec(currentLocalSide);
            roofHighVec = GetRoofHighVec(currentLocalSide);

            return RandomVarClass.GetRandomVector3(roofLowVec, roofHighVec);
        }//GetAPointOnRoof
        /// <summary>
        /// Returns the low corner for the given side and the current roof band. Bands 0, 1 and 2
        /// have their own vectors, and any other value of RoofZombieManLocation, including a
        /// negative one, uses the band 3 vector. A side not matched by any case falls through to
        /// the band 0 South vector.
        /// </summary>
        public static Vector3 GetRoofLowVec(ZombieSide localBldSide)
        {
            switch (localBldSide)
            {
                case ZombieSide.South:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecSouth;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecSouth;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecSouth;
                    }
                    else
                    {
                        // Every value other than 0, 1 or 2 lands here, not only 3.
                        return roof3LowVecSouth;
                    }
                case ZombieSide.SouthEast:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecSouthEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecSouthEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecSouthEast;
                    }
                    else
                    {
                        return roof3LowVecSouthEast;
                    }
                case ZombieSide.SouthWest:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecSouthWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecSouthWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecSouthWest;
                    }
                    else
                    {
                        return roof3LowVecSouthWest;
                    }
                case ZombieSide.East:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecEast;
                    }
                    else
                    {
                        return roof3LowVecEast;
                    }
                case ZombieSide.North:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecNorth;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecNorth;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecNorth;
                    }
                    else
                    {
                        return roof3LowVecNorth;
                    }
                case ZombieSide.NorthEast:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecNorthEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecNorthEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecNorthEast;
                    }
                    else
                    {
                        return roof3LowVecNorthEast;
                    }
                case ZombieSide.NorthWest:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecNorthWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecNorthWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecNorthWest;
                    }
                    else
                    {
                        return roof3LowVecNorthWest;
                    }
                case ZombieSide.West:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0LowVecWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1LowVecWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2LowVecWest;
                    }
                    else
                    {
                        return roof3LowVecWest;
                    }
            }//switch (localBldSide)
            // Reached only for a ZombieSide value outside the eight handled sides. The band is
            // ignored here.
            return roof0LowVecSouth;
        }//GetRoofLowVec
        /// <summary>
        /// High-corner counterpart of GetRoofLowVec, with identical band rules. The cases are
        /// listed in a different order, but each side still returns its own high vector. The low
        /// and high vectors of a side and band are used together as one range by GetAPointOnRoof,
        /// so they must bound the same roof area.
        /// </summary>
        public static Vector3 GetRoofHighVec(ZombieSide localBldHSide)
        {
            switch (localBldHSide)
            {
                case ZombieSide.South:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecSouth;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecSouth;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecSouth;
                    }
                    else
                    {
                        return roof3HigVecSouth;
                    }
                case ZombieSide.SouthEast:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecSouthEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecSouthEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecSouthEast;
                    }
                    else
                    {
                        return roof3HigVecSouthEast;
                    }
                case ZombieSide.East:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecEast;
                    }
                    else
                    {
                        return roof3HigVecEast;
                    }
                case ZombieSide.SouthWest:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecSouthWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecSouthWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecSouthWest;
                    }
                    else
                    {
                        return roof3HigVecSouthWest;
                    }
                case ZombieSide.North:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecNorth;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecNorth;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecNorth;
                    }
                    else
                    {
                        return roof3HigVecNorth;
                    }
                case ZombieSide.NorthEast:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecNorthEast;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecNorthEast;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecNorthEast;
                    }
                    else
                    {
                        return roof3HigVecNorthEast;
                    }
                case ZombieSide.NorthWest:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecNorthWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecNorthWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecNorthWest;
                    }
                    else
                    {
                        return roof3HigVecNorthWest;
                    }
                case ZombieSide.West:
                    if (RoofZombieManLocation == 0)
                    {
                        return roof0HigVecWest;
                    }
                    else if (RoofZombieManLocation == 1)
                    {
                        return roof1HigVecWest;
                    }
                    else if (RoofZombieManLocation == 2)
                    {
                        return roof2HigVecWest;
                    }
                    else
                    {
                        return roof3HigVecWest;
                    }
            }//switch (localBldHSide)
            // Same fallback as the low corner: band 0 South, whatever RoofZombieManLocation holds.
            return roof0HigVecSouth;
        }//GetRoofHighVec

        /// <summary>
        /// Upper moving limit for mode 0. Levels 0–11 give upperLimit1, 12–19 give upperLimit2, and
        /// every later level gives upperLimit3. Levels past 27 and negative levels reach the
        /// default and also get upperLimit3.
        /// </summary>
        public static float GetAUpperMovingLimit0()
        {
            switch (currentLevel)
            {
                case 0:
                    return upperLimit1;
                case 1:
                    return upperLimit1;
                case 2:
                    return upperLimit1;
                case 3:
                    return upperLimit1;
                case 4:
                    return upperLimit1;
                case 5:
                    return upperLimit1;
                case 6:
                    return upperLimit1;
                case 7:
                    return upperLimit1;
                case 8:
                    return upperLimit1;
                case 9:
                    return upperLimit1;
                case 10:
                    return upperLimit1;
                case 11:
                    return upperLimit1;
                // The second limit begins at level 12, the same level where LevelBasedUpdate0
                // moves to roof band 1.
                case 12:
                    return upperLimit2;
                case 13:
                    return upperLimit2;
                case 14:
                    return upperLimit2;
                case 15:
                    return upperLimit2;
                case 16:
                    return upperLimit2;
                case 17:
                    return upperLimit2;
                case 18:
                    return upperLimit2;
                case 19:
                    return upperLimit2;
                // The third limit applies from level 20 onward, and the remaining explicit cases
                // return the same value as the default.
                case 20:
                    return upperLimit3;
                case 21:
                    return upperLimit3;
                case 22:
                    return upperLimit3;
                case 23:
                    return upperLimit3;
                case 24:
                    return upperLimit3;
                case 25:
                    return upperLimit3;
                case 26:
                    return upperLimit3;
                case 27:
                    return upperLimit3;
                default:
                    return upperLimit3;
            }
        }
        /// <summary>
        /// Upper moving limit for mode 3. Levels 0–7 give upperLimit1, 8–15 give upperLimit2, and
        /// level 16 or above gives upperLimit3, as do negative levels through the default. The
        /// explicit cases from 16 to 29 return the same value as the default.
        /// </summary>
        public static float GetAUpperMovingLimit3()
        {
            switch (currentLevel)
            {
                case 0:
                    return upperLimit1;
                case 1:
                    return upperLimit1;
                case 2:
                    return upperLimit1;
                case 3:
                    return upperLimit1;
                case 4:
                    return upperLimit1;
                case 5:
                    return upperLimit1;
                case 6:
                    return upperLimit1;
                case 7:
                    return upperLimit1;
                // The step to the second limit at level 8 is aligned with the start of roof band 1
                // in LevelBasedUpdate3.
                case 8:
                    return upperLimit2;
                case 9:
                    return upperLimit2;
                case 10:
                    return upperLimit2;
                case 11:
                    return upperLimit2;
                case 12:
                    return upperLimit2;
                case 13:
                    return upperLimit2;
                case 14:
                    return upperLimit2;
                case 15:
                    return upperLimit2;
                case 16:
                    return upperLimit3;
                case 17:
                    return upperLimit3;
                case 18:
                    return upperLimit3;
                case 19:
                    return upperLimit3;
                case 20:
                    return upperLimit3;
                case 21:
                    return upperLimit3;
                case 22:
                    return upperLimit3;
                case 23:
                    return upperLimit3;
                case 24:
                    return upperLimit3;
                case 25:
                    return upperLimit3;
                case 26:
                    return upperLimit3;
                case 27:
                    return upperLimit3;
                case 28:
                    return upperLimit3;
                case 29:
                    return upperLimit3;
                default:
                    return upperLimit3;
            }
        }
        /// <summary>
        /// Lower moving limit for mode 0, with the same boundaries as GetAUpperMovingLimit0: 0–11
        /// give lowerLimit1, 12–19 give lowerLimit2, and everything else gives lowerLimit3. Because
        /// both getters share these boundaries, a level's lower and upper limits always come from
        /// the same numbered pair.
        /// </summary>
        public static float GetALowerMovingLimit0()
        {
            switch (currentLevel)
            {
                case 0:
                    return lowerLimit1;
                case 1:
                    return lowerLimit1;
                case 2:
                    return lowerLimit1;
                case 3:
                    return lowerLimit1;
                case 4:
                    return lowerLimit1;
                case 5:
                    return lowerLimit1;
                case 6:
                    return lowerLimit1;
                case 7:
                    return lowerLimit1;
                case 8:
                    return lowerLimit1;
                case 9:
                    return lowerLimit1;
                case 10:
                    return lowerLimit1;
                case 11:
                    return lowerLimit1;
                // Level 12 switches to the second pair.
                case 12:
                    return lowerLimit2;
                case 13:
                    return lowerLimit2;
                case 14:
                    return lowerLimit2;
                case 15:
                    return lowerLimit2;
                case 16:
                    return lowerLimit2;
                case 17:
                    return lowerLimit2;
                case 18:
                    return lowerLimit2;
                case 19:
                    return lowerLimit2;
                case 20:
                    return lowerLimit3;
                case 21:
                    return lowerLimit3;
                case 22:
                    return lowerLimit3;
                case 23:
                    return lowerLimit3;
                case 24:
                    return lowerLimit3;
                case 25:
                    return lowerLimit3;
                case 26:
                    return lowerLimit3;
                case 27:
                    return lowerLimit3;
                default:
                    return lowerLimit3;
            }
        }
        /// <summary>
        /// Lower moving limit for mode 3, matching GetAUpperMovingLimit3: 0–7 give lowerLimit1,
        /// 8–15 give lowerLimit2, and anything else gives lowerLimit3.
        /// </summary>
        public static float GetALowerMovingLimit3()
        {
            switch (currentLevel)
            {
                case 0:
                    return lowerLimit1;
                case 1:
                    return lowerLimit1;
                case 2:
                    return lowerLimit1;
                case 3:
                    return lowerLimit1;
                case 4:
                    return lowerLimit1;
                case 5:
                    return lowerLimit1;
                case 6:
                    return lowerLimit1;
                case 7:
                    return lowerLimit1;
                // Level 8 switches to the second pair in mode 3.
                case 8:
                    return lowerLimit2;
                case 9:
                    return lowerLimit2;
                case 10:
                    return lowerLimit2;
                case 11:
                    return lowerLimit2;
                case 12:
                    return lowerLimit2;
                case 13:
                    return lowerLimit2;
                case 14:
                    return lowerLimit2;
                case 15:
                    return lowerLimit2;
                case 16:
                    return lowerLimit3;
                case 17:
                    return lowerLimit3;
                case 18:
                    return lowerLimit3;
                case 19:
                    return lowerLimit3;
                case 20:
                    return lowerLimit3;
                case 21:
                    return lowerLimit3;
                case 22:
                    return lowerLimit3;
                case 23:
                    return lowerLimit3;
                case 24:
                    return lowerLimit3;
                case 25:
                    return lowerLimit3;
                case 26:
                    return lowerLimit3;
                case 27:
                    return lowerLimit3;
                default:
                    return lowerLimit3;
            }
        }

        /// <summary>
        /// Picks the building side for a mode 0 sliding zombie and delegates to
        /// GetAPointForSlidingZombie. Levels 0–7 keep each side for two levels in the order South,
        /// East, North, West. Levels 8–11 take one level per side in the same order, and levels
        /// 12–27 repeat the two-level pattern. Level 28 and above, and negative levels, use South.
        /// Only the four main sides are ever passed, never a diagonal.
        /// </summary>
        public static Vector3 GetAPointForSlidingZombieForLevels0()
        {
            switch (currentLevel)
            {
                case 0:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 1:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 2:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 3:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 4:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 5:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 6:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 7:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 8:
                    // Levels 8 to 11 take one side each. These are the same levels that get
                    // special handling in LevelDependendentRoofZSide0, and each one matches the
                    // compass direction used there.
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 9:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 10:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 11:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 12:
                    // From level 12 the two-levels-per-side pattern resumes and runs until level
                    // 27.
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 13:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 14:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 15:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 16:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 17:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 18:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 19:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 20:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 21:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 22:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 23:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 24:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 25:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 26:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 27:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 28:
                    // Levels 28 to 30 name South explicitly, which gives the same result as the
                    // default.
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 29:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 30:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                default:
                    return GetAPointForSlidingZombie(ZombieSide.South);
            }//switch (currentLevel)
        }//GetAPointForSlidingZombieForLevels0
        /// <summary>
        /// Mode 3 sliding side. Levels 0–23 cycle through South, East, North and West one level per
        /// side, so the side follows the level modulo 4: level 6 gives 6 mod 4 = 2, which is North.
        /// Levels 24 and above, and negative levels, use South.
        /// </summary>
        public static Vector3 GetAPointForSlidingZombieForLevels3()
        {
            switch (currentLevel)
            {
                case 0:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 1:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 2:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 3:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 4:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 5:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 6:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 7:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 8:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 9:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 10:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 11:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 12:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 13:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 14:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 15:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 16:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 17:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 18:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 19:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 20:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 21:
                    return GetAPointForSlidingZombie(ZombieSide.East);
                case 22:
                    return GetAPointForSlidingZombie(ZombieSide.North);
                case 23:
                    return GetAPointForSlidingZombie(ZombieSide.West);
                case 24:
                    // The four-way cycle ends after level 23, and every level from here on uses
                    // South.
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 25:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 26:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 27:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 28:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 29:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                case 30:
                    return GetAPointForSlidingZombie(ZombieSide.South);
                default:
                    return GetAPointForSlidingZombie(ZombieSide.South);
            }//switch (currentLevel)
        }//GetAPointForSlidingZombieForLevels3

        /// <summary>
        /// Snaps the Y of a position down to one of three fixed heights, 400, 200 or 0, and keeps X
        /// and Z. A Y of 250 gives 200, a Y of 400 gives 400, and a Y of 399.9 still gives 200. Any
        /// Y below 200, negative included, gives 0, and any Y above 400 is capped at 400.
        /// </summary>
        public static Vector3 GetABasePointVector(Vector3 localSZPos)
        {
            if (localSZPos.Y >= 400)
            {
                return new Vector3(localSZPos.X, 400, localSZPos.Z);
            }//if (localSZPos.Y >= 400)
            else if (localSZPos.Y >= 200)
            {
                return new Vector3(localSZPos.X, 200, localSZPos.Z);
            }
            else
            {
                return new Vector3(localSZPos.X, 0, localSZPos.Z);
            }
        }//GetABasePointVector

        /// <summary>
        /// Returns a random point for a sliding zombie on the given side of the building block
        /// listed for the current level. It stores the side in buildingSide and computes a
        /// one-block window from BuildingBlockNumber[currentLevel]: with block number 2, the lower
        /// limit is 2 × blockToBlockOffset and the upper limit is 3 × blockToBlockOffset. Each side
        /// has its own offset pair for blocks 0, 1 and 2, and the window is added to that pair to
        /// form the range passed to RandomVarClass. currentLevel must be a valid index into
        /// BuildingBlockNumber.
        /// </summary>
        public static Vector3 GetAPointForSlidingZombie(ZombieSide localSide)
        {
            buildingSide = localSide;

            // These limits are written to shared fields, so after the call they still describe the
            // window of the most recent pick.
            lowerVecLimit = BuildingBlockNumber[currentLevel] * blockToBlockOffset;
            upperVecLimit = (1 + BuildingBlockNumber[currentLevel]) * blockToBlockOffset;

            switch (buildingSide)
            {
                case ZombieSide.South:
                    // Blocks 0 to 2 each select their own offset pair. Any other block number
                    // reuses the block 0 offsets, but the window is still shifted by that block
                    // number, so block 3 would use the block 0 offsets moved three steps along.
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((southSideOffset1) + lowerVecLimit), (southSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((southSideB1Offset1) + lowerVecLimit), (southSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((southSideB2Offset1) + lowerVecLimit), (southSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((southSideOffset1) + lowerVecLimit), (southSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                // The diagonal sides follow the same block rules with their own offsets.
                // GetAPointForSlidingZombieForLevels0 and GetAPointForSlidingZombieForLevels3
                // never pass them.
                case ZombieSide.SouthWest:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((southwestSideOffset1) + lowerVecLimit), (southwestSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((southwestSideB1Offset1) + lowerVecLimit), (southwestSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((southwestSideB2Offset1) + lowerVecLimit), (southwestSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((southwestSideOffset1) + lowerVecLimit), (southwestSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.East:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((eastSideOffset1) + lowerVecLimit), (eastSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((eastSideB1Offset1) + lowerVecLimit), (eastSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((eastSideB2Offset1) + lowerVecLimit), (eastSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((eastSideOffset1) + lowerVecLimit), (eastSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.SouthEast:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((southeastSideOffset1) + lowerVecLimit), (southeastSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((southeastSideB1Offset1) + lowerVecLimit), (southeastSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((southeastSideB2Offset1) + lowerVecLimit), (southeastSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((southeastSideOffset1) + lowerVecLimit), (southeastSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.North:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((northSideOffset1) + lowerVecLimit), (northSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((northSideB1Offset1) + lowerVecLimit), (northSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((northSideB2Offset1) + lowerVecLimit), (northSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((northSideOffset1) + lowerVecLimit), (northSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.NorthEast:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((northeastSideOffset1) + lowerVecLimit), (northeastSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((northeastSideB1Offset1) + lowerVecLimit), (northeastSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((northeastSideB2Offset1) + lowerVecLimit), (northeastSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((northeastSideOffset1) + lowerVecLimit), (northeastSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.West:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((westSideOffset1) + lowerVecLimit), (westSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((westSideB1Offset1) + lowerVecLimit), (westSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((westSideB2Offset1) + lowerVecLimit), (westSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((westSideOffset1) + lowerVecLimit), (westSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
                case ZombieSide.NorthWest:
                    switch (BuildingBlockNumber[currentLevel])
                    {
                        case 0:
                            return RandomVarClass.GetRandomVector3(((northwestSideOffset1) + lowerVecLimit), (northwestSideOffset2 + upperVecLimit));
                        case 1:
                            return RandomVarClass.GetRandomVector3(((northwestSideB1Offset1) + lowerVecLimit), (northwestSideB1Offset2 + upperVecLimit));
                        case 2:
                            return RandomVarClass.GetRandomVector3(((northwestSideB2Offset1) + lowerVecLimit), (northwestSideB2Offset2 + upperVecLimit));
                        default:
                            return RandomVarClass.GetRandomVector3(((northwestSideOffset1) + lowerVecLimit), (northwestSideOffset2 + upperVecLimit));
                    }//switch (BuildingBlockNumber[currentLevel])
            }//switch (buildingSide)

            // Fallback for a side outside the eight handled cases: the block 0 South offsets,
            // still shifted by this level's block window.
            return RandomVarClass.GetRandomVector3(((southSideOffset1) + lowerVecLimit), (southSideOffset2 + upperVecLimit));

        }//GetAPointForSlidingZombie
    }//public partial class SceneEnv
}//namespace QualeNix
