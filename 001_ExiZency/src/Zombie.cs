/*
 * Drives one enemy through its life: each Update call advances the animated body through a state
 * machine keyed by ZombieState, moves it toward targets, checks pistol bullets against it and
 * keeps an optional shield above it. ReGenerateThisZombie respawns it while SceneEnv's spawn count
 * is below the kill quota. It resets health, picks a crawl target with ChooseRightTargetPositions
 * and a start point with ChooseZombiePositionsPerLevel, both computed from the current level's
 * building side, block and floor numbers held in SceneEnv. A normal life runs Crawl to the target,
 * Walk toward the civilian at civilianTargetNumber and Attack within 2 units, then ends through
 * Dead or DeathSlide into None, which hides the body so Update stops processing it. Bullet hits
 * cost 50 health each and feed shared SceneEnv counters, score text and debris-particle settings,
 * and every MoveZombies call ends by rebuilding the body's world matrix in UpDateWorld.
 */
namespace QualeNix
{
    using Microsoft.Xna.Framework;
    using System;
    using SynapseGaming.LightingSystem.Core;
    using Zombominous;

    /// <summary>
    /// Nothing here moves the body until ReGenerateThisZombie has set a target, a start position, a
    /// visible body and the Crawl state. Before that, fields keep their initial values, such as
    /// Health 100 and speed 0.04. The shield object and the body must both be assigned, because the
    /// Dead and None states read ZShieldObject.body whether or not this zombie has a shield.
    /// </summary>
    public class Zombie
    {
        /// <summary>
        /// Timer used only by the Dead state: once its 0.5 check passes, the kill is counted, the
        /// shield is hidden and the state moves on to None.
        /// </summary>
        public CheckTime Chktime = new CheckTime();
        public CheckTime ChktimeLD = new CheckTime();
        /// <summary>
        /// curPos, dirVec3 and nextPos are per-step scratch values for MoveZombies. They hold the
        /// body's current position, the point being moved toward (or away from, in Freeze) and the
        /// step added on this update.
        /// </summary>
        private Microsoft.Xna.Framework.Vector3 curPos;
        private Microsoft.Xna.Framework.Vector3 dirVec3;
        public bool IsFreedUp;
        public Microsoft.Xna.Framework.Vector3 nextPos;
        /// <summary>
        /// Point the body crawls to. It is set by ChooseRightTargetPositions or by the script-scene
        /// chooser, and Freeze also uses it as the point to move directly away from.
        /// </summary>
        public Microsoft.Xna.Framework.Vector3 targetPosition;
        /// <summary>
        /// Copy of the target civilian's position, taken when Walk is entered from Crawl or from
        /// Attack. Walk steers toward this copy, while the arrival test compares against the
        /// civilian's live position.
        /// </summary>
        public Microsoft.Xna.Framework.Vector3 targetPositionForWalk;
        /// <summary>
        /// Index into SceneEnv.lstCivilians, read every Walk and Attack update.
        /// DetermineZombiePositionsForAllLevels always passes 0, so every zombie placed through it
        /// targets the first civilian in the list.
        /// </summary>
        public int civilianTargetNumber;

        /// <summary>
        /// Keeps the death cry to one per life; the death branches set it and ReGenerateThisZombie
        /// clears it for the next life.
        /// </summary>
        public bool deathSoundDone = false;
        /// <summary>
        /// Initial value only: ReGenerateThisZombie sets a randomised speed on each respawn, and
        /// Update rerolls it whenever speedChangeCT's 10 check passes.
        /// </summary>
        public float speed = 0.04f;
        /// <summary>
        /// Timer for Update's periodic speed reroll; ReGenerateThisZombie clears its timeFlagStart
        /// on each respawn.
        /// </summary>
        public CheckTime speedChangeCT = new CheckTime();
                        
        public bool IsZombieGotHit;
        
        public bool IsLocTriggerForParticles;
                        
        public bool IsLocCanStartParticles;
                        
        public bool IsShotDeadWhileWalk;

        private int randScriptBasePoint;

        public AnimationGO body;

        public int zombieIndexNum;

        /// <summary>
        /// Static, so one value is shared by every zombie; both death branches reroll it before
        /// playing their cry.
        /// </summary>
        public static int randAlienSound;

        public static string[] alienDeathSounds = new string[] { "alien_sound_2", "alien_sound_3" };

        public int randomJumpTime;

        /// <summary>
        /// Each bullet hit removes 50, so an unshielded zombie at 100 dies on its second hit. The
        /// shield logic can push this back to 100 once.
        /// </summary>
        public float Health = 100;
        public CheckTime jumpWaitTime = new CheckTime();

