using System;
using Microsoft.Xna.Framework;
using SynapseGaming.LightingSystem.Core;
using QualeNix;

namespace Zombominous
{
    /// <summary>
    /// A respawned instance enters HangBefore or Walk, moves through the movement and combat
    /// states, and ends in Dead, LyingDead and None; in None its body is hidden, so Update skips it
    /// entirely until ReGenerateThisZombie makes it visible again.
    /// </summary>
    public class Zombie
    {
        #region Fields
        /// <summary>
        /// Timer for the Dead state; once it reports 0.5 the kill is counted, the body is laid down
        /// and the state moves to LyingDead.
        /// </summary>
        public CheckTime Chktime = new CheckTime();
        /// <summary>
        /// Timer for LyingDead; once it reports 1.0 the state becomes None, which hides the body.
        /// </summary>
        public CheckTime ChktimeLD = new CheckTime();

        /// <summary>
        /// Point the Walk branch steers toward. MoveZombies overwrites it at the start of every
        /// frame with the player position or the targeted civilian's position, so a value set by
        /// another method lasts only until the next MoveZombies call.
        /// </summary>
        public Vector3 targetPosition;

        /// <summary>
        /// Distance moved per frame in Walk and in a normal BackTrack. ReGenerateThisZombie
        /// replaces the 0.4 default with 0.1 plus a random float divided by 50; for example, a draw
        /// of 0.5 gives 0.11.
        /// </summary>
        public float speed = 0.4f;

        /// <summary>
        /// Lets the Dead branch play its scream only on the first frame of dying;
        /// ReGenerateThisZombie clears it for the next life.
        /// </summary>
        public bool deathSoundDone = false;

        //Impuse stuff
        public CheckTime jumpWaitTime = new CheckTime();
        //Fireball stuff
        public float fireBallDistance = 40f;
        public float deltaX = 0.6f;
        public float deltaY = 1.1f;
       
        /// <summary>
        /// Timer read in the Hide state; when it reports randomJumpTimeFactor, the zombie requests
        /// a lift and switches to Jump.
        /// </summary>
        public CheckTime ChkTimeForJump = new CheckTime();
        public int randomJumpTime;
        public CheckTime HangTimer1 = new CheckTime();
        /// <summary>
        /// Timer for the Hang state; after it reports 0.5, a lift by SceneEnv.jumpUpOffset is
        /// queued and the zombie is released into Walk.
        /// </summary>
        public CheckTime HangTimer2 = new CheckTime();
        /// <summary>
        /// Delay handed to ChkTimeForJump while hiding; it is never assigned in this class.
        /// </summary>
        public float randomJumpTimeFactor;
        public int randJumpDestinationPlace;

        /// <summary>
        /// Current ZombieState. MoveZombies switches on it every frame, and most methods here
        /// change it.
        /// </summary>
        public ZombieState state;
        /// <summary>
        /// Area returned by SceneEnv.GetAnAreaPerBuildingFloor for the spawn building and floor.
        /// </summary>
        public AreaPair startAreaPair = new AreaPair();

        //helath stuff
        public int NumGotHit = 0;
        /// <summary>
        /// Hit points, starting at 100. A bat hit takes 35 or 50 and a bullet takes 50, and at 0 or
        /// below the zombie dies. While the shield is up, any drop into the range above 0 and up to
        /// 50 instead removes the shield and refills Health to 100.
        /// </summary>
        public float Health = 100;

        /// <summary>
        /// Index this zombie writes into SceneEnv.explosionCausedZombNum whenever one of its bat
        /// hits lands.
        /// </summary>
        public int zombieIndexNum;
        public static int randAlienSound;

        //back track anim
        public CheckTime hurtDownCT = new CheckTime();
        /// <summary>
        /// Timer for HurtUp; after it reports 0.5 the zombie returns to Walk.
        /// </summary>
        public CheckTime hurtDownUpCT = new CheckTime();

        /// <summary>
        /// Shield flag, true after every reset. While true, the shield model is drawn in the active
        /// states, the bat checks use lower hit-count caps, and damage that leaves Health in the
        /// range above 0 and up to 50 costs the shield instead of health.
        /// </summary>
        public bool IsItHasShield = true;

        /// <summary>
        /// Per-frame displacement, computed in Walk and BackTrack as a unit direction times the
        /// step length.
        /// </summary>
        public Vector3 nextPos;

        public BoundingBox bb = new BoundingBox(new Vector3(-300, 0, 300), new Vector3(300, 100, -300));

        public bool IsPlanningToHang;
        /// <summary>
        /// Chooses the spawn style. With 0, DetermineZombiePositionsPerLevels uses its ground-spawn
        /// branch and ReGenerateThisZombie starts in Walk; any other value gives the raised spawn
        /// and the HangBefore state.
        /// </summary>
        public int ToDecideToHangOrNot;

        /// <summary>
        /// Set by every CorrectLadderToGo method that finds a ladder for the given building, and
        /// cleared when a climb finishes in the OnLadder branch.
        /// </summary>
        public bool IsGoingForLadder;

        public Vector3 jumpVectorForChimney;
        public Vector3 jumpDownVectorForChimeny;
        /// <summary>
        /// While false, the Walk branch only plays Idle and never moves, attacks or checks hits.
        /// Update sets it once SceneEnv.IsFreeUpZombies is raised, and a finished jump sets it as
        /// well.
        /// </summary>
        public bool IsFreedUp;

        /// <summary>
        /// Makes the Jump branch start its clip and sound only once per jump; it is cleared when
        /// jumpDone ends the jump.
        /// </summary>
        public bool isJumpHappenedOnce;
        /// <summary>
        /// Animated body. Every movement step changes its position and Rotation, and UpDateWorld
        /// turns these into the render matrix.
        /// </summary>
        public AnimationGO body;
        int randEnemyStartPosition;
        /// <summary>
        /// Random draw that picks between the two level 1 script points.
        /// </summary>
        int randScriptBasePoint;

        /// <summary>
        /// Drawn only at the raised spawn. A value of 1 lets FindWhetherAvatarIsOnSameFloor switch
        /// the zombie from its civilian to the player when both share a building and floor.
        /// </summary>
        int randWhomToAttackDecided;

        #region

        /// <summary>
        /// Lift request. The next MoveZombies call adds SceneEnv.jumpUpOffset to the body, clears
        /// this flag and raises jumpIsOn, so the lift always lands one frame after it is requested.
        /// </summary>
        public bool moveUpEnemy = false;
        /// <summary>
        /// Raised by DoJumpFromUp when the body reaches the landing height; the check after the
        /// state switch then ends the jump and returns the zombie to Walk.
        /// </summary>
        public bool jumpDone = false;
        /// <summary>
        /// One-shot trigger telling DoJumpFromUp to record the jump start and aim straight up.
        /// </summary>
        public bool jumpIsOn = false;
        /// <summary>
        /// True while DoJumpFromUp is moving the body along the jump.
        /// </summary>
        public bool jumpStartNow = false;

        /// <summary>
        /// Unit direction the jump moves along at 0.35 per frame: straight up at first, then from
        /// jumpMidPoint toward AfterHangFinalVector.
        /// </summary>
        public Vector3 jumpDirection;
        /// <summary>
        /// Where the jump began; the rise turns into the descent once the body is 2 units above
        /// this point.
        /// </summary>
        public Vector3 jumpStartPosition;
        /// <summary>
        /// Point 2 units above jumpStartPosition. The descent direction is measured from here
        /// rather than from wherever the body actually is when it turns.
        /// </summary>
        public Vector3 jumpMidPoint;
        public Vector3 jumpFinalDestination;

        /// <summary>
        /// Which of the two ladders per building to use: 0 picks the even index in a ladder table,
        /// and any other value the odd index. It is redrawn after each climb and whenever the final
        /// floor is reset.
        /// </summary>
        public int randomLadderSelection;
        public Vector3 hangStartingPos;

        public bool specialSpeedDecision;

        public bool IsCloseToHero;
        /// <summary>
        /// Distance to the player, refreshed at the start of each visible Update.
        /// </summary>
        public float distanceBetweenHero;
        /// <summary>
        /// Landing point for the hang and the jump. HangBefore slides the body down until it is
        /// below this Y, and DoJumpFromUp snaps the body onto it at the end of the jump.
        /// </summary>
        public Vector3 AfterHangFinalVector;

        /// <summary>
        /// Building the zombie spawned in, copied from the level's check building by
        /// DetermineZombiePositionsPerLevels.
        /// </summary>
        public int startBuildingNumber;
        /// <summary>
        /// Building the zombie is in now. A ladder grab updates it through
        /// SceneEnv.GetTheBuildingNumber, and down-ladder targets are chosen from it.
        /// </summary>
        public int currentBuildingNumber;

        public int startFloorNumber;
        /// <summary>
        /// Floor the zombie stands on. It changes only when a climb completes, and it selects both
        /// the ladder tables ChooosingTheRightLadders uses and the ladders
        /// VerifyClosenessOfAlienToLadder searches.
        /// </summary>
        public int currentFloorNumber;


