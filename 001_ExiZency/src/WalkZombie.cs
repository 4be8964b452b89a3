/*
 * Runs one enemy that patrols a building roof along a ring of fixed waypoints, stops to drain a
 * civilian's health at one waypoint, and dies after enough bullet hits. Update is the per-frame
 * entry: while the body is visible it advances the animation, steps the MoveZombies state machine,
 * bobs the shield and rebuilds the world matrix, in that order. Waypoints come from four
 * nine-entry tables picked by roofNumber and roofLocSetNumber, and startWalkPos indexes into them.
 * Much of the state is shared through SceneEnv statics: the current level, the pistol's bullet
 * list, civilians, score, blood and spawn counters.
 */
using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using Zombominous;

namespace QualeNix
{
    /// <summary>
    /// Per-enemy controller whose lifecycle runs through the state field: ReGenerateThisWalkZombie
    /// puts it in Walk, and Walk and Attack loop until bullets kill it. Death goes through Dead, or
    /// through DeathSlide and then Dead, and ends in None. None hides the body, so Update stops
    /// driving it until the next respawn makes it visible again.
    /// </summary>
    public class WalkZombie
    { 
        // Data for particles:

        public bool IsLocTriggerForParticles = false;
        public bool IsLocCanStartParticles = false;

        public static string[] alienDeathSounds = new string[] { "alien_sound_2", "alien_sound_3" };
        /// <summary>
        /// Index of the waypoint currently being walked to in the active nine-entry table, kept in
        /// 0..8 by FindTheNextWalkPosition.
        /// </summary>
        public int startWalkPos = 0;
        /// <summary>
        /// Delay timer used only in the Dead state; once CheckTimeCounter(0.5f) reports true the
        /// kill is counted and the state drops to None.
        /// </summary>
        public CheckTime Chktime = new CheckTime();
        public CheckTime ChktimeLD = new CheckTime();
        public CheckTime jumpWaitTime = new CheckTime();
        public int randomJumpTime = 0;
        public int randJumpDestinationPlace = -1;

        /// <summary>
        /// Current behaviour that MoveZombies switches on; each case may change it, and the new
        /// state takes effect on the next Update.
        /// </summary>
        public WalkZombieState state = WalkZombieState.None;
        public WalkZombieSide buildingSide = WalkZombieSide.South;
        public int zombieIndexNum = 0;
        /// <summary>
        /// Animated model that every method moves, rotates and animates; it has to be assigned
        /// before the first Update, since Update reads its visibility without a null check.
        /// </summary>
        public AnimationGO body = null;
        public Vector3 nextPos;
        /// <summary>
        /// Timer for the Attack state: while CheckTimeCounter(10f) returns false the civilian keeps
        /// losing health, and when it returns true the zombie walks on.
        /// </summary>
        public CheckTime cvlAttackCT = new CheckTime();
        /// <summary>
        /// Distance moved per Update in the Walk state; ReGenerateThisWalkZombie sets it to 0.1
        /// plus a small random amount.
        /// </summary>
        public float speed = 0.4f;
        /// <summary>
        /// Point the Crawl and Walk states steer toward; for the roof patrol it is always one of
        /// the waypoint table entries.
        /// </summary>
        public Vector3 targetPosition;
        public Vector3 targetPositionForWalk;

        public static int randAlienSound = 0;
        /// <summary>
        /// Ensures the death cry plays once per life; ReGenerateThisWalkZombie clears it when the
        /// zombie respawns.
        /// </summary>
        public bool deathSoundDone = false;
        public bool IsFreedUp = false;

        int randScriptBasePoint = 0;

        /// <summary>
        /// Index into SceneEnv.lstCivilians of the civilian drained in the Attack state; it must be
        /// a valid index whenever that state runs.
        /// </summary>
        public int civilianTargetNumber = 0;

        /// <summary>
        /// Hit points: each bullet hit removes 50, so an unshielded zombie at 100 dies on the
        /// second hit.
        /// </summary>
        public float Health = 100;
        public bool IsZombieGotHit = false;

        /// <summary>
        /// Timer that ends the Slide state after 5 (as passed to CheckTimeCounter) and returns the
        /// zombie to Crawl.
        /// </summary>
        public CheckTime slideCT = new CheckTime();

        /// <summary>
        /// Timer that ends the Freeze state after 5 (as passed to CheckTimeCounter) and returns the
        /// zombie to Crawl.
        /// </summary>
        public CheckTime freezeCT = new CheckTime();

        /// <summary>
        /// Timer that ends the DeathShake state after 3 (as passed to CheckTimeCounter) and moves
        /// it to Dead.
        /// </summary>
        public CheckTime deathShakeCT = new CheckTime();

        /// <summary>
        /// Set when the killing hit lands during Walk, so the Dead state plays the Die2 clip; other
        /// deaths go through DeathSlide instead.
        /// </summary>
        public bool IsShotDeadWhileWalk = false;