        public int randJumpDestinationPlace;

        /// <summary>
        /// Timers for the Slide (2.5), Freeze (2.5) and DeathShake (3) states; a passing check on
        /// each one ends its state.
        /// </summary>
        public CheckTime slideCT = new CheckTime();
        public CheckTime freezeCT = new CheckTime();
        public CheckTime deathShakeCT = new CheckTime();
        public Microsoft.Xna.Framework.BoundingBox bb = new Microsoft.Xna.Framework.BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));

        /// <summary>
        /// Counts DeathSlide updates from 0 up to 200. It is reset when the slide finishes and
        /// again in ResetAllZombieParameters.
        /// </summary>
        private int slideCounter = 0;
        
        /// <summary>
        /// Shield bob step: the shield moves down and then up by this amount on alternate updates,
        /// so it returns to its start height every two updates.
        /// </summary>
        private Vector3 shieldOffset = new Vector3(0, 0.2f, 0);
        

        public SunburnObject ZShieldObject;
        public bool IsItHasShield;
        /// <summary>
        /// False means the next bob step moves the shield down, true means up.
        /// </summary>
        private bool zshieldDirection ;
        public bool createRandomPoint;
        
        /// <summary>
        /// DeathShake jitter, added on one update and subtracted on the next, so the body is back
        /// at its starting spot after every pair of updates.
        /// </summary>
        private Vector3 deathShakeIncr = new Vector3(0.5f, 0.2f, 0.5f);

        /// <summary>
        /// Selects the MoveZombies branch. None hides the zombie, and it stays hidden until a
        /// respawn sets Crawl again.
        /// </summary>
        public ZombieState state;
        
        /// <summary>
        /// Side chosen by DetermineZombiePositionsPerLevels; it picks the spawn box and the facing
        /// rotation.
        /// </summary>
        public ZombieSide buildingSide;

        public bool IsFallDownAnimPlayed;

        private bool deathShakeDir;

        private int counterForAttackSound;

        /// <summary>
        /// Per-side offset returned by SceneEnv's ReturnTheCorrectOffset methods. Only the South,
        /// East, North and West branches write it, and it keeps its value between calls.
        /// </summary>
        private Vector3 localCRTPOffset;

        /// <summary>
        /// Base offset for the current level's block and floor, shared by every start position
        /// computed in DetermineZombiePositionsPerLevels.
        /// </summary>
        private Vector3 vectorTemp;

		/// <summary>
		/// Vertical widening applied to the two spawn-box corners: floor times -20 on the lower
		/// corner and (9 - floor) times 20 on the upper one.
		/// </summary>
		private Vector3 lowerVecLimit;
		
		private Vector3 upperVecLimit;


        /// <summary>
        /// Per-frame entry point. It may reroll speed, then, for a visible body, advances the
        /// animation, runs one state-machine step and moves the shield. The shield runs after the
        /// bullet checks, so it sees this frame's health.
        /// </summary>
        public void Update()
        {
            if (!this.IsFreedUp)
                UnlockZombiePerLevel(SceneEnv.currentLevel);

            // When speedChangeCT.CheckTimeCounter(10) passes, speed becomes 0.1 +
            // GetRandomFloat()/50; a float of 0.5 gives 0.1 + 0.01 = 0.11. This sits outside the
            // visibility test, so it runs for hidden zombies too.
            if (this.speedChangeCT.CheckTimeCounter(10))
            {
                this.speed = 0.1f + RandomVarClass.GetRandomFloat() / 50;
            }
            // A hidden body (visibility None, set by the None state or by a respawn over quota)
            // skips animation, movement, bullet checks and shield updates entirely, which freezes
            // the zombie until it is made visible again.
            if (!(this.body.AnimationSceneObject.Visibility == ObjectVisibility.None))
            {
                this.body.Update();
                this.MoveZombies();
                this.UpdateShiledForZombie();
            }
            
        }

        public void UnlockZombiePerLevel(int levelNumber)
        {
            if (SceneEnv.IsFreeUpZombies)
            {

            }
        }

        /// <summary>
        /// Only acts while IsItHasShield is set. It shows and bobs the shield and removes it once
        /// health drops to half.
        /// </summary>
        public void UpdateShiledForZombie()
        {
            if (this.IsItHasShield)
            {
                // Showing the shield is the only step that places it relative to the body, 1.3
                // units above it. After that the shield only bobs from wherever it already is.
                if (this.ZShieldObject.body.Visibility == ObjectVisibility.None)
                {
                    this.ZShieldObject.body.Visibility = ObjectVisibility.Rendered;
                    this.ZShieldObject.position = this.body.position + new Vector3(0, 1.3f, 0);
                    this.ZShieldObject.UpdateWorld();
                }
            }

            if (this.IsItHasShield)
            {
                // Alternates the shield between two heights 0.2 apart on each update; UpdateWorld
                // is needed so the moved position reaches the rendered transform.
                if (this.zshieldDirection == false)
                {
                    this.ZShieldObject.position = this.ZShieldObject.position - shieldOffset;
                    this.zshieldDirection = true;
                }
                else
                {
                    this.ZShieldObject.position = this.ZShieldObject.position + shieldOffset;
                    this.zshieldDirection = false;
                }
                this.ZShieldObject.UpdateWorld();

                // The shield soaks up one hit. When health has fallen into the range above 0 up to
                // 50, the shield is removed and health goes back to 100. Trace: 100, hit to 50,
                // shield drops and health returns to 100, hit to 50, hit to 0, so a shielded
                // zombie needs three hits.
                if (this.Health > 0 && this.Health <= 50)
                {
                    this.IsItHasShield = false;
                    this.ZShieldObject.body.Visibility = ObjectVisibility.None;
                    this.Health = 100;
                }

            }
        }


        /// <summary>
        /// Script-scene version of target selection: it assigns a fixed point per level instead of
        /// a building-derived offset.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            this.targetPosition = this.LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Rerolls randScriptBasePoint on every call. Level 1 chooses between two points by that
        /// roll, with 0 giving the first and any other value the second. Level 2 always returns a
        /// single point, and every other level returns Vector3.Zero.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
            this.randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);

            switch (SceneEnv.currentLevel)
            {
                case 1:
                    if (randScriptBasePoint == 0)
                        return new Vector3(-360, 0, -420);
                    else
                        return new Vector3(-280, 0, -250);
                case 2:
                    return new Vector3(-120, 0, -420);
                default:
                    return Vector3.Zero;
            }
        }

        /// <summary>
        /// Builds the crawl target from values read for SceneEnv.currentLevel:
        /// blockToBlockOffset*block + floorToFloorOffset*floor + a side base offset + a
        /// side-and-block offset. For example, block 1 and floor 2 on the South side give
        /// blockToBlockOffset + 2*floorToFloorOffset + southLevelTargetOffset +
        /// ReturnTheCorrectOffsetSouth1(...). A block number outside 0–2, or a side not listed,
        /// leaves targetPosition unchanged.
        /// </summary>
        public void ChooseRightTargetPositions()

        {
            ///=====================SOUTH SIDE ============================

            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.South)
            {
                // On cardinal sides the last term comes from a SceneEnv lookup keyed by
                // EachLevelOffsetSelection and is stored in localCRTPOffset before it is summed.
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth0(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + localCRTPOffset;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth1(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + localCRTPOffset;
                } 
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetSouth2(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + localCRTPOffset;
                }
            }
            // Diagonal sides use a fixed SceneEnv field per block instead of a lookup. SouthWest
            // and SouthEast both take southLevelTargetOffset as their base.
            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.SouthWest)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                         + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                         + SceneEnv.southLevelTargetOffset + SceneEnv.southwestLevelOffset1;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                    
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + SceneEnv.southwestB1LevelOffset1;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                   
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + SceneEnv.southwestB2LevelOffset1;
                }
            }
	