        /// <summary>
        /// True while a climb is in progress; the OnLadder branch moves the body only while this is
        /// set.
        /// </summary>
        public bool IsClimbingLadder;
        /// <summary>
        /// Direction of the current climb: true heads for upperLimit, false for lowerLimit.
        /// </summary>
        public bool IsMovingUp;
        /// <summary>
        /// Bottom and top points of the grabbed ladder; each climb step follows the normalized
        /// vector between them.
        /// </summary>
        public Vector3 startLadderPos;
        public Vector3 endLadderPos;
        public bool IsLadderClimbingDone = false;
        /// <summary>
        /// Y at which an upward climb ends, 20 times the destination floor; a climb from floor 2 to
        /// floor 3 stops at 60.
        /// </summary>
        public float upperLimit;
        /// <summary>
        /// Y at which a downward climb ends, 20 times the destination floor; a climb from floor 2
        /// to floor 1 stops at 20.
        /// </summary>
        public float lowerLimit;
        
        public bool IfMovingFloorsNBuildings;
        /// <summary>
        /// Floor copied into currentFloorNumber when the climb ends; it is always one above or one
        /// below the floor the ladder was grabbed on.
        /// </summary>
        public int DestinationFloorNumber;

        /// <summary>
        /// Building and floor the ladder route is heading for. ChooosingTheRightLadders compares
        /// currentFloorNumber with FinalFloorNumber to decide whether to go up, go down or stop.
        /// </summary>
        public int FinalBuildingNumber;
        public int FinalFloorNumber;

        /// <summary>
        /// Chooses the target: true follows lstCivilians[civilianTargetNumber] and false follows
        /// the player. MoveZombies, ChooseRightTargetPositions and the Attack branch all read it.
        /// </summary>
        public bool IsGoingAfterCivilian;
        /// <summary>
        /// Index into SceneEnv.lstCivilians. The list is indexed directly, so the index must be in
        /// range whenever IsGoingAfterCivilian is true or the final floor sends the zombie to its
        /// civilian.
        /// </summary>
        public int civilianTargetNumber;

        /// <summary>
        /// Latch set when a bat hit lands. While it is set, no further bat hit on this zombie
        /// counts; only CheckHealthAndSetTheState clears it.
        /// </summary>
        public bool IsZombieGotHit = false;
        /// <summary>
        /// Set together with IsZombieGotHit on a bat hit; with IsLocCanStartParticles it gates
        /// CheckHealthAndSetTheState.
        /// </summary>
        public bool IsLocTriggerForParticles = false;
        /// <summary>
        /// Last gate for CheckHealthAndSetTheState. This class only ever sets it to false, so a
        /// recorded bat hit stays unprocessed until it becomes true.
        /// </summary>
        public bool IsLocCanStartParticles = false;

        /// <summary>
        /// Marks that HurtDown has already drawn its random extra wait, so the draw happens once
        /// per stagger.
        /// </summary>
        public bool hurtDownAnim;

        /// <summary>
        /// Knock-back destination on a ring around the hit position, with Y flattened to the body's
        /// height.
        /// </summary>
        public Vector3 backTrackVec;
        /// <summary>
        /// Selects the spinning knock-back, which ends in Dead instead of Walk. It is set only by a
        /// swing with PowerValue of 70 or more and cleared by ResetAllZombieParameters.
        /// </summary>
        public bool IsItSuperBackTrack;

        /// <summary>
        /// Effect object shown during a super knock-back; while visible it is kept 3 units above
        /// the body and spun.
        /// </summary>
        public SunburnObject ZRotObject;
        /// <summary>
        /// Shield model, placed 1.7 units above the body and spun every frame while IsItHasShield
        /// is true.
        /// </summary>
        public SunburnObject ZShieldObject;

        public bool createRandomPoint;
        /// <summary>
        /// Scratch copies of the position and the target, used for one Walk step.
        /// </summary>
        Vector3 curPos;
        Vector3 dirVec3;
        /// <summary>
        /// Random extra span added to the base wait of 1 in HurtDown, drawn once per stagger.
        /// </summary>
        int randHurtDownCounterValue;
        /// <summary>
        /// Random draw for a mid-power bat hit: 0 staggers into HurtDown, and any other value
        /// knocks the zombie back.
        /// </summary>
        int randomDecisionForHit;
        /// <summary>
        /// True once DoJumpFromUp has switched from rising to falling, so the descent direction is
        /// computed only once per jump.
        /// </summary>
        public bool jumpTowardsGnd;

        #endregion

        #endregion // Fields

        #region Update and Draw

        public static string[] alienDeathSounds = new string[] { "alien_sound_2", "alien_sound_3" };

        /// <summary>
        /// Per-frame entry point. The order matters: a bat hit lowers Health inside MoveZombies,
        /// the shield step may then trade the shield for full health, and CheckHealthAndSetTheState
        /// picks the reaction from the result. For example, a shielded zombie at 65 hit for 35
        /// drops to 30, loses the shield and is back at 100 before its reaction is chosen, so it
        /// takes the unshielded, power-based reaction.
        /// </summary>
        public void Update()
        {
            // Freeing is checked every frame until it happens, so zombies wake as soon as the
            // shared flag flips.
            if (IsFreedUp == false)
            {
                UnlockZombiePerLevel(SceneEnv.currentLevel);
            }

            // Hidden bodies, in state None or not yet respawned, skip all logic: nothing moves,
            // attacks or checks hits until ReGenerateThisZombie makes them visible.
            if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
            {
                distanceBetweenHero = Vector3.Distance(this.body.position, Engine.playerPosition);
                // The animation is advanced before the movement code, which may switch clips by
                // name in the same frame.
                body.Update();

                MoveZombies();
                UpdateShiledForZombie();
                CheckHealthAndSetTheState();

                if (ZRotObject.body.Visibility != ObjectVisibility.None)
                {
                    // The spinning effect needs its matrix rebuilt only while it is shown; its
                    // position and spin are set in the super BackTrack branch.
                    ZRotObject.UpdateWorld();
                }

            }

        }

        /// <summary>
        /// Sets IsFreedUp as soon as the shared SceneEnv.IsFreeUpZombies flag is set; nothing in
        /// this method ever clears IsFreedUp.
        /// </summary>
        public void UnlockZombiePerLevel(int levelNumber)
        {
            if (SceneEnv.IsFreeUpZombies == true)
            {
                IsFreedUp = true;
            }
        }

        /// <summary>
        /// Keeps the shield model in step with the zombie. It is drawn only in Walk, BackTrack and
        /// Attack while IsItHasShield holds, and hidden in every other state and once the shield is
        /// gone. Each visibility write is guarded, so the property is assigned only when it
        /// actually changes.
        /// </summary>
        public void UpdateShiledForZombie()
        {
            if (state == ZombieState.Walk || state == ZombieState.BackTrack || state == ZombieState.Attack)
            {
                if (IsItHasShield == true)
                {
                    if (ZShieldObject.body.Visibility == ObjectVisibility.None)
                    {
                        ZShieldObject.body.Visibility = ObjectVisibility.Rendered;
                    }
                }
                else
                {
                    if (ZShieldObject.body.Visibility != ObjectVisibility.None)
                    {
                        ZShieldObject.body.Visibility = ObjectVisibility.None;
                    }
                }
            }
            else
            {
                if (ZShieldObject.body.Visibility != ObjectVisibility.None)
                {
                    ZShieldObject.body.Visibility = ObjectVisibility.None;
                }
            }
            // The shield follows the body and spins only while it exists; losing it here depends
            // on Health, not on how many hits were taken.
            if (IsItHasShield == true)
            {
                ZShieldObject.position = this.body.position + new Vector3(0, 1.7f, 0);
                ZShieldObject.rotation += new Vector3(0, 0.1f, 0);
                ZShieldObject.UpdateWorld();

                // The shield works as extra health. From 100, one bullet of 50 lands exactly on
                // 50, which removes the shield and refills Health to 100; a drop to 0 or below
                // skips this test and leaves the kill to the death checks.
                if (Health <= 50 && Health > 0)
                {
                    IsItHasShield = false;
                    Health = 100f;
                }
            }
            

            
        }

        /// <summary>
        /// Points targetPosition at a fixed scripted spot for the current level; MoveZombies
        /// overwrites it on its next run.
        /// </summary>
        public void ChooseRightTargetPoistionsForScriptScene()
        {
            targetPosition = LevelBasedScriptScenePoints();
        }

        /// <summary>
        /// Returns a fixed point per level. Level 1 picks one of two points with a fresh random
        /// draw, level 2 has a single point, and any other level returns Vector3.Zero.
        /// </summary>
        public Vector3 LevelBasedScriptScenePoints()
        {
            randScriptBasePoint = RandomVarClass.GetRandomInt(0, 2);

            switch (SceneEnv.currentLevel)
            {

                case 1:
                    // A draw of 0 selects the first level 1 point; every other draw falls to the
                    // second.
                    if (randScriptBasePoint == 0)
                    {
                        return new Vector3(-360, 0, -420);
                    }
                    else
                    {
                        return new Vector3(-280, 0, -250);
                    }
                case 2:
                    return new Vector3(-120, 0, -420);
            }

            return Vector3.Zero;
        }

        /// <summary>
        /// Retargets the player, or the chosen civilian when IsGoingAfterCivilian is set, but keeps
        /// the old target while the avatar is on a ladder or jumping.
        /// </summary>
        public void ChooseRightTargetPositions()
        {
            if (!SceneEnv.IsAvatarOnLadder && !SceneEnv.IsAvatarJumping)
            {
                if (!IsGoingAfterCivilian)
                {
                    targetPosition = Engine.playerPosition;

                }
                else
                {
                    // Reads the civilian's live position, so civilianTargetNumber must index
                    // lstCivilians.
                    targetPosition = SceneEnv.lstCivilians[civilianTargetNumber].body.position;
                }
            }
        }