        /// <summary>
        /// Shield model floated above the zombie. The Dead and None states read it without checking
        /// for null, so it must be assigned before either state runs.
        /// </summary>
        public SunburnObject ZShieldObject = null;

        /// <summary>
        /// While true, UpdateShiledForZombie shows and bobs the shield; the first hit that leaves
        /// Health in (0, 50] removes it and restores Health to 100.
        /// </summary>
        public bool IsItHasShield = false;

        /// <summary>
        /// Selects the waypoint tables and the entry in roofTargets: 0 uses the height-202 tables
        /// and 1 the height-402 tables. Other values leave targets and start positions unchanged.
        /// </summary>
        public int roofNumber = 0;
        /// <summary>
        /// Chooses between the two waypoint tables of a roof: 0 picks set 1 and any other value
        /// picks set 2.
        /// </summary>
        public int roofLocSetNumber = 0;

        /// <summary>
        /// Vertical step of the shield bob, applied alternately down and up every Update.
        /// </summary>
        Vector3 shieldOffset = new Vector3(0, 0.2f, 0);

        /// <summary>
        /// Tracks which way the shield moves next, so the shield alternates between two heights 0.2
        /// apart.
        /// </summary>
        bool zshieldDirection = false;

        /// <summary>
        /// Nine waypoints in a ring at height 202 for roof 0. Entry 1, (0, 202, 130), equals
        /// roofTargets[0], so reaching it switches Walk to Attack. The order of entries is the
        /// patrol order.
        /// </summary>
        Vector3[] roof0posSet1 = new Vector3[] {new Vector3(50f,202f,130f),
new Vector3(0f,202f,130f),
new Vector3(-50f,202f,130f),
new Vector3(-130f,202f,50f),
new Vector3(-130f,202f,-50f),
new Vector3(-50f,202f,-130f),
new Vector3(50f,202f,-130f),
new Vector3(130f,202f,-50f),
new Vector3(130f,202f,50f)};


        /// <summary>
        /// Second variant of the roof 0 ring with slightly shifted points; entry 1 again equals
        /// roofTargets[0], so the attack stop is shared between both sets.
        /// </summary>
        Vector3[] roof0posSet2 = new Vector3[] { new Vector3(55f,202f,126f),
new Vector3(0f,202f,130f),
new Vector3(-46f,202f,132f),
new Vector3(-126f,202f,48f),
new Vector3(-128f,202f,-48f),
new Vector3(-48f,202f,-128f),
new Vector3(48f,202f,-128f),
new Vector3(128f,202f,-48f),
new Vector3(128f,202f,46f)};

        /// <summary>
        /// Nine waypoints in a ring at height 402 for roof 1, with smaller radii than roof 0. Entry
        /// 1, (0, 402, 95), equals roofTargets[1] and marks the attack stop.
        /// </summary>
        Vector3[] roof1posSet1 = new Vector3[] { new Vector3(30f,402f,97f),
new Vector3(0f,402f,95f),
new Vector3(-30f,402f,92f),
new Vector3(-90f,402f,31f),
new Vector3(-91f,402f,-32f),
new Vector3(-32f,402f,-87f),
new Vector3(33f,402f,-92f),
new Vector3(97f,402f,-33f),
new Vector3(97f,402f,28f)};

        /// <summary>
        /// Second variant of the roof 1 ring; entry 1 matches roofTargets[1] in the same way as in
        /// set 1.
        /// </summary>
        Vector3[] roof1posSet2 = new Vector3[] { new Vector3(27f,402f,93f),
new Vector3(0f,402f,95f),
new Vector3(-26f,402f,95f),
new Vector3(-97f,402f,27f),
new Vector3(-93f,402f,-27f),
new Vector3(-27f,402f,-93f),
new Vector3(28f,402f,-95f),
new Vector3(91f,402f,-30f),
new Vector3(88f,402f,30f)};

        /// <summary>
        /// Random start index drawn by ChooseWZRightStartPosition; it must fall in 0..8 to index
        /// the nine-entry tables.
        /// </summary>
        int randomStartPos = 0;

        /// <summary>
        /// Holds the side-specific offset returned by the SceneEnv.ReturnTheCorrectOffset helpers
        /// before it is added into targetPosition.
        /// </summary>
        Vector3 localCRTPOffset = new Vector3(0,0,0);

        public void Update()
        {
            if (!IsFreedUp)
            {
                UnlockZombiePerLevel(SceneEnv.currentLevel);
            }

            // Hidden zombies, in the None state or not yet spawned, skip movement, shield and
            // world updates entirely. This check is what makes None a resting state.
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                // The animation advances before MoveZombies, so the clip checks inside the state
                // machine see this frame's clip.
                body.Update();
                MoveZombies();
                // The shield update runs after MoveZombies, so a hit that drops Health to 50 this
                // frame is converted into shield loss before the next frame's damage.
                UpdateShiledForZombie();
            }
        }