///====================EAST SIDE ======================
	            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.East)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    // East uses eastLevelTargetOffset as its base, with the per-block lookup
                    // result added on top.
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast0(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]                                                 
                                        + SceneEnv.eastLevelTargetOffset + localCRTPOffset ;              
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast1(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.eastLevelTargetOffset + localCRTPOffset ;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetEast2(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.eastLevelTargetOffset + localCRTPOffset;
                }
            }
            // Same pattern as SouthWest, using the southeast fields for blocks 0, 1 and 2.
            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.SouthEast)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                   
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + SceneEnv.southeastLevelOffset1;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                   
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + SceneEnv.southeastB1LevelOffset1;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.southLevelTargetOffset + SceneEnv.southeastB2LevelOffset1;
                }
            }
	
            ///================= NORTH SIDE ================================
	            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.North)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    // North uses northLevelTargetOffset as its base plus the per-block lookup
                    // result.
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth0(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + localCRTPOffset;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth1(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + localCRTPOffset;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetNorth2(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                         + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                         + SceneEnv.northLevelTargetOffset + localCRTPOffset;
                }
            }
            // NorthEast and NorthWest take northLevelTargetOffset as their base, the same as
            // North, plus a fixed per-block field.
            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.NorthEast)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                  
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northeastLevelOffset1;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                 
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northeastB1LevelOffset1;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northeastB2LevelOffset1;
                }
            }
            ///========================= WEST SIDE =============================
	            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.West)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    // West uses westLevelTargetOffset as its base plus the per-block lookup
                    // result.
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest0(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]    
                                        + SceneEnv.westLevelTargetOffset + localCRTPOffset ;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest1(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.westLevelTargetOffset + localCRTPOffset ;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    localCRTPOffset = SceneEnv.ReturnTheCorrectOffsetWest2(SceneEnv.EachLevelOffsetSelection);
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                         + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                         + SceneEnv.westLevelTargetOffset + localCRTPOffset;
                }
            }
            if (SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel] == ZombieSide.NorthWest)
            {
                if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                {
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northwestLevelOffset1;

                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)                                            
                {
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northwestB1LevelOffset1;
                }
                else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)                                            
                {
                    this.targetPosition = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel]
                                        + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]
                                        + SceneEnv.northLevelTargetOffset + SceneEnv.northwestB2LevelOffset1;
                }
            }
        }

        /// <summary>
        /// is the zombie being hit by bullets?
        /// </summary>
        private bool CheckCollwidBullets()
        {
            // Walks SceneEnv.pistolGun.lstBullets in order and consumes the first active bullet
            // whose ray meets the body's bounding box. At most one hit counts per call, even when
            // several bullets overlap the zombie.
            for (int e = 0; e < SceneEnv.pistolGun.lstBullets.Count; e++)
            {
                if (SceneEnv.pistolGun.lstBullets[e].IsActive)
                {
                    // XNA's Ray.Intersects(BoundingBox) returns a nullable distance; null means no
                    // intersection.
                    if (SceneEnv.pistolGun.lstBullets[e].bulletRay.Intersects(this.body.BoundingBox) != null)
                    {
                        // The consumed bullet is hidden, moved to the player's position and
                        // deactivated, so later checks by this zombie or any other skip it.
                        SceneEnv.pistolGun.lstBullets[e].bulletBody.body.Visibility = ObjectVisibility.None;
                        SceneEnv.pistolGun.lstBullets[e].bulletBody.position = Engine.playerPosition;
                        SceneEnv.pistolGun.lstBullets[e].IsActive = false;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shifts both corner offsets by tPosition and hands the two points to
        /// RandomVarClass.GetRandomVector3 as the bounds of the start position.
        /// </summary>
        private Vector3 GetAStartPositionNear(Vector3 tPosition, Vector3 sideOffset1, Vector3 sideOffset2)
        {
            return RandomVarClass.GetRandomVector3(tPosition+sideOffset1, tPosition+sideOffset2);
        }

        /// <summary>
        /// Runs one step of the state machine per call. Every path ends in UpDateWorld, so any
        /// change to body.position reaches the world matrix in the same frame.
        /// </summary>
        public void MoveZombies()
        {
            switch (this.state)
            {
                case ZombieState.Crawl:
                     // Each state restarts its clip only when a different clip is playing, so
                     // calling PlayAnimation every frame does not rewind the animation.
                     if (this.body.animationController.AnimationClip.Name != "Climb")
                        this.body.PlayAnimation("Climb", TimeSpan.Zero);
                    ///if u are crawling have you reached the targetPositions
                    if (Vector3.Distance(this.body.position, this.targetPosition) < 2)
                    {
                        // Within 2 units of the crawl target the zombie switches to Walk and
                        // copies the target civilian's current position as its walking goal.
                        this.state = ZombieState.Walk;
                        this.targetPositionForWalk = SceneEnv.lstCivilians[this.civilianTargetNumber].body.position;
                    }
                    else
                    {
                        this.curPos = this.body.position;
                        this.dirVec3 = this.targetPosition;
                        // Fixed step of 0.05 units toward the target. The else branch only runs at
                        // a distance of 2 or more, so the direction is never the zero vector. From
                        // 10 units away, reaching the switch takes (10 - 2) / 0.05 = 160 updates.
                        this.nextPos = Vector3.Normalize(this.dirVec3 - this.curPos) * 0.05f;
                        this.body.position = this.body.position + this.nextPos;
                    }
                    // Bullet hits are checked after moving in Crawl, Freeze, Slide, Walk and
                    // Attack; DeathShake, DeathSlide, Dead and None never test bullets.
                    this.CheckTheCollisionWithBatNBullets();
                    break;

                case ZombieState.Freeze:
                    // Freeze pushes the body 0.5 units per update directly away from
                    // targetPosition while its Y is above 0, and it becomes Dead once freezeCT's
                    // 2.5 check passes.
                    if (body.position.Y > 0)
                    {
                        this.curPos = this.body.position;
                        this.dirVec3 = this.targetPosition;
                        this.nextPos = Vector3.Normalize(this.curPos - this.dirVec3) * 0.5f;
                        this.body.position = this.body.position + this.nextPos;
                    }
                    if (this.freezeCT.CheckTimeCounter(2.5f))
                    {
                        this.state = ZombieState.Dead;
                    }
                    this.CheckTheCollisionWithBatNBullets();
                    break;

                case ZombieState.DeathShake:
                     if (this.body.animationController.AnimationClip.Name != "EShock3")
                        this.body.PlayAnimation("EShock3",TimeSpan.Zero);
                    // Alternates the jitter on every update while the EShock3 clip plays; the 3
                    // check on deathShakeCT then moves the zombie to Dead.
                    if (!this.deathShakeDir)
                    {
                        body.position += this.deathShakeIncr;
                        this.deathShakeDir = true;
                    }
                    else
                    {
                        body.position -= this.deathShakeIncr;
                        this.deathShakeDir = false;
                    }
                    if (this.deathShakeCT.CheckTimeCounter(3))
                    {
                        this.state = ZombieState.Dead;
                    }
                    break;

                case ZombieState.Slide:
                    // Slide lowers the body 0.5 in Y per update until Y is 3 or below, and returns
                    // to Crawl once slideCT's 2.5 check passes, whatever the height.
                    if (this.body.position.Y > 3)
                    {
                        this.body.position = this.body.position - new Vector3(0, 0.5f, 0);
                    }
                    if (this.slideCT.CheckTimeCounter(2.5f))
                    {
                        this.state = ZombieState.Crawl ;
                    }
                    this.CheckTheCollisionWithBatNBullets();
                    break;

               

                case ZombieState.DeathSlide:

                    // DeathSlide lowers the body 0.25 per update for 200 updates, 50 units in all.
                    // The counter is increased before the clip test, so counters 1–49 play
                    // FallDown and 50–200 play FallDownIdle. The 201st call resets the counter and
                    // sets Dead.
                    if (this.slideCounter < 200)
                    {

                        this.body.position = this.body.position - new Vector3(0, 0.25f, 0);
                        this.slideCounter++;
                        ///play the falldowna anim till 50 then the idle anim
                        if (this.slideCounter < 50)
                        {
                            if (this.body.animationController.AnimationClip.Name != "FallDown") 
                                this.body.PlayAnimation("FallDown",TimeSpan.Zero);
                        
                        }
                        else
                        {
                            if (this.body.animationController.AnimationClip.Name != "FallDownIdle") 
                                this.body.PlayAnimation("FallDownIdle",TimeSpan.Zero);
                        }
                        
                    }
                    else
                    {
                        this.slideCounter = 0;
                        this.state = ZombieState.Dead;
                    }
                    break;


                case ZombieState.Walk:
                    if (this.body.animationController.AnimationClip.Name != "Walk")
                        this.body.PlayAnimation("Walk",TimeSpan.Zero);
                    // Arrival is measured against the civilian's live position, while each step
                    // aims at the copy taken when Walk began.
                    if (Vector3.Distance(this.body.position, SceneEnv.lstCivilians[this.civilianTargetNumber].body.position) < 2)
                    {
                        this.state = ZombieState.Attack;
                    }
                    else
                    {
                        this.curPos = this.body.position;
                        this.dirVec3 = this.targetPositionForWalk;
                        // Walk steps are 0.1 units, twice the crawl step.
                        this.nextPos = Vector3.Normalize(this.dirVec3 - this.curPos) * 0.1f;
                        this.body.position = this.body.position + this.nextPos;
                    }

                    this.CheckTheCollisionWithBatNBullets();
                    break;

                case ZombieState.Attack:
                    // At exactly 2 units neither test fires, since Walk needs less than 2 and
                    // Attack needs more than 2, so whichever state is current holds.
                    if (Vector3.Distance(this.body.position, SceneEnv.lstCivilians[this.civilianTargetNumber].body.position) >2)
                        {
                        this.state = ZombieState.Walk;
                        this.targetPositionForWalk = SceneEnv.lstCivilians[this.civilianTargetNumber].body.position;
                    }
                    else
                    {
                        ///Decrement the civilian health
                        if (SceneEnv.lstCivilians[this.civilianTargetNumber].Health > 0)
                        {
                            // Civilian health falls by 0.0002 per attacking update while above 0;
                            // a civilian at 1 lasts 5000 updates. Only the value before the
                            // subtraction is tested, so health can end slightly below 0.
                            SceneEnv.lstCivilians[this.civilianTargetNumber].Health -= 0.0002f;
                        }

                        // Both Engine motor values are set to 0.2 on every attacking update;
                        // nothing in this class sets them back.
                        Engine.LeftMotorVal = 0.2f;
                        Engine.RightMotorVal = 0.2f;
                        
                        if (this.body.animationController.AnimationClip.Name != "Attack2") 
                            this.body.PlayAnimation("Attack2",TimeSpan.Zero);
                    }
                    this.CheckTheCollisionWithBatNBullets();
                    break;


                case ZombieState.Dead:
                    // Only bullet deaths during Walk or Attack set IsShotDeadWhileWalk and play
                    // Die2. Deaths arriving from DeathSlide, Freeze or DeathShake keep whatever
                    // clip was last playing.
                    if (this.IsShotDeadWhileWalk)
                    {
                        if (this.body.animationController.AnimationClip.Name != "Die2") 
                            this.body.PlayAnimation("Die2",TimeSpan.Zero);
                    }
                    // After Chktime's 0.5 check, the kill is counted once, the shield is hidden if
                    // it is still showing, and the zombie moves to None.
                    if (this.Chktime.CheckTimeCounter(0.5f))
                    {
                        SceneEnv.NoofZombiesShot++;
                        if (this.ZShieldObject.body.Visibility != ObjectVisibility.None)
                        {
                            this.IsItHasShield = false;
                            this.ZShieldObject.body.Visibility = ObjectVisibility.None;
                            this.ZShieldObject.UpdateWorld();
                        }
                        this.state = ZombieState.None ;
                        this.createRandomPoint = false;
                    }
                    break;
                // None hides the body and the shield. Because Update then skips the hidden body,
                // this branch runs once per death until ReGenerateThisZombie makes it visible
                // again.
                case ZombieState.None:
                    if (this.body.animationController.AnimationClip.Name != "Idle") 
                        this.body.PlayAnimation("Idle",TimeSpan.Zero);
                    this.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    this.ZShieldObject.body.Visibility = ObjectVisibility.None;
                    break;
            }
            this.UpDateWorld();
        }

        /// <summary>
        /// Applies at most one bullet hit per call: 50 health off, and a debris burst for every
        /// hit, fatal or not.
        /// </summary>
        public void CheckTheCollisionWithBatNBullets()
        {
            if (CheckCollwidBullets())
            {
                Health = Health - 50;
                // Once a zombie is in Dead or DeathSlide no more hits are checked, so this death
                // block runs at most once per life.
                if (Health <= 0)
                {
                    // Deaths while walking or attacking go to Dead, with the Die2 flag and the
                    // cry_12 sound. Deaths during Crawl, Slide or Freeze go to DeathSlide with
                    // cry_13. Both add 50 to BloodSplatterCount and show the score text 50.
                    if (state == ZombieState.Walk || state == ZombieState.Attack)
                    {
                        this.IsShotDeadWhileWalk = true;
                        state = ZombieState.Dead;
                        if (!deathSoundDone)
                        {
                            randAlienSound = RandomVarClass.GetRandomInt(0, 2);
                            Engine.GameSound.SoundName = "cry_12";
                            Engine.GameSound.PlaySound();
                            deathSoundDone = true;
                        }
                        SceneEnv.BloodSplatterCount = SceneEnv.BloodSplatterCount + 50;
                        SceneEnv.scoreString = "50";
                        SceneEnv.showScore = true;
                    }
                    else
                    {
                        state = ZombieState.DeathSlide;
                        if (!deathSoundDone)
                        {
                            randAlienSound = RandomVarClass.GetRandomInt(0, 2);
                            Engine.GameSound.SoundName = "cry_13";
                            Engine.GameSound.PlaySound();
                            deathSoundDone = true;
                        }
                        SceneEnv.BloodSplatterCount = SceneEnv.BloodSplatterCount + 50;
                        SceneEnv.scoreString = "50";
                        SceneEnv.showScore = true;
                    }
                }
                
                this.ExplodeParticlesForGunShoot();
            }
        }

        /// <summary>
        /// Only configures the shared debris emitter: a burst of 10 particles, a texture, a point 3
        /// units above the body and the current camera position.
        /// </summary>
        public void ExplodeParticlesForGunShoot()
        {
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/General/danger_128");
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
        }

        /// <summary>
        /// Respawns only after SceneEnv.LevelScriptSceneDone is set. While totalZombiesGenerated is
        /// below totalZombiesToBeShot, it counts one more spawn and rebuilds this zombie. Once the
        /// quota is reached it only hides the body, which makes Update skip it from then on.
        /// </summary>
        public void ReGenerateThisZombie()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.totalZombiesGenerated < SceneEnv.totalZombiesToBeShot)
                {
                    SceneEnv.totalZombiesGenerated++;
                    // Health and counters are reset first, then the crawl target is computed and
                    // the body is placed. Placement also sets civilianTargetNumber and
                    // buildingSide.
                    this.ResetAllZombieParameters();
                    this.ChooseRightTargetPositions();
                    this.ChooseZombiePositionsPerLevel();
                    // Respawn speed is 0.04 + GetRandomFloat()/50, replaced later by Update's
                    // reroll once the 10 check on speedChangeCT passes.
                    this.speed = 0.04f + RandomVarClass.GetRandomFloat() / 50;
                    this.speedChangeCT.timeFlagStart = false;
                    this.deathSoundDone = false;
                    // Any visibility other than None lets Update process the body again.
                    this.body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                    // Crawl is set last, so the first Update of the new life starts climbing from
                    // the freshly chosen position.
                    this.state = ZombieState.Crawl;
                }
                else
                {
                    this.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }
            }
        }

        /// <summary>
        /// Resets only health, the slide counter and two death flags. State, timers, position and
        /// shield are set by other methods.
        /// </summary>
        public void ResetAllZombieParameters()
        {
            this.Health = 100;
            this.slideCounter = 0;
            this.IsFallDownAnimPlayed = false;
            this.IsShotDeadWhileWalk = false;
        }

        /// <summary>
        /// Placement happens only in the Adventure theme and only once
        /// SceneEnv.IsGameModFixBeenDone is set; in every other case the body keeps its previous
        /// position.
        /// </summary>
        public void ChooseZombiePositionsPerLevel()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                if (SceneEnv.IsGameModFixBeenDone)
                {
                    this.DetermineZombiePositionsForAllLevels();
                }
            }
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
            }
        }

        /// <summary>
        /// Picks a random start inside a box tied to the given side and the current level's block,
        /// then turns the body to face that side. The box corners are vectorTemp plus the side's
        /// two offsets, widened vertically by lowerVecLimit and upperVecLimit.
        /// </summary>
        public void DetermineZombiePositionsPerLevels(ZombieSide localSide , int localCivilianNum)
        {
            buildingSide = localSide;
            this.civilianTargetNumber = localCivilianNum;
            this.vectorTemp = SceneEnv.blockToBlockOffset * SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] + SceneEnv.floorToFloorOffset * SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel];
	        ///ASSIGN AS PER THE LEVEL REQUIREMENT
            this.lowerVecLimit = SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel] * new Vector3(0, -20, 0);
            // The two widenings always add to 180 in Y: floor 3 gives -60 below and +120 above,
            // floor 0 gives 0 and +180, and floor 9 gives -180 and 0.
            this.upperVecLimit = (9 - SceneEnv.BuildingFloorNumber[SceneEnv.currentLevel]) * new Vector3(0, 20, 0);

            // A block number outside 0–2 leaves the position unchanged, but the rotation for the
            // side is still applied.
            switch (this.buildingSide)
            {
                case ZombieSide.South :
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southSideOffset1+ lowerVecLimit, SceneEnv.southSideOffset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southSideB1Offset1+ lowerVecLimit, SceneEnv.southSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southSideB2Offset1+ lowerVecLimit, SceneEnv.southSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    // Rotations are Y angles in radians: 3.14 is about half a turn, ±1.57 a
                    // quarter turn, and ±2.34 and ±0.77 roughly three eighths and one eighth of a
                    // turn.
                    this.body.Rotation = new Vector3(0, 3.14f, 0);
                    break;
                case ZombieSide.SouthWest:
                     if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                          this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southwestSideOffset1+ lowerVecLimit, SceneEnv.southwestSideOffset2+ upperVecLimit);
                          this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southwestSideB1Offset1+ lowerVecLimit, SceneEnv.southwestSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southwestSideB2Offset1+ lowerVecLimit, SceneEnv.southwestSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, 2.34f, 0);
                    break;
                case ZombieSide.East:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                          this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.eastSideOffset1+ lowerVecLimit, SceneEnv.eastSideOffset2+ upperVecLimit);
                          this.IsFreedUp = false;
                    }
		            else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                          this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.eastSideB1Offset1+ lowerVecLimit, SceneEnv.eastSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                     else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.eastSideB2Offset1+ lowerVecLimit, SceneEnv.eastSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, -1.57f, 0);
                    this.IsFreedUp = false;
                    break;
                case ZombieSide.SouthEast:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                          this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southeastSideOffset1+ lowerVecLimit, SceneEnv.southeastSideOffset2+ upperVecLimit);
                          this.IsFreedUp = false;
                    }
		            else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                          this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southeastSideB1Offset1+ lowerVecLimit, SceneEnv.southeastSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                     else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.southeastSideB2Offset1+ lowerVecLimit, SceneEnv.southeastSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, -2.34f, 0);
                    break;
                case ZombieSide.North:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northSideOffset1+ lowerVecLimit, SceneEnv.northSideOffset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northSideB1Offset1+ lowerVecLimit, SceneEnv.northSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear(this.vectorTemp, SceneEnv.northSideB2Offset1 + lowerVecLimit, SceneEnv.northSideB2Offset2 + upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = Vector3.Zero;
                    this.IsFreedUp = false;
                    break;
                case ZombieSide.NorthEast:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                       this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northeastSideOffset1+ lowerVecLimit, SceneEnv.northeastSideOffset2+ upperVecLimit);
                       this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                       this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northeastSideB1Offset1+ lowerVecLimit, SceneEnv.northeastSideB1Offset2+ upperVecLimit);
                       this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northeastSideB2Offset1+ lowerVecLimit, SceneEnv.northeastSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, -0.77f, 0);
                    break;
                case ZombieSide.West:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.westSideOffset1+ lowerVecLimit, SceneEnv.westSideOffset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.westSideB1Offset1+ lowerVecLimit, SceneEnv.westSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear(this.vectorTemp, SceneEnv.westSideB2Offset1 + lowerVecLimit, SceneEnv.westSideB2Offset2 + upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, 1.57f, 0);
                    this.IsFreedUp = false;
                    break;
                case ZombieSide.NorthWest:
                    if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 0)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northwestSideOffset1+ lowerVecLimit, SceneEnv.northwestSideOffset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
		            else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 1)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northwestSideB1Offset1+ lowerVecLimit, SceneEnv.northwestSideB1Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                     else if (SceneEnv.BuildingBlockNumber[SceneEnv.currentLevel] == 2)
                    {
                        this.body.position = GetAStartPositionNear( this.vectorTemp, SceneEnv.northwestSideB2Offset1+ lowerVecLimit, SceneEnv.northwestSideB2Offset2+ upperVecLimit);
                        this.IsFreedUp = false;
                    }
                    this.body.Rotation = new Vector3(0, 0.77f, 0);
                    break;
            }
        }

        /// <summary>
        /// Places the zombie for the current level's building side and always targets civilian 0.
        /// </summary>
        public void DetermineZombiePositionsForAllLevels()
        {
            DetermineZombiePositionsPerLevels(SceneEnv.LevelBaseBuildingSide[SceneEnv.currentLevel], 0);
        }

        /// <summary>
        /// Both themes place the body with SceneEnv.GetPosInACircle around the player, using radius
        /// bounds 50 and 200 and an angle of GetRandomFloat()*3.14 radians; a float of 0.5 gives
        /// 1.57. Any other theme leaves the position unchanged.
        /// </summary>
        public void SelectRandomBaseForEnemies()
        {
            ///for platform games
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                this.body.position = SceneEnv.GetPosInACircle(Engine.playerPosition,50,200,RandomVarClass.GetRandomFloat() *3.14f);
            }

            ///for shootnkill games
            else if (SceneEnv.gameTheme == GameTheme.Wipeout)
            {
                this.body.position = SceneEnv.GetPosInACircle(Engine.playerPosition, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
            }
                
        }

        /// <summary>
        /// Draws an integer radius from RandomVarClass.GetRandomInt(minRadius, maxRadius) and
        /// returns the point at that radius and angle in the XZ plane, 1 unit above center. For
        /// example, a center at the origin, radius 100 and angle 0 give (100, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            int radius = RandomVarClass.GetRandomInt(minRadius, maxRadius);
            return center + new  Vector3((float)(radius * Math.Cos(angle)),
                                              1 , 
                                              (float)(radius * Math.Sin(angle)));
        }
            

        /// <summary>
        /// XNA multiplies row vectors, so this product applies left to right: rotate about Y, then
        /// X, then Z, then scale, then translate to body.position. Changing the order would move or
        /// distort the model.
        /// </summary>
        public void UpDateWorld()
        {
            this.body.AnimationSceneObject.World = Matrix.CreateRotationY(this.body.Rotation.Y) * Matrix.CreateRotationX(this.body.Rotation.X) * Matrix.CreateRotationZ(this.body.Rotation.Z) * Matrix.CreateScale(this.body.scale) * Matrix.CreateTranslation(this.body.position);
        }
    }
}