        /// <summary>
        /// Routes a zombie between floors by aiming it at a ladder. Below FinalFloorNumber it walks
        /// to the bottom of an up ladder for its floor in the final building; above it, to the top
        /// of a down ladder in its current building; on the final floor it either goes for its
        /// civilian or picks a new goal. Example: floor 2, final floor 5, final building 3,
        /// selection 0 targets lstBaseLadderSet2nd[4].ladderStart.
        /// </summary>
        public void ChooosingTheRightLadders()
        {
            if (currentFloorNumber < FinalFloorNumber)
            {
                //Going Up
                switch (currentFloorNumber)
                {
                    case 0:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel0Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel0Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 1:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel1Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel1Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 2:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel2Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel2Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 3:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel3Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel3Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 4:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel4Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel4Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 5:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel5Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel5Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 6:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel6Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel6Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 7:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel7Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel7Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 8:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel8Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel8Choice2(FinalBuildingNumber);
                        }
                        break;
                    case 9:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel9Choice1(FinalBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel9Choice2(FinalBuildingNumber);
                        }
                        break;
                    // There is no up-ladder table for floor 10, so a zombie there gets no new
                    // target from this branch.
                    case 10:

                        break;
                }
            }
            else if (currentFloorNumber > FinalFloorNumber)
            {
                //Get Down

                switch (currentFloorNumber)
                {
                    // Floor 0 has no down ladders, so nothing is targeted.
                    case 0:

                        break;
                    case 1:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel1DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel1DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 2:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel2DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel2DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 3:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel3DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel3DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 4:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel4DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel4DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 5:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel5DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel5DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 6:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel6DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel6DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 7:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel7DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel7DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 8:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel8DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel8DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 9:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel9DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel9DownChoice2(currentBuildingNumber);
                        }
                        break;
                    case 10:
                        if (randomLadderSelection == 0)
                        {
                            CorrectLadderToGoPerLevel10DownChoice1(currentBuildingNumber);
                        }
                        else
                        {
                            CorrectLadderToGoPerLevel10DownChoice2(currentBuildingNumber);
                        }
                        break;
                }
            }
            else
            {
                
                    // On the level's check floor the route is finished and the zombie walks at its
                    // civilian. On any other final floor it adopts the player's current building
                    // and floor as the new goal and redraws the ladder choice, so a later call
                    // routes toward the player.
                    if (currentFloorNumber == SceneEnv.ZombieCheckFloorNumberForLevel[SceneEnv.currentLevel])
                    {
                        state = ZombieState.Walk;
                        targetPosition = SceneEnv.lstCivilians[civilianTargetNumber].body.position;
                    }
                    else
                    {
                        FinalBuildingNumber = SceneEnv.BuildingNumber;
                        FinalFloorNumber = SceneEnv.PlayerFloorNo;
                        randomLadderSelection = RandomVarClass.GetRandomInt(0, 2);
                    }
                
            }
        }

        /// <summary>
        /// Floor 0 up, first choice: buildings 1 to 4 map to BaseLadderSet indices 0, 2, 4 and 6,
        /// that is 2 × (building − 1), and the ladder's bottom point becomes the target. Any other
        /// building number leaves both targetPosition and IsGoingForLadder unchanged.
        /// </summary>
        public void CorrectLadderToGoPerLevel0Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.BaseLadderSet[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.BaseLadderSet[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.BaseLadderSet[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.BaseLadderSet[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 0 up, second choice: buildings 1 to 4 map to the odd BaseLadderSet indices, 2 ×
        /// (building − 1) + 1; building 2, for example, targets BaseLadderSet[3].ladderStart.
        /// </summary>
        public void CorrectLadderToGoPerLevel0Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.BaseLadderSet[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.BaseLadderSet[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.BaseLadderSet[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.BaseLadderSet[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 1 up, first choice: even-index bottom points of lstBaseLadderSet1st for the final
        /// building; building 4 targets index 6.
        /// </summary>
        public void CorrectLadderToGoPerLevel1Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 1 up, second choice: odd indices 1, 3, 5 and 7 of lstBaseLadderSet1st for
        /// buildings 1 to 4.
        /// </summary>
        public void CorrectLadderToGoPerLevel1Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }


        
        /// <summary>
        /// Down from floor 1, first choice: the top points of BaseLadderSet, the same ladders floor
        /// 0 climbs, at index 2 × (building − 1) for the current building; building 3 targets
        /// BaseLadderSet[4].ladderEnd.
        /// </summary>
        public void CorrectLadderToGoPerLevel1DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.BaseLadderSet[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.BaseLadderSet[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.BaseLadderSet[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.BaseLadderSet[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 1, second choice: top points of BaseLadderSet at the odd indices, for
        /// buildings 1 to 4.
        /// </summary>
        public void CorrectLadderToGoPerLevel1DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.BaseLadderSet[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.BaseLadderSet[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.BaseLadderSet[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.BaseLadderSet[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 2, first choice: top points of lstBaseLadderSet1st, the table used to
        /// climb up from floor 1. Every down table here is the up table of the floor below.
        /// </summary>
        public void CorrectLadderToGoPerLevel2DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }


        /// <summary>
        /// Down from floor 2, second choice: odd-index top points of lstBaseLadderSet1st.
        /// </summary>
        public void CorrectLadderToGoPerLevel2DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet1st[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 3, first choice: even-index top points of lstBaseLadderSet2nd.
        /// </summary>
        public void CorrectLadderToGoPerLevel3DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 3, second choice: odd-index top points of lstBaseLadderSet2nd.
        /// </summary>
        public void CorrectLadderToGoPerLevel3DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }


        /// <summary>
        /// Down from floor 4, first choice: even-index top points of lstBaseLadderSet3rd.
        /// </summary>
        public void CorrectLadderToGoPerLevel4DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 4, second choice: odd-index top points of lstBaseLadderSet3rd.
        /// </summary>
        public void CorrectLadderToGoPerLevel4DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }




        /// <summary>
        /// Down from floor 5, first choice: even-index top points of lstBaseLadderSet4th.
        /// </summary>
        public void CorrectLadderToGoPerLevel5DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 5, second choice: odd-index top points of lstBaseLadderSet4th.
        /// </summary>
        public void CorrectLadderToGoPerLevel5DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 6, first choice: even-index top points of lstBaseLadderSet5th.
        /// </summary>
        public void CorrectLadderToGoPerLevel6DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 6, second choice: odd-index top points of lstBaseLadderSet5th.
        /// </summary>
        public void CorrectLadderToGoPerLevel6DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 7, first choice: even-index top points of lstBaseLadderSet6th.
        /// </summary>
        public void CorrectLadderToGoPerLevel7DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 7, second choice: odd-index top points of lstBaseLadderSet6th.
        /// </summary>
        public void CorrectLadderToGoPerLevel7DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 8, first choice: even-index top points of lstBaseLadderSet7th.
        /// </summary>
        public void CorrectLadderToGoPerLevel8DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 8, second choice: odd-index top points of lstBaseLadderSet7th.
        /// </summary>
        public void CorrectLadderToGoPerLevel8DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 9, first choice: even-index top points of lstBaseLadderSet8th.
        /// </summary>
        public void CorrectLadderToGoPerLevel9DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 9, second choice: odd-index top points of lstBaseLadderSet8th.
        /// </summary>
        public void CorrectLadderToGoPerLevel9DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 10, first choice: even-index top points of lstBaseLadderSet9th; building
        /// 1 targets index 0.
        /// </summary>
        public void CorrectLadderToGoPerLevel10DownChoice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[0].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[2].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[4].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[6].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Down from floor 10, second choice: odd-index top points of lstBaseLadderSet9th; building
        /// 4 targets index 7.
        /// </summary>
        public void CorrectLadderToGoPerLevel10DownChoice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[1].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[3].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[5].ladderEnd;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[7].ladderEnd;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 2 up, first choice: even-index bottom points of lstBaseLadderSet2nd for the final
        /// building.
        /// </summary>
        public void CorrectLadderToGoPerLevel2Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 2 up, second choice: odd-index bottom points of lstBaseLadderSet2nd.
        /// </summary>
        public void CorrectLadderToGoPerLevel2Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet2nd[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 3 up, first choice: even-index bottom points of lstBaseLadderSet3rd.
        /// </summary>
        public void CorrectLadderToGoPerLevel3Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 3 up, second choice: odd-index bottom points of lstBaseLadderSet3rd.
        /// </summary>
        public void CorrectLadderToGoPerLevel3Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet3rd[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 4 up, first choice: even-index bottom points of lstBaseLadderSet4th.
        /// </summary>
        public void CorrectLadderToGoPerLevel4Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 4 up, second choice: odd-index bottom points of lstBaseLadderSet4th.
        /// </summary>
        public void CorrectLadderToGoPerLevel4Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet4th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 5 up, first choice: even-index bottom points of lstBaseLadderSet5th.
        /// </summary>
        public void CorrectLadderToGoPerLevel5Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 5 up, second choice: odd-index bottom points of lstBaseLadderSet5th.
        /// </summary>
        public void CorrectLadderToGoPerLevel5Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet5th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 6 up, first choice: even-index bottom points of lstBaseLadderSet6th.
        /// </summary>
        public void CorrectLadderToGoPerLevel6Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 6 up, second choice: odd-index bottom points of lstBaseLadderSet6th.
        /// </summary>
        public void CorrectLadderToGoPerLevel6Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet6th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 7 up, first choice: even-index bottom points of lstBaseLadderSet7th.
        /// </summary>
        public void CorrectLadderToGoPerLevel7Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 7 up, second choice: odd-index bottom points of lstBaseLadderSet7th.
        /// </summary>
        public void CorrectLadderToGoPerLevel7Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet7th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 8 up, first choice: even-index bottom points of lstBaseLadderSet8th.
        /// </summary>
        public void CorrectLadderToGoPerLevel8Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 8 up, second choice: odd-index bottom points of lstBaseLadderSet8th.
        /// </summary>
        public void CorrectLadderToGoPerLevel8Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet8th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 9 up, first choice: even-index bottom points of lstBaseLadderSet9th, the highest
        /// up table.
        /// </summary>
        public void CorrectLadderToGoPerLevel9Choice1(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[0].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[2].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[4].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[6].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Floor 9 up, second choice: odd-index bottom points of lstBaseLadderSet9th; building 2
        /// targets index 3.
        /// </summary>
        public void CorrectLadderToGoPerLevel9Choice2(int buildingLocalNumber)
        {
            switch (buildingLocalNumber)
            {
                case 1:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[1].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 2:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[3].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 3:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[5].ladderStart;
                    IsGoingForLadder = true;
                    break;
                case 4:
                    targetPosition = SceneEnv.lstBaseLadderSet9th[7].ladderStart;
                    IsGoingForLadder = true;
                    break;
            }
        }

        /// <summary>
        /// Grabs a ladder when the body is within 4 units of one. On floor f it checks the tops of
        /// the ladders leading down from f and the bottoms of those leading up, snaps the body onto
        /// the matching point and fills in the climb fields: direction, limit, destination floor
        /// and building. It does not change state; the OnLadder branch climbs once state is
        /// OnLadder. The loops do not stop at a match, so a later ladder in range overrides an
        /// earlier one, and the up search measures from the position the down search may already
        /// have snapped to.
        /// </summary>
        public void VerifyClosenessOfAlienToLadder()
        {

            switch (currentFloorNumber)
            {
                case 0:
                    for (int i = 0; i < 8; ++i)
                    {

                        // Floor 0 can only go up: a BaseLadderSet bottom within 4 units starts a
                        // climb to floor 1 that ends at Y 20.
                        if (Vector3.Distance(body.position, SceneEnv.BaseLadderSet[i].ladderStart) <= 4)
                        {
                            startLadderPos = SceneEnv.BaseLadderSet[i].ladderStart;
                            endLadderPos = SceneEnv.BaseLadderSet[i].ladderEnd;
                            // The facing for the climb depends on the ladder's IsItFrontOne flag.
                            // Floors 0 to 2 set it; the branches for higher floors leave the
                            // current rotation as it is.
                            if (SceneEnv.BaseLadderSet[i].IsItFrontOne == false)
                            {
                                body.Rotation = new Vector3(0, -2.7f, 0);
                            }
                            else
                            {
                                body.Rotation = new Vector3(0, 0.4f, 0);
                            }
                            
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 1;
                            upperLimit = 20;
                            // The building is looked up from the ladder index, so each ladder
                            // belongs to one building.
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 1:
                    for (int i = 0; i < 8; ++i)
                    {

                        // Down from floor 1 uses the tops of BaseLadderSet and ends at Y 0 on
                        // floor 0; this branch sets the building number to 0 instead of looking it
                        // up.
                        if (Vector3.Distance(body.position, SceneEnv.BaseLadderSet[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.BaseLadderSet[i].ladderStart;
                            endLadderPos = SceneEnv.BaseLadderSet[i].ladderEnd;
                            // Descending uses the opposite IsItFrontOne test from ascending.
                            if (SceneEnv.BaseLadderSet[i].IsItFrontOne == true)
                            {
                                body.Rotation = new Vector3(0, -2.7f, 0);
                            }
                            else
                            {
                                body.Rotation = new Vector3(0, 0.4f, 0);
                            }
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 0;
                            lowerLimit = 0;
                            currentBuildingNumber = 0;
                        }
                    }

                    // Up from floor 1 uses the bottoms of lstBaseLadderSet1st and stops at Y 40 on
                    // floor 2.
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet1st[i].ladderStart) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet1st[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet1st[i].ladderEnd;
                            if (SceneEnv.lstBaseLadderSet1st[i].IsItFrontOne == false)
                            {
                                body.Rotation = new Vector3(0, -2.7f, 0);
                            }
                            else
                            {
                                body.Rotation = new Vector3(0, 0.4f, 0);
                            }
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 2;
                            upperLimit = 40;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 2:
                    for (int i = 0; i < 8; ++i)
                    {

                        // Down from floor 2 uses the tops of lstBaseLadderSet1st and stops at Y 20
                        // on floor 1. The limits follow 20 units per floor: a climb to floor n
                        // ends at Y 20 × n.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet1st[i].ladderEnd) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet1st[i].ladderStart;
                            endLadderPos = SceneEnv.lstBaseLadderSet1st[i].ladderEnd;
                            if (SceneEnv.lstBaseLadderSet1st[i].IsItFrontOne == true)
                            {
                                body.Rotation = new Vector3(0, -2.7f, 0);
                            }
                            else
                            {
                                body.Rotation = new Vector3(0, 0.4f, 0);
                            }
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 1;
                            lowerLimit = 20;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        // Up from floor 2 uses the bottoms of lstBaseLadderSet2nd and stops at Y
                        // 60 on floor 3.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet2nd[i].ladderStart) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet2nd[i].ladderStart;
                            endLadderPos = SceneEnv.lstBaseLadderSet2nd[i].ladderEnd;
                            if (SceneEnv.lstBaseLadderSet2nd[i].IsItFrontOne == false)
                            {
                                body.Rotation = new Vector3(0, -2.7f, 0);
                            }
                            else
                            {
                                body.Rotation = new Vector3(0, 0.4f, 0);
                            }
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 3;
                            upperLimit = 60;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 3:
                    for (int i = 0; i < 8; ++i)
                    {

                        // Floors 3 and above follow the same pattern without changing the
                        // rotation; down from floor 3 uses the tops of lstBaseLadderSet2nd and
                        // stops at Y 40.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet2nd[i].ladderEnd) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet2nd[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet2nd[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 2;
                            lowerLimit = 40;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        // Up from floor 3 uses the bottoms of lstBaseLadderSet3rd and stops at Y
                        // 80 on floor 4.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet3rd[i].ladderStart) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet3rd[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet3rd[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 4;
                            upperLimit = 80;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 4:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet3rd[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet3rd[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet3rd[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 3;
                            lowerLimit = 60;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet4th[i].ladderStart) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet4th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet4th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 5;
                            upperLimit = 100;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 5:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet4th[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet4th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet4th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 4;
                            lowerLimit = 80;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet5th[i].ladderStart) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet5th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet5th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 6;
                            upperLimit = 120;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 6:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet5th[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet5th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet5th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 5;
                            lowerLimit = 100;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet6th[i].ladderStart) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet6th[i].ladderStart;
                            endLadderPos = SceneEnv.lstBaseLadderSet6th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 7;
                            upperLimit = 140;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 7:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet6th[i].ladderEnd) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet6th[i].ladderStart;
                            endLadderPos = SceneEnv.lstBaseLadderSet6th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 6;
                            lowerLimit = 120;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet7th[i].ladderStart) <= 4)
                        {
                            startLadderPos = SceneEnv.lstBaseLadderSet7th[i].ladderStart;
                            endLadderPos = SceneEnv.lstBaseLadderSet7th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 8;
                            upperLimit = 160;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 8:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet7th[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet7th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet7th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 7;
                            lowerLimit = 140;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet8th[i].ladderStart) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet8th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet8th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 9;
                            upperLimit = 180;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 9:
                    for (int i = 0; i < 8; ++i)
                    {

                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet8th[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet8th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet8th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 8;
                            lowerLimit = 160;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }

                    for (int i = 0; i < 8; ++i)
                    {

                        // Floor 9 up is the last climb: the bottoms of lstBaseLadderSet9th lead to
                        // floor 10 at Y 200.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet9th[i].ladderStart) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet9th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet9th[i].ladderEnd;
                            body.position = startLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = true;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 10;
                            upperLimit = 200;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }

                    }
                    break;
                case 10:
                    for (int i = 0; i < 8; ++i)
                    {

                        // Floor 10 can only descend, through the tops of lstBaseLadderSet9th, to
                        // floor 9 at Y 180.
                        if (Vector3.Distance(body.position, SceneEnv.lstBaseLadderSet9th[i].ladderEnd) <= 4)
                        {
                             startLadderPos = SceneEnv.lstBaseLadderSet9th[i].ladderStart;
                             endLadderPos = SceneEnv.lstBaseLadderSet9th[i].ladderEnd;
                            body.position = endLadderPos;
                            IsClimbingLadder = true;
                            IsMovingUp = false;
                            IsLadderClimbingDone = true;
                            DestinationFloorNumber = 9;
                            lowerLimit = 180;
                            currentBuildingNumber = SceneEnv.GetTheBuildingNumber(i);
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// Tests the pistol's bullets against this body's bounding box and consumes the first
        /// active one that intersects: it is hidden, moved back to the player and deactivated. A
        /// bullet therefore cannot damage twice, and at most one bullet counts per call. Returns
        /// false when none hit, including when the bullet list is empty.
        /// </summary>
        private bool CheckCollwidBullets()
        {
            for (int i = 0; i < SceneEnv.pistolGun.lstBullets.Count; ++i)
            {
                // Inactive bullets are skipped before the box test, so spent bullets resting at
                // the player never register.
                if (SceneEnv.pistolGun.lstBullets[i].IsActive == true && this.body.BoundingBox.Intersects(SceneEnv.pistolGun.lstBullets[i].bulletBody.GetTheCurrentBB()))
                {
                    SceneEnv.pistolGun.lstBullets[i].bulletBody.body.Visibility = ObjectVisibility.None;
                    SceneEnv.pistolGun.lstBullets[i].bulletBody.position = Engine.playerPosition; // bring it back to the player's position
                    SceneEnv.pistolGun.lstBullets[i].IsActive = false;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Runs one frame of behaviour: retargets, applies a pending lift, executes the branch for
        /// the current state, ends a jump that has landed, and finally rebuilds the world matrix so
        /// every position and rotation change made here is rendered.
        /// </summary>
        public void MoveZombies()
        {
            // The target is refreshed every frame, so a moving player or civilian is tracked
            // continuously. With IsGoingAfterCivilian set, civilianTargetNumber must index
            // lstCivilians.
            if (!IsGoingAfterCivilian)
            {
                targetPosition = Engine.playerPosition;
            }
            else
            {
                targetPosition = SceneEnv.lstCivilians[civilianTargetNumber].body.position;
            }
            // A lift requested in Hang or Hide is applied one frame later and arms DoJumpFromUp
            // through jumpIsOn.
            if (moveUpEnemy)
            {
                body.position += SceneEnv.jumpUpOffset;
                moveUpEnemy = false;
                jumpIsOn = true;
            }


            switch (state)
            {

                case ZombieState.Walk:
                    // Each branch checks the clip name first, so PlayAnimation is not called again
                    // while the wanted clip is already running.
                    if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        if(IsFreedUp == true)
                        {
                            // Attack starts within 2.0 units but ends only at 2.5 for the player
                            // or 3.0 for a civilian, so a zombie standing 2.2 units away stays in
                            // Attack instead of switching every frame.
                            if (Vector3.Distance(body.position, targetPosition) < 2.0f) // For Attacking Char
                            {
                                // The attack sound goes through the shared Engine.GameSound, so it
                                // replaces whatever sound name was set last.
                                state = ZombieState.Attack;
                                Engine.GameSound.SoundName = "zombie_attack_1";
                                Engine.GameSound.PlaySound();
                            }
                            else
                            {
                                if (body.animationController.AnimationClip.Name != "Walk") body.PlayAnimation("Walk", TimeSpan.Zero);
                                curPos = body.position;
                                dirVec3 = targetPosition;
                                // Moves exactly speed units toward the target. The direction never
                                // comes from a zero vector here, because this branch only runs at
                                // 2 units or more. At speed 0.1, a target 10 units away is reached
                                // within about 80 frames.
                                nextPos = Vector3.Normalize(dirVec3 - curPos) * speed;

                                body.position += nextPos;
                                // Only the yaw is replaced, taken from Util.AngleTo, so any pitch
                                // or roll on the body is kept.
                                body.Rotation = new Vector3(body.Rotation.X, Util.AngleTo(dirVec3, curPos).Y, body.Rotation.Z);
                            }

                            // Hits are checked only while freed and in Walk or Attack, plus
                            // bullets in Jump, so idle, staggered or retreating zombies take no
                            // damage.
                            CheckTheCollisionWithBatNBullets();

                        }
                        else
                        {
                            // A zombie that is not yet freed stands idle and cannot be hit.
                            if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                        }
                    }
                    break;

                case ZombieState.HurtDown:
                    // Stagger: the first frame draws a random extra wait once. The Kick clip plays
                    // until hurtDownCT reports 1 + randHurtDownCounterValue, then the zombie moves
                    // to HurtUp.
                    if (!hurtDownAnim)
                    {
                        if (body.animationController.AnimationClip.Name != "Kick") body.PlayAnimation("Kick", TimeSpan.Zero);
                        randHurtDownCounterValue = RandomVarClass.GetRandomInt(0, 5);
                        hurtDownAnim = true;
                    }
                    else
                    {
                        if (body.animationController.AnimationClip.Name != "Kick") body.PlayAnimation("Kick", TimeSpan.Zero);
                    }

                    if (hurtDownCT.CheckTimeCounter(1 + randHurtDownCounterValue))
                    {
                        state = ZombieState.HurtUp;
                        // Clearing the flag lets the next stagger draw a fresh extra wait.
                        hurtDownAnim = false;
                    }
                    break;
                case ZombieState.HurtUp:
                    // Recovery pose, held until hurtDownUpCT reports 0.5, after which the zombie
                    // walks again.
                    if (body.animationController.AnimationClip.Name != "KickCont") body.PlayAnimation("KickCont", TimeSpan.Zero);
                    if (hurtDownUpCT.CheckTimeCounter(0.5f))
                    {
                        state = ZombieState.Walk;
                    } 
                    break;


                // Knock-back toward backTrackVec while the Punch clip plays; the branch runs only
                // while the body is visible.
                case ZombieState.BackTrack:
                    if (body.animationController.AnimationClip.Name != "Punch") body.PlayAnimation("Punch", TimeSpan.Zero);
                    
                    if (body.AnimationSceneObject.Visibility != ObjectVisibility.None)
                    {
                        // A normal knock-back moves at speed and returns to Walk within 0.5 units.
                        // Because each step (0.4 or less) is shorter than the 1-unit-wide stopping
                        // zone, the zombie cannot step past it.
                        if (!IsItSuperBackTrack)
                        {
                            nextPos = Vector3.Normalize(backTrackVec - body.position) * speed;
                            body.position += nextPos;
                            body.Rotation = new Vector3(body.Rotation.X, Util.AngleTo(body.position, backTrackVec).Y, body.Rotation.Z);
                            if (Vector3.Distance(body.position, backTrackVec) <= 0.5f)
                            {
                                state = ZombieState.Walk;
                            }
                        }
                        else
                        {
                            // A super knock-back slides at a fixed 0.2 per frame while spinning
                            // 0.2 radians of yaw, carrying the effect object 3 units above. On
                            // arrival the effect and the shield are hidden and the zombie dies
                            // whatever its Health; a target 20 units away takes about 98 frames.
                            nextPos = Vector3.Normalize(backTrackVec - body.position) * 0.2f;
                            body.position += nextPos;
                            body.Rotation += new Vector3(0, 0.2f, 0);

                            if (ZRotObject.body.Visibility != ObjectVisibility.None)
                            {
                                ZRotObject.position = body.position + new Vector3(0, 3, 0);
                                ZRotObject.rotation += new Vector3(0, 0.3f, 0);
                            }

                            if (Vector3.Distance(body.position, backTrackVec) <= 0.5f)
                            {
                                ZRotObject.body.Visibility = ObjectVisibility.None;
                                ZShieldObject.body.Visibility = ObjectVisibility.None;
                                state = ZombieState.Dead;
                            }
                        }
                    }
                    break;

                // Climbs along the ladder's own direction at 0.05 per frame until the body's Y
                // passes upperLimit or lowerLimit. A vertical 20-unit ladder takes 400 frames, and
                // a slanted one takes more because part of each step is horizontal.
                case ZombieState.OnLadder:
                    if (IsClimbingLadder == true)
                    {
                        if (body.animationController.AnimationClip.Name != "Climb") body.PlayAnimation("Climb", TimeSpan.Zero);
                        if (IsMovingUp == true)
                        {
                            if (body.position.Y < upperLimit)
                            {
                                body.position += Vector3.Normalize(endLadderPos - startLadderPos) * 0.05f;
                            }
                            else
                            {
                                IsClimbingLadder = false;
                                IsGoingForLadder = false;
                                // On arrival the floor changes, the ladder flags clear and the
                                // zombie walks. On the level's check floor it retargets; elsewhere
                                // it redraws the ladder choice for the next leg.
                                currentFloorNumber = DestinationFloorNumber;
                                if (currentFloorNumber == SceneEnv.ZombieCheckFloorNumberForLevel[SceneEnv.currentLevel])
                                {
                                    state = ZombieState.Walk;
                                    ChooseRightTargetPositions(); // it goes after the avatar when he gets near the civilians
                                }
                                else
                                {
                                    randomLadderSelection = RandomVarClass.GetRandomInt(0, 2);
                                    state = ZombieState.Walk;
                                }
                                
                                
                            }
                        }
                        else
                        {
                            // The descent mirrors the climb, stepping from the top point toward
                            // the bottom until Y reaches lowerLimit.
                            if (body.position.Y > lowerLimit)
                            {
                                body.position += Vector3.Normalize(startLadderPos - endLadderPos) * 0.05f;
                            }
                            else
                            {
                                IsClimbingLadder = false;
                                IsGoingForLadder = false;
                                currentFloorNumber = DestinationFloorNumber;
                                if (currentFloorNumber == SceneEnv.ZombieCheckFloorNumberForLevel[SceneEnv.currentLevel])
                                {
                                    state = ZombieState.Walk;
                                    ChooseRightTargetPositions(); // it goes after the avatar when he gets near the civilians
                                }
                                else
                                {
                                    
                                    randomLadderSelection = RandomVarClass.GetRandomInt(0, 2);
                                    state = ZombieState.Walk;
                                }
                                
                            }
                        }
                    }
                    break;

                // Deals damage on every frame within range: the player loses 0.05 and a civilian
                // 0.02 per frame while their health is above 0, and both controller motors are set
                // to 0.2. Sixty frames of contact cost the player 3 health.
                case ZombieState.Attack:
                    if (!IsGoingAfterCivilian)
                    {
                        if (Vector3.Distance(this.body.position,Engine.playerPosition) >= 2.5f)
                        {
                            state = ZombieState.Walk;
                            ChooseRightTargetPositions();
                        }
                        else
                        {
                            // Draining stops only once health is 0 or below, so the last
                            // subtraction can take it slightly under 0.
                            if (SceneEnv.PlayerHealth > 0)
                            {
                                SceneEnv.PlayerHealth -= 0.05f; //Less to be minused 
                            }
                            Engine.LeftMotorVal = 0.2f;
                            Engine.RightMotorVal = 0.2f;
                            if (body.animationController.AnimationClip.Name != "KickCont") body.PlayAnimation("KickCont", TimeSpan.Zero);
                        }
                    }
                    else
                    {
                        if (Vector3.Distance(this.body.position, SceneEnv.lstCivilians[civilianTargetNumber].body.position) >= 3.0f)
                        {
                            state = ZombieState.Walk;
                            ChooseRightTargetPositions();
                        }
                        else
                        {
                            if (SceneEnv.lstCivilians[civilianTargetNumber].Health > 0)
                            {
                                SceneEnv.lstCivilians[civilianTargetNumber].Health -= 0.02f; //Less to be minused 
                                
                            }
                            Engine.LeftMotorVal = 0.2f;
                            Engine.RightMotorVal = 0.2f;
                            if (body.animationController.AnimationClip.Name != "KickCont") body.PlayAnimation("KickCont", TimeSpan.Zero);
                        }
                    }
                    
                    // An attacking zombie can still be hit, and the reaction chosen later in
                    // Update can knock it out of Attack.
                    CheckTheCollisionWithBatNBullets();
                    break;

                // Slides the body down 0.01 per frame until it is below AfterHangFinalVector.Y,
                // then switches to Hang; a drop of 1 unit takes about 100 frames.
                case ZombieState.HangBefore:
                    if (body.animationController.AnimationClip.Name != "RevSlideDown") body.PlayAnimation("RevSlideDown", TimeSpan.Zero);
                    if (body.position.Y >= AfterHangFinalVector.Y)
                    {
                        body.position.Y -= 0.01f;
                    }
                    else
                    {
                        state = ZombieState.Hang;
                    }
                    break;

                // After HangTimer2 reports 0.5, a lift is queued and the zombie is released into
                // Walk with a swoosh sound.
                case ZombieState.Hang:
                    if (body.animationController.AnimationClip.Name != "FlipStand") body.PlayAnimation("FlipStand", TimeSpan.Zero);
                    if (HangTimer2.CheckTimeCounter(0.5f))
                    {
                        moveUpEnemy = true;
                        state = ZombieState.Walk;
                        Engine.GameSound.SoundName = "swosh1";
                        Engine.GameSound.PlaySound();
                    }
                    break;
                
                // A hiding zombie idles until ChkTimeForJump reports randomJumpTimeFactor, then
                // requests a lift and enters Jump. The lift comes on the next frame, and
                // DoJumpFromUp starts the arc on the same frame.
                case ZombieState.Hide:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                    if (ChkTimeForJump.CheckTimeCounter(randomJumpTimeFactor)) // on time its getting ready to jump
                    {
                        moveUpEnemy = true;
                        state = ZombieState.Jump;
                    }
                    break;

                case ZombieState.Jump:
                    // The clip and sound start once per jump; the sound is skipped when the shared
                    // player's current name is already that sound.
                    if (!isJumpHappenedOnce)
                    {
                        
                        if (body.animationController.AnimationClip.Name != "KickCont") body.PlayAnimation("KickCont", TimeSpan.Zero);
                        isJumpHappenedOnce = true;
                        if (Engine.GameSound.SoundName != "swosh1")
                        {
                            Engine.GameSound.SoundName = "swosh1";
                            Engine.GameSound.PlaySound();
                        }
                    }
                    // DoJumpFromUp moves the body on every Jump frame; landing is detected after
                    // the switch through jumpDone.
                    DoJumpFromUp();
                    // A bullet during the jump costs 50 Health and kills at 0 or below, without
                    // going through the shield handling in CheckTheCollisionWithBatNBullets.
                    if (CheckCollwidBullets())
                    {
                        Health -= 50;
                        if (Health <= 0) state = ZombieState.Dead;
                        
                        SceneEnv.BloodSplatterCount += 20;
                        ExplodeParticlesForGunShoot();
                    }
                    break;

                case ZombieState.LyingDead:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                    if (ChktimeLD.CheckTimeCounter(1.0f))
                    {
                        state = ZombieState.None;
                    } 
                    break;
                
                // Dying: the scream plays once. After Chktime reports 0.5, the kill is counted,
                // the body is tipped over with a fixed rotation and the state moves to LyingDead.
                case ZombieState.Dead:
                    if (body.animationController.AnimationClip.Name != "Die2") body.PlayAnimation("Die2", TimeSpan.Zero);
                    if (!deathSoundDone)
                    {
                        randAlienSound = RandomVarClass.GetRandomInt(0, 2);
                        Engine.GameSound.SoundName = "Scream";
                        Engine.GameSound.PlaySound();
                        deathSoundDone = true;
                    }

                    if (Chktime.CheckTimeCounter(0.5f))
                    {
                        // The counter rises once per death, because the state leaves Dead in the
                        // same step.
                        SceneEnv.NoofZombiesShot ++;
                        
                        state = ZombieState.LyingDead;
                        body.Rotation = new Vector3(1.57f, 3.14f, 0);
                        createRandomPoint = false;
                    }
                    break;
                // Final state: the body is hidden, so Update skips this zombie until it is
                // regenerated.
                case ZombieState.None:
                    if (body.animationController.AnimationClip.Name != "Idle") body.PlayAnimation("Idle", TimeSpan.Zero);
                    this.body.Rotation = Vector3.Zero;
                    this.body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                    break;
            }

            // Checked after the switch, so a jump that landed this frame ends at once: the flags
            // are cleared, and the zombie is freed and walks.
            if (state == ZombieState.Jump)
            {
                if (jumpDone)
                {
                    
                    isJumpHappenedOnce = false;
                    IsFreedUp = true;
                    state = ZombieState.Walk;
                    jumpDone = false;
                    jumpTowardsGnd = false;
                }
            }

            UpDateWorld();
        }

        /// <summary>
        /// Applies bat or bullet damage. A bat swing counts only within reach, only once until
        /// IsZombieGotHit is cleared, and only while the shared SceneEnv.NoOfBatHits is below a cap
        /// set by the shield, the power shot and the remaining bat power. Without a swing, bullets
        /// are tested instead.
        /// </summary>
        public void CheckTheCollisionWithBatNBullets()
        {
            // Unshielded caps: a normal swing counts while fewer than 7 hits are recorded (5 with
            // no bat power left) and deals 35; a power shot counts below 9 (7 without power) and
            // deals 50. Reach is 2.5 in every case.
            if (IsItHasShield == false)
            {
                
                if (SceneEnv.IsBatSwung == true)
                {
                    // Example: an unshielded zombie at 100, hit by a normal swing with bat power
                    // left and 3 hits already counted, drops to 65 and the shared count becomes 4.
                    if (SceneEnv.IsItAPowerShot == false)
                    {
                        if (SceneEnv.OverAllBatPower > 0)
                        {
                            if (SceneEnv.NoOfBatHits < 7)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 2.5f)
                                    {
                                        // Only damage and flags are recorded here; the visible
                                        // reaction, sound and particles come from
                                        // CheckHealthAndSetTheState.
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 35;
                                        // NoOfBatHits is shared, so hits on other zombies use up
                                        // the same cap.
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (SceneEnv.NoOfBatHits < 5)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 2.5f)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 35;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (SceneEnv.OverAllBatPower > 0)
                        {
                            if (SceneEnv.NoOfBatHits < 9)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 2.5f)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 50;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (SceneEnv.NoOfBatHits < 7)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 2.5f)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 50;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Bullets are checked only when no bat swing is active. Each hit costs 50, so
                    // an unshielded zombie at 100 dies on the second bullet.
                    if (CheckCollwidBullets())
                    {
                        Health -= 50;
                        if (Health <= 0) state = ZombieState.Dead;

                        SceneEnv.BloodSplatterCount += 20;
                        ExplodeParticlesForGunShoot();
                    }
                }
            }
            else
            {
                if (SceneEnv.IsBatSwung == true)
                {
                    SceneEnv.IsItAPowerShot = false;
                    if (SceneEnv.IsItAPowerShot == false)
                    {
                        if (SceneEnv.OverAllBatPower > 0)
                        {
                            if (SceneEnv.NoOfBatHits < 5)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 2.5f)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 35;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no bat power left, a shielded zombie can be hit only while
                            // fewer than 3 hits are recorded, but the reach grows to 4 units.
                            if (SceneEnv.NoOfBatHits < 3)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 4)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 35;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (SceneEnv.OverAllBatPower > 0)
                        {
                            if (SceneEnv.NoOfBatHits < 7)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 4)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 50;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (SceneEnv.NoOfBatHits < 5)
                            {
                                if (IsZombieGotHit == false)
                                {
                                    if (Vector3.Distance(this.body.position, Engine.playerPosition) <= 4)
                                    {
                                        IsLocTriggerForParticles = true;
                                        SceneEnv.explodeParticlesPos = this.body.position;
                                        SceneEnv.explosionCausedZombNum = this.zombieIndexNum;
                                        Health -= 50;
                                        SceneEnv.NoOfBatHits += 1;
                                        IsZombieGotHit = true;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Bullets cost a shielded zombie 50 as well; the shield step in Update then
                    // turns a drop to 50 into a lost shield and full Health.
                    if (CheckCollwidBullets())
                    {
                        Health -= 50;
                        if (Health <= 0) state = ZombieState.Dead;
                        
                        SceneEnv.BloodSplatterCount += 20;
                        ExplodeParticlesForGunShoot();
                    }
                }
            }
        }

        /// <summary>
        /// Configures the shared debris emitter for a bullet hit: 10 particles with the danger
        /// texture, 3 units above the body, using the current camera position. It only assigns
        /// properties on the shared system.
        /// </summary>
        public void ExplodeParticlesForGunShoot()
        {
            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 10;
            SceneEnv.DebrisParticleSystem.SetTexture("Textures/General/danger_128");
            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0,3,0);
            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
        }

        /// <summary>
        /// Turns a recorded bat hit into a reaction once all three flags are set: death at 0 Health
        /// or below, otherwise a knock-back or stagger picked by the shield and
        /// SceneEnv.PowerValue. Every outcome makes the shared debris system a red burst 3 units
        /// above the body and adds to SceneEnv.BloodSplatterCount, and the flags are cleared at the
        /// end so the next bat hit can count.
        /// </summary>
        public void CheckHealthAndSetTheState()
        {
            if (IsZombieGotHit == true)
            {
                if (IsLocTriggerForParticles == true)
                {
                    if (IsLocCanStartParticles == true)
                    {
                        // A kill skips the shield test entirely and sends the zombie straight to
                        // Dead with a 20-particle burst.
                        if (Health <= 0)
                        {
                            SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 20;
                            SceneEnv.BloodSplatterCount += 20;
                            SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                            state = ZombieState.Dead;
                            Engine.GameSound.SoundName = "zombie_death_2";
                            Engine.GameSound.PlaySound();
                        }
                        else
                        {
                            // Without a shield, swing power picks the reaction: below 35, a
                            // knock-back of 10 to 12 units; 70 or more, a super shot; in between,
                            // a random choice between a stagger and a 12 to 15 unit knock-back.
                            if (IsItHasShield == false)
                            {
                                if (SceneEnv.PowerValue < 35)
                                {
                                    SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                                    SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 20;
                                    SceneEnv.BloodSplatterCount += 20;
                                    SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                                    SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                                    SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                                    // Y is replaced with the body's height because GetPosInACircle
                                    // puts its point 1 unit above the centre, and the knock-back
                                    // should stay level.
                                    backTrackVec = GetPosInACircle(this.body.position, 10, 12, RandomVarClass.GetRandomFloat() * 3.14f);
                                    backTrackVec = new Vector3(backTrackVec.X, this.body.position.Y, backTrackVec.Z);
                                    state = ZombieState.BackTrack;

                                    Engine.GameSound.SoundName = "zombie_got_hit_1";
                                    Engine.GameSound.PlaySound();
                                }
                                else
                                {
                                    // Example: PowerValue 80 shows "Super Shot", bursts 50
                                    // particles and sends the zombie spinning 20 to 25 units away,
                                    // after which the super BackTrack branch kills it.
                                    if (SceneEnv.PowerValue >= 70)
                                    {
                                        SceneEnv.scoreString = "Super Shot";
                                        SceneEnv.showScore = true;
                                        Engine.GameSound.SoundName = "pop_1";
                                        Engine.GameSound.PlaySound();
                                        SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                                        SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 50;
                                        SceneEnv.BloodSplatterCount += 50;
                                        SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                                        SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                                        SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                                        backTrackVec = GetPosInACircle(this.body.position, 20, 25, RandomVarClass.GetRandomFloat() * 3.14f);
                                        backTrackVec = new Vector3(backTrackVec.X, this.body.position.Y, backTrackVec.Z);
                                        IsItSuperBackTrack = true;
                                        // The effect object starts at the body and is then kept 3
                                        // units above it by the BackTrack branch.
                                        ZRotObject.position = this.body.position;
                                        ZRotObject.body.Visibility = ObjectVisibility.Rendered;
                                        state = ZombieState.BackTrack;

                                        Engine.GameSound.SoundName = "electric_effect_1";
                                        Engine.GameSound.PlaySound();
                                    }
                                    else
                                    {
                                        // A draw of 0 staggers: the zombie turns by a random yaw,
                                        // shifts 1 unit along X and enters HurtDown. Any other
                                        // draw gives the medium knock-back.
                                        randomDecisionForHit = RandomVarClass.GetRandomInt(0, 2);
                                        if (randomDecisionForHit == 0)
                                        {
                                            SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                                            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 40;
                                            SceneEnv.BloodSplatterCount += 40;
                                            SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                                            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                                            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                                            body.Rotation += new Vector3(0, (3.14f * RandomVarClass.GetRandomFloat()), 0);
                                            body.position += new Vector3(1, 0, 0);
                                            state = ZombieState.HurtDown;

                                            Engine.GameSound.SoundName = "zombie_pain_1";
                                            Engine.GameSound.PlaySound();
                                        }
                                        else
                                        {
                                            SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                                            SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 25;
                                            SceneEnv.BloodSplatterCount += 25;
                                            SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                                            SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                                            SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                                            backTrackVec = GetPosInACircle(this.body.position, 12, 15, RandomVarClass.GetRandomFloat() * 3.14f);
                                            backTrackVec = new Vector3(backTrackVec.X, this.body.position.Y, backTrackVec.Z);
                                            state = ZombieState.BackTrack;

                                            Engine.GameSound.SoundName = "zombie_hit_1";
                                            Engine.GameSound.PlaySound();
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A shielded zombie that survives is only pushed 3 to 7 units,
                                // whatever the swing power.
                                SceneEnv.DebrisParticleSystem.ChangeExplosionColor(Color.Red);
                                SceneEnv.DebrisParticleSystem.Emitter.BurstParticles = 20;
                                SceneEnv.BloodSplatterCount += 20;
                                SceneEnv.DebrisParticleSystem.ExplosionIntensity = 0;
                                SceneEnv.DebrisParticleSystem.Emitter.PositionData.Position = this.body.position + new Vector3(0, 3, 0);
                                SceneEnv.DebrisParticleSystem.CameraPosition = Camera.viewPosition;
                                backTrackVec = GetPosInACircle(this.body.position, 3, 7, RandomVarClass.GetRandomFloat() * 3.14f);
                                backTrackVec = new Vector3(backTrackVec.X, this.body.position.Y, backTrackVec.Z);
                                state = ZombieState.BackTrack;

                                Engine.GameSound.SoundName = "zombie_got_hit_2";
                                Engine.GameSound.PlaySound();
                            }
                        }
                        // The flags are cleared after every outcome, so the next bat hit can
                        // count. While IsLocCanStartParticles stays false the hit keeps waiting,
                        // and further bat hits on this zombie are ignored.
                        IsLocTriggerForParticles = false;
                        IsLocCanStartParticles = false;
                        IsZombieGotHit = false;
                    }
                }
            }
        }

        /// <summary>
        /// Decides whether to chase the player or the civilian. The player is chosen only when the
        /// zombie shares the avatar's building and floor, either already chases the player or has a
        /// randWhomToAttackDecided of 1, and the avatar is not jumping, on a ladder or pole, or
        /// falling; any other case means the civilian.
        /// </summary>
        public void FindWhetherAvatarIsOnSameFloor()
        {
            if (currentBuildingNumber == SceneEnv.BuildingNumber)
            {
                if (currentFloorNumber == SceneEnv.PlayerFloorNo)
                {
                    if (IsGoingAfterCivilian == true)
                    {
                        if (randWhomToAttackDecided == 1)
                        {
                            IsGoingAfterCivilian = false;
                        }
                    }
                    // Tested after the switch above, so a zombie that has just turned to the
                    // player goes back to the civilian at once if the avatar is mid-jump, falling
                    // or on a ladder or pole.
                    if (IsGoingAfterCivilian == false)
                    {
                         //When Avatar is jumping/on pole/ladder/ this flag is needed
                        if (SceneEnv.IsAvatarJumping || SceneEnv.IsAvatarOnLadder || SceneEnv.IsAvatarFallingFromTop || SceneEnv.IsAvatarOnPole)  
                        {
                            IsGoingAfterCivilian = true;
                        }
                    }
                    
                }
                else
                {
                    IsGoingAfterCivilian = true;
                }
            }
            else
            {
                IsGoingAfterCivilian = true;
            }
        }


        /// <summary>
        /// Makes the same decision as FindWhetherAvatarIsOnSameFloor with an identical body, so
        /// both must be changed together.
        /// </summary>
        public void FindWhetherAvatarIsOnSameFloorForAttack()
        {
            if (currentBuildingNumber == SceneEnv.BuildingNumber)
            {
                if (currentFloorNumber == SceneEnv.PlayerFloorNo)
                {
                    if (IsGoingAfterCivilian == true)
                    {
                        if (randWhomToAttackDecided == 1)
                        {
                            IsGoingAfterCivilian = false;
                        }
                    }
                    if (IsGoingAfterCivilian == false)
                    {
                        //When Avatar is jumping/on pole/ladder/ this flag is needed
                        if (SceneEnv.IsAvatarJumping || SceneEnv.IsAvatarOnLadder || SceneEnv.IsAvatarFallingFromTop || SceneEnv.IsAvatarOnPole)
                        {
                            IsGoingAfterCivilian = true;
                        }
                    }

                }
                else
                {
                    IsGoingAfterCivilian = true;
                }
            }
            else
            {
                IsGoingAfterCivilian = true;
            }
        }

        /// <summary>
        /// Respawns this instance once the level's script scene is done, while the shared count of
        /// generated zombies is below the target. It resets the combat and jump fields, places the
        /// zombie, draws its speed and jump values, and enters HangBefore or Walk; once the quota
        /// is used up, the zombie is hidden instead, which stops its updates.
        /// </summary>
        public void ReGenerateThisZombie()
        {
            if (SceneEnv.LevelScriptSceneDone)
            {
                if (SceneEnv.totalZombiesGenerated < SceneEnv.totalZombiesToBeShot)
                {
                    // The shared counter rises before the respawn, so each call that passes the
                    // check uses up one slot of the quota.
                    SceneEnv.totalZombiesGenerated++;
                    
                    ResetAllZombieParameters();
                    ToDecideToHangOrNot = RandomVarClass.GetRandomInt(0, 2);
                    ToDecideToHangOrNot = 1;
                    // Placement runs after the reset and after the spawn-style draw, because
                    // DetermineZombiePositionsPerLevels branches on ToDecideToHangOrNot.
                    ChooseZombiePositionsPerLevel();
                    // A random float of 0.25 gives 0.1 + 0.005 = 0.105 units per frame.
                    speed = 0.1f + RandomVarClass.GetRandomFloat() / 50f;

                    randomJumpTime = RandomVarClass.GetRandomInt(0, 5);
                    randJumpDestinationPlace = RandomVarClass.GetRandomInt(0, 6);

                    // Grows by 2 per level; on level 3 it is 46.
                    fireBallDistance = 40 + 2 * SceneEnv.currentLevel;
                    deathSoundDone = false;
                    body.AnimationSceneObject.Visibility = (ObjectVisibility)7;
                    if (ToDecideToHangOrNot != 0)
                    {
                        state = ZombieState.HangBefore;
                    }
                    else
                    {
                        state = ZombieState.Walk;
                    }
                }
                else
                {
                    body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                }
            }
        }

        /// <summary>
        /// Restores a fresh life's health, shield, target choice and jump flags and hides the spin
        /// effect. State, position, timers and deathSoundDone are left to the caller.
        /// </summary>
        public void ResetAllZombieParameters()
        {
            IsItHasShield = true;
            IsGoingAfterCivilian = false;
            NumGotHit = 0;
            Health = 100;
            isJumpHappenedOnce = false;
            jumpIsOn = false;
            moveUpEnemy = false;
            this.jumpDone = false;
            this.jumpStartNow = false;
            jumpTowardsGnd = false;
            IsItSuperBackTrack = false;
            ZRotObject.body.Visibility = ObjectVisibility.None;
        }

        /// <summary>
        /// Moves the body along a two-part jump at 0.35 per frame: straight up until it is 2 units
        /// above the start, then from the recorded midpoint toward AfterHangFinalVector until its Y
        /// is at or below the landing Y, where it is snapped onto the landing point and jumpDone is
        /// raised. Starting at Y 10, the rise takes 6 frames and reaches 12.1 before the descent
        /// direction is set.
        /// </summary>
        public void DoJumpFromUp()
        {
            // Runs once per jump; it is armed by the lift in MoveZombies.
            if (jumpIsOn)
            {
                jumpStartNow = true;
                jumpIsOn = false;
                jumpStartPosition = this.body.position;
                jumpMidPoint = this.body.position + new Vector3(0, 2, 0);
                jumpDirection = Vector3.Normalize(jumpMidPoint - jumpStartPosition);
            }

            // The turn to the descent happens once, and jumpTowardsGnd stays set until the jump
            // ends.
            if (jumpTowardsGnd == false)
            {
                if (this.body.position.Y >= jumpStartPosition.Y + 2)
                {
                    jumpDirection = Vector3.Normalize(AfterHangFinalVector - jumpMidPoint);
                    jumpTowardsGnd = true;
                }
            }
            // The landing test compares against the landing height, and the snap removes any
            // overshoot from the last 0.35 step.
            if (jumpStartNow)
            {
                this.body.position += jumpDirection * 0.35f;
                if (this.body.position.Y <= AfterHangFinalVector.Y)
                {
                    jumpStartNow = false;
                    jumpDone = true;
                    this.body.position = AfterHangFinalVector;
                }
            }
        }

        /// <summary>
        /// Only the Adventure theme places zombies here; it uses the level's check building and
        /// floor and civilian 0.
        /// </summary>
        public void ChooseZombiePositionsPerLevel()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                DetermineZombiePositionsPerLevels(SceneEnv.ZombieCheckBuildingNumberForLevel[SceneEnv.currentLevel], SceneEnv.ZombieCheckFloorNumberForLevel[SceneEnv.currentLevel], 0);
            }
            else
                if (SceneEnv.gameTheme == GameTheme.Wipeout)
                {
                }
        }

        /// <summary>
        /// Sets the start and current building and floor, the civilian index and the target choice,
        /// then places the body. The ground spawn picks a random spot within ±100 on X and Z and
        /// waits unfreed while chasing the civilian; the other branch starts at (0, 10, 0), already
        /// freed and chasing the player, and draws randWhomToAttackDecided.
        /// </summary>
        public void DetermineZombiePositionsPerLevels(int BuildingsNumber, int FloorsNumber, int CTargetNumber) 
        {
            if (ToDecideToHangOrNot == 0)
            {
                randEnemyStartPosition = RandomVarClass.GetRandomInt(0, 2);
                randEnemyStartPosition = 0;
                if (randEnemyStartPosition == 0)
                {
                    startBuildingNumber = BuildingsNumber; 
                    startFloorNumber = FloorsNumber;

                    currentBuildingNumber = BuildingsNumber;
                    currentFloorNumber = FloorsNumber;
                    civilianTargetNumber = CTargetNumber;
                    IfMovingFloorsNBuildings = false;
                    IsGoingAfterCivilian = true;
                    startAreaPair = SceneEnv.GetAnAreaPerBuildingFloor(startBuildingNumber, startFloorNumber);
                    body.position = RandomVarClass.GetRandomVector3(new Vector3(-100, 0, -100),
                          new Vector3(100, 0, 100));
                    IsFreedUp = false;
                }
                else
                {
                }
            }
            else
            {
                randWhomToAttackDecided = RandomVarClass.GetRandomInt(0, 2);
                startBuildingNumber = BuildingsNumber;
                startFloorNumber =  FloorsNumber;

                currentBuildingNumber = BuildingsNumber;
                currentFloorNumber = FloorsNumber;
                civilianTargetNumber = CTargetNumber;
                IfMovingFloorsNBuildings = false;
                IsGoingAfterCivilian = false;
                startAreaPair = SceneEnv.GetAnAreaPerBuildingFloor(startBuildingNumber, startFloorNumber);
                body.position = new Vector3(0, 10, 0);
                if (body.position.Y >= 20)
                {
                    AfterHangFinalVector = body.position - new Vector3(0, 7, 0);
                }
                IsFreedUp = true;
            }
        }

        /// <summary>
        /// Places the body 50 to 200 units from the player at a random angle; both themes do the
        /// same thing.
        /// </summary>
        public void SelectRandomBaseForEnemies()
        {
            if (SceneEnv.gameTheme == GameTheme.Adventure)
            {
                body.position = SceneEnv.GetPosInACircle(Engine.playerPosition, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
            }
            else
                if (SceneEnv.gameTheme == GameTheme.Wipeout)
                {
                    body.position = SceneEnv.GetPosInACircle(Engine.playerPosition, 50, 200, RandomVarClass.GetRandomFloat() * 3.14f);
                }
        }

        /// <summary>
        /// Offsets the centre by radii drawn separately for X and Z, so the point lies on a true
        /// circle only when both draws match, and raises it 1 unit. With centre (0, 0, 0), angle 0
        /// and an X draw of 11, the result is (11, 1, 0).
        /// </summary>
        public Vector3 GetPosInACircle(Vector3 center, int minRadius, int maxRadius, float angle)
        {
            return center + new Vector3((float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Cos(angle)), 1, (float)(RandomVarClass.GetRandomInt(minRadius, maxRadius) * Math.Sin(angle)));
        }

        /// <summary>
        /// Builds the render matrix in XNA's row-vector order: yaw, then pitch, then roll, then
        /// scale, then translation, so the body turns about its own origin before being moved to
        /// its position. MoveZombies calls it last, so every change made in a frame shows up.
        /// </summary>
        public void UpDateWorld()
        {
            body.AnimationSceneObject.World = Matrix.CreateRotationY(body.Rotation.Y) * Matrix.CreateRotationX(body.Rotation.X) * Matrix.CreateRotationZ(body.Rotation.Z) *
                                  Matrix.CreateScale(body.scale) * Matrix.CreateTranslation(body.position);
        }
        #endregion // Update and Draw
    }
}