        public void UnlockZombiePerLevel(int levelNumber)
        {
            if (SceneEnv.IsFreeUpZombies)
            {
            }
        }

        /// <summary>
        /// Keeps the shield attached and bobbing while IsItHasShield is set, and removes it once
        /// damage has halved Health. The shield only absorbs damage by resetting Health. For
        /// example, hit 1 takes 100 to 50, this method then removes the shield and restores 100,
        /// and two more hits kill, three in total.
        /// </summary>
        public void UpdateShiledForZombie()
        {
            if (IsItHasShield)
            {
                // A hidden shield is taken as newly granted: it is shown and snapped to 1.3 above
                // the body before bobbing starts.
                if (ZShieldObject.body.Visibility == ObjectVisibility.None)
                {
            
                    ZShieldObject.body.Visibility = ObjectVisibility.Rendered;
                    ZShieldObject.position = body.position + new Vector3(0, 1.3f, 0);
                    ZShieldObject.UpdateWorld();
                }
            }

            if (IsItHasShield)
            {
                if (!zshieldDirection)
                {
                    // Alternating -0.2 and +0.2 on Y every call makes the shield jitter in place
                    // instead of drifting.
                    ZShieldObject.position -= shieldOffset;
                    zshieldDirection = true;
                }
                else
                {
                    ZShieldObject.position += shieldOffset;
                    zshieldDirection = false;
                }

                ZShieldObject.UpdateWorld();

                // The lower bound excludes a killing hit: at 0 or below the zombie is already
                // dying, so the shield is not traded for fresh health.
                if (Health > 0 && Health <= 50)
                {
                    IsItHasShield = false;
                    ZShieldObject.body.Visibility = ObjectVisibility.None;
                    Health = 100;
                }
            }
        }

        /// <summary>
        /// Sets targetPosition from the level's scripted-scene points instead of the roof waypoint
        /// tables.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Returns a target point for the current level. Level 1 picks one of two points using a
        /// random draw (0 gives the first, anything else the second), level 2 has a single point,
        /// and every other level gets the origin. The draw is stored in randScriptBasePoint.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
            randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);

            switch (SceneEnv.currentLevel)
            {
                case 1:
                    if (randScriptBasePoint == 0)
                    {
                        return new Vector3(-360f, 0, -420f);
                    }
                    else
                    {
                        return new Vector3(-280f, 0, -250f);
                    }
  
                case 2:
                    return new Vector3(-120f, 0, -420f);
  
                default:
                    return (Vector3.Zero);
            }
        }

        /// <summary>
        /// Loads targetPosition from the active waypoint table at startWalkPos; callers advance
        /// startWalkPos first, so this yields the next waypoint rather than the current one.
        /// </summary>
        public void ChooseWZRightTargets()
        {
            switch (roofNumber)
            {
                case 0:
                    if (roofLocSetNumber == 0)
                    {
                        targetPosition = roof0posSet1[startWalkPos]; 
                    }
                    else
                    {
                        targetPosition = roof0posSet2[startWalkPos];
                    }
                    break;
                case 1:
                    if (roofLocSetNumber == 0)
                    {
                        targetPosition = roof1posSet1[startWalkPos];
                    }
                    else
                    {
                        targetPosition = roof1posSet2[startWalkPos];
                    }
                    
                    break;
            }
        }


        /// <summary>
        /// Places the body at a random waypoint of the active table, then aims it at the following
        /// one. For example, a draw of 8 puts the body on entry 8, FindTheNextWalkPosition wraps
        /// the index to 0, and the zombie walks toward entry 0.
        /// </summary>
        public void ChooseWZRightStartPosition()
        {
            randomStartPos = RandomVarClass.GetRandomInt(0, 9);

            switch (roofNumber)
            {
                case 0:
                    if (roofLocSetNumber == 0)
                    {
                        body.position = roof0posSet1[randomStartPos];
                    }
                    else
                    {
                        body.position = roof0posSet2[randomStartPos]; 
                    }
                    break;
                case 1:
                    if (roofLocSetNumber == 0)
                    {
                        body.position = roof1posSet1[randomStartPos];
                    }
                    else
                    {
                        body.position = roof1posSet2[randomStartPos];
                    }

                    break;
            }

            // The start index becomes the patrol index so the walk continues around the ring from
            // where the body was placed.
            startWalkPos = randomStartPos;

            FindTheNextWalkPosition();

            // Must follow FindTheNextWalkPosition; otherwise targetPosition would equal the spawn
            // point and Walk would immediately treat it as reached.
            ChooseWZRightTargets();
        }

        public Boolean createRandomPoint = false;

        /// <summary>
        /// Scratch copies of the current position and target used only inside MoveZombies' movement
        /// steps.
        /// </summary>
        Vector3 curPos;

        Vector3 dirVec3;

        public BoundingBox bb = new BoundingBox(new Vector3(-300f, 0, 300f), new Vector3(300f, 100f, -300f));

        public bool IsFallDownAnimPlayed;

        /// <summary>
        /// Counts DeathSlide updates; it runs 1..200, chooses the fall clip and is reset to 0 when
        /// the slide ends or the zombie respawns.
        /// </summary>
        int slideCounter = 0;

        /// <summary>
        /// Alternates the DeathShake offset sign each update, so the body oscillates around its
        /// position instead of drifting.
        /// </summary>
        bool deathShakeDir;

        /// <summary>
        /// Offset added and subtracted on alternate DeathShake updates; after an even number of
        /// updates the body is back where it started.
        /// </summary>
        Vector3 deathShakeIncr = new Vector3(0.5f, 0.2f, 0.5f);

        /// <summary>
        /// Attack stops per roof, indexed by roofNumber; each equals entry 1 of both waypoint
        /// tables for that roof.
        /// </summary>
        Vector3[] roofTargets = new Vector3[] { new Vector3(0f, 202f, 130f),
new Vector3(0f, 402f, 95f)};

        Vector3 vectorTemp;

        /// <summary>
        /// Advances the patrol index around the nine-entry ring: 0..7 step up by one and 8 wraps to
        /// 0, so the sequence from 7 is 8, 0, 1.
        /// </summary>
        public void FindTheNextWalkPosition()
        {

            if (startWalkPos < 8)
            {
                startWalkPos++;
            }
            else
            {
                startWalkPos = 0; 
            }
        }

        /// <summary>
        /// Builds targetPosition for the current level from the building layout. The sum is block
        /// offset times block number, plus floor offset times floor number, plus a side target
        /// offset, plus a per-side adjustment. South, East, North and West ask SceneEnv for an
        /// adjustment chosen by EachLevelOffsetSelection. The diagonal sides use fixed SceneEnv
        /// offsets with the south or north target offset.
        /// </summary>
        public void ChooseRightTargetPositions()
        {
            // Block numbers other than 0, 1 or 2, and unlisted sides, match no case and leave
            // targetPosition as it was.
            switch(SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel])
            {
                case ZombieSide.South:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            // The returned adjustment is cached in localCRTPOffset and then used
                            // as the last term of the sum. For block 0 the block term vanishes,
                            // since blockToBlockOffset * 0 is the zero vector.
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth0(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel])+  SceneEnv.southLevelTargetOffset + (localCRTPOffset);
                            break;

                        case 1:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth1(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel] )+ SceneEnv.southLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 2:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth2(SceneEnv.EachLevelOffsetSelection);


                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.southLevelTargetOffset + (localCRTPOffset);
                            break;
                    }
                    break;
                // Diagonal sides reuse the south or north target offset, with SouthWest and
                // SouthEast using south and NorthEast and NorthWest using north, plus a fixed
                // per-block adjustment instead of a selectable one.
                case ZombieSide.SouthWest:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel])+ SceneEnv.southLevelTargetOffset + (SceneEnv.southwestLevelOffset1);

                            break;

                        case 1:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.southLevelTargetOffset + (SceneEnv.southwestB1LevelOffset1);

                            break;

                        case 2:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.southLevelTargetOffset + (SceneEnv.southwestB2LevelOffset1);

                            break;
                    }
                    break;
                case ZombieSide.East:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast0(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.eastLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 1:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast1(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.eastLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 2:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast2(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.eastLevelTargetOffset + (localCRTPOffset);

                            break;
                    }
                    break;
                case ZombieSide.SouthEast:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.southLevelTargetOffset + (SceneEnv.southeastLevelOffset1);

                            break;

                        case 1:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel] ) + SceneEnv.southLevelTargetOffset + (SceneEnv.southeastB1LevelOffset1);

                            break;

                        case 2:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.southLevelTargetOffset + (SceneEnv.southeastB2LevelOffset1);

                            break;
                    }
                    break;
                case ZombieSide.North:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth0(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 1:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth1(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 2:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth2(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (localCRTPOffset);

                            break;
                    }
                    break;
                case ZombieSide.NorthEast:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northeastLevelOffset1);

                            break;

                        case 1:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northeastB1LevelOffset1);

                            break;

                        case 2:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northeastB2LevelOffset1);

                            break;
                    }
                    break;
                case ZombieSide.West:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest0(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.westLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 1:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest1(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.westLevelTargetOffset + (localCRTPOffset);

                            break;

                        case 2:
                            localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest2(SceneEnv.EachLevelOffsetSelection);

                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.westLevelTargetOffset + (localCRTPOffset);

                            break;
                    }
                    break;
                case ZombieSide.NorthWest:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northwestLevelOffset1);

                            break;

                        case 1:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northwestB1LevelOffset1);

                            break;

                        case 2:
                            targetPosition = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                              (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) + SceneEnv.northLevelTargetOffset + (SceneEnv.northwestB2LevelOffset1);

                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Scans the pistol's bullet list for the first active bullet whose ray meets the body's
        /// bounding box. At most one bullet is consumed per call, so at most 50 damage lands per
        /// Update.
        /// </summary>
        private bool CheckCollwidBullets()
        {
            for (int i = 0; i < SceneEnv.pistolGun.lstBullets.Count; i++)
            {
                if (SceneEnv.pistolGun.lstBullets[i].IsActive)
                {
                    // Ray.Intersects(BoundingBox) returns a nullable distance, and null means no
                    // hit.
                    if (SceneEnv.pistolGun.lstBullets[i].bulletRay.Intersects(body.BoundingBox) != null)
                    {

                        // The consumed bullet is hidden, parked at the player's position and
                        // deactivated, so it cannot register a hit on this or another zombie
                        // afterwards.
                        SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                        SceneEnv.pistolGun.lstBullets[i].bulletBody.position = Engine.playerPosition;

                        SceneEnv.pistolGun.lstBullets[i].IsActive = false;

                        return true;
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// Returns a random point in the range spanned by tPosition + sideOffset1 and tPosition +
        /// sideOffset2, which places spawns in a box beside the building.
        /// </summary>
        private Vector3 GetAStartPositionNear(Vector3 tPosition, Vector3 sideOffset1, Vector3 sideOffset2)
        {
            return RandomVarClass.GetRandomVector3(tPosition + sideOffset1, tPosition + sideOffset2);
        }

        /// <summary>
        /// Steps the state machine once per visible Update. States that can be hurt (Crawl, Freeze,
        /// Slide, Walk, Attack) call CheckTheCollisionWithBatNBullets. DeathShake, DeathSlide, Dead
        /// and None do not, so a dying zombie takes no further hits. The world matrix is rebuilt at
        /// the end, whatever state ran.
        /// </summary>
        public void MoveZombies()
        {
            switch (state)
            {
                case WalkZombieState.Crawl:
                    // Each clip is started only when it is not already the active one; restarting
                    // it every frame would keep it pinned at its first frame.
                    if (body.animationController.AnimationClip.Name != "Climb")
                        body.PlayAnimation("Climb", TimeSpan.Zero);

                    // The distance test comes before Normalize, so the direction is never the zero
                    // vector that would result from normalizing at the target itself.
                    if (Vector3.Distance(body.position, targetPosition) < 2f)
                    {
                        state = WalkZombieState.Walk;
                        // The walk target is copied from civilian 0, so the civilian list must be
                        // non-empty when a crawl ends.
                        targetPositionForWalk = SceneEnv.lstCivilians[0].body.position;
                    }
                    else
                    {
                        curPos = body.position;
                        dirVec3 = targetPosition;

                        // Crawling covers 0.02 units per update regardless of speed; for example,
                        // a target 10 units away takes 500 updates.
                        nextPos = Vector3.Normalize(dirVec3 - curPos) * 0.02f;

                        body.position += nextPos;
                    }

                    CheckTheCollisionWithBatNBullets();

                    break;
                case WalkZombieState.Freeze:

                    if (body.animationController.AnimationClip.Name != "EShock3")
                        body.PlayAnimation("EShock3", TimeSpan.Zero);

                    // Freeze holds the shock clip until its timer reports 5, then resumes crawling
                    // toward the same targetPosition.
                    if (freezeCT.CheckTimeCounter(5f))
                    {
                        state = WalkZombieState.Crawl;
                    }

                    CheckTheCollisionWithBatNBullets();

                    break;

                case WalkZombieState.DeathShake:

                    if (body.animationController.AnimationClip.Name != "EShock3")
                        body.PlayAnimation("EShock3", TimeSpan.Zero);


                    if (!deathShakeDir)
                    {
                        body.position += deathShakeIncr;
                        deathShakeDir = true;
                    }
                    else
                    {
                        body.position -= deathShakeIncr;
                        deathShakeDir = false;
                    }

                    // DeathShake goes to Dead without passing through the hit handling, so no
                    // score or sound comes from this path.
                    if (deathShakeCT.CheckTimeCounter(3f))
                    {
                        state = WalkZombieState.Dead;
                    }

                    break;
                
                case WalkZombieState.Slide:

                    // Slide lowers the body 0.1 per update until Y is at or below 3, so the body
                    // stops just above or at 3 instead of sinking further.
                    if (body.position.Y > 3f)
                    {
                        body.position -= new Vector3(0, 0.1f, 0);
                    }

                    if (slideCT.CheckTimeCounter(5f))
                    {
                        state = WalkZombieState.Crawl;
                    }

                    CheckTheCollisionWithBatNBullets();

                    break;
                case WalkZombieState.DeathSlide:

                    // DeathSlide drops 0.25 per update for 200 updates, 50 units in total, and on
                    // the 201st update it moves to Dead.
                    if (slideCounter < 200)
                    {
                        body.position -= new Vector3(0, 0.25f, 0);
                        slideCounter++;

                        // The counter is incremented before this test, so updates 1 to 49 use
                        // FallDown and updates 50 to 200 use FallDownIdle.
                        if (slideCounter < 50)
                        {
                            if (body.animationController.AnimationClip.Name != "FallDown")
                                body.PlayAnimation("FallDown", TimeSpan.Zero);
                        }
                        else
                        {
                            if (body.animationController.AnimationClip.Name != "FallDownIdle")
                                body.PlayAnimation("FallDownIdle", TimeSpan.Zero);
                        }
                    }
                    else
                    {
                        slideCounter = 0;
                        state = WalkZombieState.Dead;
                    }

                    break;

                case WalkZombieState.Walk:
                    if (body.animationController.AnimationClip.Name != "Walk")
                        body.PlayAnimation("Walk", TimeSpan.Zero);

                    // The arrival radius of 1 stays far larger than one step at speed 0.1 to 0.12,
                    // so the body cannot step over the waypoint.
                    if (Vector3.Distance(body.position, targetPosition) < 1f)
                    {
                        // Only the waypoint that equals roofTargets[roofNumber] (entry 1 of the
                        // table) starts an attack; every other waypoint just advances the patrol.
                        if (Vector3.Distance(body.position, roofTargets[roofNumber]) < 1f)
                        {
                            state = WalkZombieState.Attack;
                        }
                        else
                        {
                            FindTheNextWalkPosition();
                            ChooseWZRightTargets();
                        }
                    }
                    else
                    {
                        curPos = body.position;
                        dirVec3 = targetPosition;

                        // Normalizing the direction makes each step exactly speed long, for
                        // example 0.11 units toward the target per update.
                        nextPos = Vector3.Normalize(dirVec3 - curPos) * speed;

                        // The yaw from Util.AngleTo is offset by 3.14 (about pi), turning the
                        // model to face its direction of travel; only Y rotation is set, so the
                        // body stays upright.
                        body.Rotation = new Vector3(0, Util.AngleTo(curPos, targetPosition).Y + 3.14f, 0);

                        body.position += nextPos;
                    }

                    CheckTheCollisionWithBatNBullets();

                    break;
                    

                case WalkZombieState.Attack:
                    // When the attack timer reports 10 the patrol resumes from entry 1 toward
                    // entry 2.
                    if (cvlAttackCT.CheckTimeCounter(10f))
                    {
                        FindTheNextWalkPosition();
                        ChooseWZRightTargets();

                        state = WalkZombieState.Walk;
                    }
                    else
                    {
                        // Drains 0.0002 health per update while the civilian is above zero; the
                        // civilian's health can end slightly below zero after the last step.
                        if (SceneEnv.lstCivilians[civilianTargetNumber].Health > 0)
                        {
                            SceneEnv.lstCivilians[civilianTargetNumber].Health -= 0.0002f;
                        }

                        // Both Engine motor values are set to 0.2 on every update of the attack.
                        Engine.LeftMotorVal = 0.2f;
                        Engine.RightMotorVal = 0.2f;

                        if (body.animationController.AnimationClip.Name != "Attack2")
                            body.PlayAnimation("Attack2", TimeSpan.Zero);

                    }

                    CheckTheCollisionWithBatNBullets();

                    break;
                case WalkZombieState.Dead:

                    if (IsShotDeadWhileWalk)
                    {
                        if (body.animationController.AnimationClip.Name != "Die2")
                            body.PlayAnimation("Die2", TimeSpan.Zero);
                    }

                    // After 0.5 on Chktime the kill is counted once, since the state leaves Dead
                    // in the same step.
                    if (Chktime.CheckTimeCounter(0.5f))
                    {
                        SceneEnv.NoofZombiesShot++;

                        // The shield is hidden here and, unconditionally, again in None, so a
                        // zombie killed with its shield up does not leave it floating.
                        if (ZShieldObject.body.Visibility != ObjectVisibility.None)
                        {
                            IsItHasShield = false;
                            ZShieldObject.body.Visibility = ObjectVisibility.None;
                            ZShieldObject.UpdateWorld();
                        }

                        // Moving to None hides the body on the next update, and Update then stops
                        // running this state machine.
                        state = WalkZombieState.None;

                        createRandomPoint = false;
                    }

                    break;
                case WalkZombieState.None:

                    if (body.animationController.AnimationClip.Name != "Idle")
                        body.PlayAnimation("Idle", TimeSpan.Zero);

                    // Hiding the body here is what makes Update skip this zombie from the next
                    // frame on, until ReGenerateThisWalkZombie shows it again.
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;

                    ZShieldObject.body.Visibility = ObjectVisibility.None;

                    break;
            }

            // Rebuilding the world matrix last means this frame's position and rotation changes,
            // including shake and slide offsets, are what gets rendered.
            UpDateWorld();
        }

        /// <summary>
        /// Applies one bullet hit: 50 damage, then at zero or below a death transition chosen by
        /// the current state, the death cry once per life and the score popup. Debris particles are
        /// emitted on every hit, lethal or not.
        /// </summary>
        public void CheckTheCollisionWithBatNBullets()
        {
            if (CheckCollwidBullets())
            {
                Health -= 50f;

                // With Health starting at 100 and dropping in steps of 50, the second hit lands
                // exactly on 0, which counts as dead.
                if (Health <= 0)
                {
                    // A zombie killed mid-walk falls in place with Die2 through the Dead state;
                    // kills in any other vulnerable state drop through DeathSlide first.
                    if (state == WalkZombieState.Walk)
                    {
                        IsShotDeadWhileWalk = true;
                        state = WalkZombieState.Dead;

                        if (!deathSoundDone)
                        {
                            randAlienSound = RandomVarClass.GetRandomInt(0, 2);

                            Engine.GameSound.SoundName = "cry_6";
                            Engine.GameSound.PlaySound();
                            
                            deathSoundDone = true;
                        }

                        // Each kill adds 50 to the shared blood count and shows a "50" score
                        // popup, on both death paths.
                        SceneEnv.BloodSplatterCount += 50;
                        SceneEnv.scoreString = "50";
                        SceneEnv.showScore = true;
                    }
                    else
                    {
                        state = WalkZombieState.DeathSlide;

                        if (!deathSoundDone)
                        {
                            randAlienSound = RandomVarClass.GetRandomInt(0, 2);

                            Engine.GameSound.SoundName = "cry_6";
                            Engine.GameSound.PlaySound();
                            
                            deathSoundDone = true;
                        }

                        SceneEnv.BloodSplatterCount += 50;
                        SceneEnv.scoreString = "50";
                        SceneEnv.showScore = true;
                    }
                }

                // Runs on every hit, including the first non-lethal one.
                ExplodeParticlesForGunShoot();
            }
        }

        public void ExplodeParticlesForGunShoot()
        {
            // Set the emitter's burst particles count.
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10; 

            // Set the texture  to be different.
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/General/danger_128");

            // The burst is placed 3 units above the body's origin, and the camera position is
            // copied in with it.
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = body.position + new Vector3(0, 3, 0);
            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;

        }


        /// <summary>
        /// Respawns this zombie on roof 1 if the level's scripted scene is done and the live count
        /// is below the total to generate; otherwise the body is hidden. Nothing happens before
        /// LevelScriptSceneDone is set.
        /// </summary>
        public void ReGenerateThisWalkZombie()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.totalWalkzombiePresent < SceneEnv.totalWalkZombiesGen)
                {
                    // The shared live counter is raised before setup, so each call that passes the
                    // check takes one slot; the count cannot exceed totalWalkZombiesGen through
                    // this method.
                    SceneEnv.totalWalkzombiePresent++;

                    // Health and the death flags must be reset before the state becomes Walk
                    // again, or the previous life's IsShotDeadWhileWalk or zero health would carry
                    // over.
                    ResetAllZombieParameters();

                    roofNumber = 1;
                    roofLocSetNumber = RandomVarClass.GetRandomInt(0, 2);
                    roofLocSetNumber = 0;

                    // Picks a random waypoint and aims at the next one; roofNumber and
                    // roofLocSetNumber must already be set, since they select the table.
                    ChooseWZRightStartPosition();

                    // The random part is divided by 50; for example, a random float of 0.5 gives
                    // 0.1 + 0.01 = 0.11 units per update.
                    speed = 0.1f + (RandomVarClass.GetRandomFloat() / 50);
                    deathSoundDone = false;

                    body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                    // Walk is set last, after position, speed and visibility, so the next Update
                    // moves a fully prepared zombie.
                    state = WalkZombieState.Walk;
                }
                else
                {
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }
            }
        }

        /// <summary>
        /// Clears the per-life values that decide damage and death animation; the shield and sound
        /// flags are handled separately by the caller.
        /// </summary>
        public void ResetAllZombieParameters()
        {
            Health = 100;
            slideCounter = 0;
            IsFallDownAnimPlayed = false;
            IsShotDeadWhileWalk = false;
        }

        public void ChooseZombiePositionsPerLevel()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                // In Adventure, positions are set only once SceneEnv.IsGameModFixBeenDone is true.
                if (SceneEnv.IsGameModFixBeenDone)
                {
                    DetermineZombiePositionsForAllLevels();
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
            }
           
        }

        /// <summary>
        /// Places the body at a random point beside one side of the current level's building and
        /// turns it to face that side. It records the side and the civilian to attack. The base
        /// point is the block term plus the floor term; the spawn area is then picked by side and
        /// by block number 0, 1 or 2.
        /// </summary>
        public void DetermineZombiePositionsPerLevels(WalkZombieSide localSide, int localCivilianNum)
        {
            buildingSide = localSide;
            civilianTargetNumber = localCivilianNum;

            // Same block-plus-floor base as ChooseRightTargetPositions, without the side offset;
            // for block 0 and floor 0 it is the zero vector.
            vectorTemp = (SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]) +
                                          (SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]);

            // The yaw per side is in radians: South 3.14 (about pi), SouthWest 2.34, East -1.57,
            // SouthEast -2.34, North 0, NorthEast -0.77, West 1.57 and NorthWest 0.77. A block
            // number outside 0..2 leaves the position unchanged but still sets the rotation.
            switch (buildingSide)
            {
                case WalkZombieSide.South:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southSideOffset1, SceneEnv.southSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southSideB1Offset1, SceneEnv.southSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southSideB2Offset1, SceneEnv.southSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, 3.14f, 0);
                    break;

                case WalkZombieSide.SouthWest:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southwestSideOffset1, SceneEnv.southwestSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southwestSideB1Offset1, SceneEnv.southwestSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southwestSideB2Offset1, SceneEnv.southwestSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, 2.34f, 0);
                    break;

                case WalkZombieSide.East:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.eastSideOffset1, SceneEnv.eastSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.eastSideB1Offset1, SceneEnv.eastSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.eastSideB2Offset1, SceneEnv.eastSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, -1.57f, 0);

                    IsFreedUp = false;
                    break;

                case WalkZombieSide.SouthEast:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southeastSideOffset1, SceneEnv.southeastSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southeastSideB1Offset1, SceneEnv.southeastSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.southeastSideB2Offset1, SceneEnv.southeastSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, -2.34f, 0);
                    break;

                case WalkZombieSide.North:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northSideOffset1, SceneEnv.northSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northSideB1Offset1, SceneEnv.northSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northSideB2Offset1, SceneEnv.northSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, 0, 0);
                    IsFreedUp = false;
                    break;

                case WalkZombieSide.NorthEast:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northeastSideOffset1, SceneEnv.northeastSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northeastSideB1Offset1, SceneEnv.northeastSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northeastSideB2Offset1, SceneEnv.northeastSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, -0.77f, 0);

                    break;

                case WalkZombieSide.West:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.westSideOffset1, SceneEnv.westSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.westSideB1Offset1, SceneEnv.westSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.westSideB2Offset1, SceneEnv.westSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, 1.57f, 0);

                    IsFreedUp = false;
                    break;

                case WalkZombieSide.NorthWest:
                    switch (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel])
                    {
                        case 0:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northwestSideOffset1, SceneEnv.northwestSideOffset2));
                            IsFreedUp = false;
                            break;

                        case 1:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northwestSideB1Offset1, SceneEnv.northwestSideB1Offset2));
                            IsFreedUp = false;
                            break;

                        case 2:
                            body.position = (GetAStartPositionNear(vectorTemp, SceneEnv.northwestSideB2Offset1, SceneEnv.northwestSideB2Offset2));
                            IsFreedUp = false;
                            break;
                    }

                    body.Rotation = new Vector3(0, 0.77f, 0);
                    break;
            }
        }

        /// <summary>
        /// Places the zombie on the south side, targeting civilian 0.
        /// </summary>
        public void DetermineZombiePositionsForAllLevels()
        {
            DetermineZombiePositionsPerLevels(WalkZombieSide.South, 0);
        }

        /// <summary>
        /// Moves the body to a point around the player using SceneEnv's circle helper, with radius
        /// limits 50 and 200 and an angle of a random float times 3.14. Both themes use the same
        /// placement.
        /// </summary>
        public void SelectRandomBaseForEnemies()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                body.position = SceneEnv.GetPosInACircle(Engine.playerPosition, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                body.position = SceneEnv.GetPosInACircle(Engine.playerPosition, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f); 
            }
        }

        /// <summary>
        /// Returns a point at a random integer radius from center, one unit above it. For example,
        /// radius 100 at angle 0 gives center + (100, 1, 0), and at angle pi/2 about center + (0,
        /// 1, 100).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return center +new Vector3

                ((float)(radius * Math.Cos(angle)),
                 1,
                 (float)(radius * Math.Sin(angle))
                );
        }

        /// <summary>
        /// Rebuilds the render transform from the body's rotation, scale and position. With XNA's
        /// row-vector matrices the product applies Y, X and Z rotation first, then scale, then
        /// translation, so the model turns and scales about its own origin before being moved into
        /// place.
        /// </summary>
        public void UpDateWorld()
        {
            body.AnimationSceneObject.World =
                Matrix.CreateRotationY(body.Rotation.Y) *
                Matrix.CreateRotationX(body.Rotation.X) *
                Matrix.CreateRotationZ(body.Rotation.Z) *
                Matrix.CreateScale(body.scale) *
                Matrix.CreateTranslation(body.position);
        }
    }
}
