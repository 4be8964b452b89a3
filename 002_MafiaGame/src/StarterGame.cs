/*
 * Sets up the game object: the constructor builds the graphics device manager, applies the
 * back-buffer settings, creates the SunBurn scene interface with its light rig and frame buffers,
 * and registers the splash-screen and gamer-services components. Initialize creates one gamepad
 * device per player index before XNA's base.Initialize runs LoadContent. LoadContent first loads
 * the shared content repository, then calls the loaders in a fixed sequence, subscribes to sign-in
 * and sign-out events, submits the main scene and loads its environment. The loaders fill both
 * this class's fields and static members of SceneEnv.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Rendering;
using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;

using QualeNix;

namespace Zombominous
{
    public partial class StarterGame : Game
    {
        #region Enumerations
        /// <summary>
        /// represents the state of the flow of the game
        /// </summary>
        public enum GamePlayState
        {
            Menu,
            HowToPlay,
            HallOfFame,
            Options,
            Settings,
            ChooseCharacter,
            Credits,
            PauseGame,
            Quit,
            ScriptScene,
            ControlScreen,
            LoadingScreen,
            MainGame,
            LevelEnding,
            LevelEnd,
            ShoppingScreen,
            OptionScreenComingFromMainGame
        }
        /// <summary>
        /// Pause-menu outcomes, kept as their own enum rather than as values of GamePlayState.
        /// </summary>
        public enum GamePauseGame
        {
            Resume,
            Restart,
            ExitToMenu
        }
        #endregion

        #region Fields

        private const float moveScale = 100.0f;

        SunBurnCoreSystem sunBurnCoreSystem;
        /// <summary>
        /// Created in the constructor with DetailPreference.High and DetailPreference.Medium, then
        /// handed to the scene interface's resource manager through AssignOwnership.
        /// </summary>
        FrameBuffers frameBuffers;

        SplashScreenGameComponent splashScreenGameComponent;

        SceneState sceneState;
        /// <summary>
        /// Built in the constructor with deferred rendering and no collision system; the light rig
        /// and the main scene are both submitted to it.
        /// </summary>
        SceneInterface sceneInterface;
        ContentRepository contentRepository;
        SceneEnvironment environment;


        AvatarRenderer avatarRenderer;
        Avatar avatarObject;
        AvatarDescription avatarDescription;
        Microsoft.Xna.Framework.GamerServices.IAvatarAnimation[] animations;
        IList<Matrix> currentBoneTransforms;

        List<Matrix> bonesWorldSpace;

        Matrix avatarWorld;

        GraphicsDeviceManager graphics;
        GraphicsDevice graphicsDevice;
        PlayerIndex gamePlayerIndex;

        // the game state this game is currently in.
        GamePlayState gameState = GamePlayState.Menu;
        /// <summary>
        /// The sub-state within the main game starts at LevelStart.
        /// </summary>
        GameMainGameSubState gameSubState = GameMainGameSubState.LevelStart;
        GameTheme gameTheme = GameTheme.Normal;
        
        SkyBox skybox;

        FrameRateCounter fps;
        String fpsValue;

        SceneObject propPistol;
        Model gunPistolModel;
        Model baseBallBatModel;
        Model gunPistolModelNoZoom;
        Model aimSpecialFPS;

        AnimationType currentType = AnimationType.GunIdle;

        Vector3 prevPropPosition;
        Vector3 currentPropPosition;

        /// <summary>
        /// Starts false.
        /// </summary>
        bool IsAvatarLoaded = false;

        //offset rotation
        Vector3 gunRotation = new Vector3(1.57f, 1.57f, 0);
        Vector3 gunRotationNoZoom = new Vector3(0, 0, 0);
        Vector3 aimRotationNoZoom = new Vector3(0, 3.36f, 0);
        Vector3 aimFPSPosition = new Vector3(0, 0, 0.1f);
        Vector3 gunPostion = Vector3.Zero;


        // for loading method
        string threadMessage = "Loading...";
        Vector2 loadingTextVec = new Vector2(450, 332);
        Vector2 loadingVec = new Vector2(700, 300);

        //fonts
        SpriteFont menuFont;
        SpriteFont loadingFont;
        SpriteFont levelEndingFont;
        SpriteFont levelEndFont;
        SpriteFont howToPlayFont;
        SpriteFont smallFont1;

        // textures

        Texture2D gameBackground;
        Texture2D hallOfFameTex;
        Texture2D howToPlayTex;
        Texture2D gameStartScreen;
        Texture2D settingsScreen;
        Texture2D optionsScreen;
        Texture2D mainMenuScreen;
        Texture2D creditsScreen;
        Texture2D loadingTex;

        Rectangle screenRectangle;
        float rotationAngle = 0.0f;


        private SpriteBatch globalSpriteBatch;
        bool IsSpriteBatchLoaded = false;

        int ActiveScreenNumber = 0;
        int SelectedItemOnScreen = 0;


        /// <summary>
        /// Created with the field rather than in LoadContent, so it exists before the first update.
        /// </summary>
        InputState input = new InputState();
        bool IsExitRequested = false;

        float turnSpeed = 0.02f;

        // for menu input 
        CheckTime levelStartCT = new CheckTime();


        // for using gamepad 
        private MenuSystem MainMenuSystem;
        /// <summary>
        /// Both flags start false.
        /// </summary>
        bool IsGameAssetsLoadingDone = false;
        bool IsLevelAssetsLoadingDone = false;



        Vector2 SubMenuItemVecOffset = new Vector2(280.0f, 0.0f);
        Vector2 SubMenuItemVecOffset1 = new Vector2(580.0f, 220.0f);
        Vector2 SubMenuItemVecOffset2 = new Vector2(580.0f, 320.0f);
        /// <summary>
        /// The constructor arguments are days, hours, minutes, seconds and milliseconds, so this
        /// span is 0 + 0 + 0 + 0 seconds plus 150 ms, i.e. 0.15 s.
        /// </summary>
        TimeSpan tSpan = new TimeSpan(0,0,0,0,150);
        int offsetPosLeft = 0;
        int offsetPosRight = 0;

        /// <summary>
        /// Nullable player index with a public getter and an internal setter, stored in
        /// controllingPlayer; it reads null until something assigns it.
        /// </summary>
        public PlayerIndex? ControllingPlayer
        {
            get
            { return controllingPlayer; }
            internal set
            { controllingPlayer = value; }
        }
        /// <summary>
        /// Backing field for ControllingPlayer; as a nullable value type it defaults to null.
        /// </summary>
        PlayerIndex? controllingPlayer;
        PlayerIndex playerIndex;
        MenuScreene PauseScreen;
        Texture2D controlScreen;


        //HTP Drawing Vectors
        Vector2 HTPVec1 = new Vector2(280, 160);
        Vector2 HTPVec2 = new Vector2(280, 405);
        Vector2 HTPbaseVec = new Vector2(200, 195);
        Vector2 HTPoffset = new Vector2(0, 35);

        Vector2 leftArrowVec = new Vector2(100, 300);
        Vector2 rightArrowVec = new Vector2(1100, 300);


        // for gamepad's 
        float rotationSpeed;
        GamePadState gamePadState;
        /// <summary>
        /// All four devices are created in Initialize, one for each PlayerIndex value from One to
        /// Four.
        /// </summary>
        GamepadDevice gamePadDevice1;
        GamepadDevice gamePadDevice2;
        GamepadDevice gamePadDevice3;
        GamepadDevice gamePadDevice4;
        // for main HUD (for level 1)
        Vector2 bloodCountVec = new Vector2(670, 100);
        Vector2 playerHealthVec1 = new Vector2(550, 350);
        Vector2 playerHealthVec2 = new Vector2(550, 400);
        Vector2 zBombsVec1 = new Vector2(590, 350);
        Vector2 zBombsVec2 = new Vector2(590, 400);
        Vector2 powerBatVec1 = new Vector2(600, 350);
        Vector2 powerBatVec2 = new Vector2(600, 400);
        Vector2 cShieldVec1 = new Vector2(540, 420);
        Vector2 cShieldVec2 = new Vector2(540, 450);
        Vector2 cShieldVec3 = new Vector2(540, 300);
        Vector2 cShieldVec4 = new Vector2(540, 320);
        Vector2 ammoStockVec1 = new Vector2(580, 350);
        Vector2 ammoStockVec2 = new Vector2(580, 400);

        // for looping the game level 1 dialogues
        bool IsInThisLoop2 = false;


        // used to do calculation related with the projectile 
        bool firstMouseSample = true;
        bool executeOne = false;
        bool executeTwo = false;
        Vector3 currentPos = Vector3.Zero;
        Vector3 currentRot;
        Vector3 newBulletRot = Vector3.Zero;
        Vector3 heading = new Vector3(0.0f, 0.0f, 0.0f);
        Matrix bulletRot;
        Vector3 rotationOffset = new Vector3(0, 3.14f, 0);
        Vector3 aimRotationOffset = new Vector3(0, 3.14f, 0);
        Vector3 localHeadOffset = new Vector3(0.0f, 0.0f, 0.0f);
        Vector3 localTransformedReference;
        Vector3 localTransformedCurrentPos;

        int NoOfBulletsFired = 0;

        //gameplay audio

        Sound gameAudio;

        Song backGroundSong;
        AudioEngine audioEngine1;
        SoundBank soundBank;
        WaveBank waveBank;
        AudioCategory audioCategory;

        // scene rigs 
        Scene lightRig;

        // ladder items 
        LadderSet sampleLadderSet;

        // block item
        ShoppingItem shoppingItem;

        SunburnObject sampleFNum;
        SunburnObject womanZTest;
        ZombieTrap zTrap1;

        SunburnObject road1;

        // test sample 
        int randomZombieRotModSelect = 0;

        // game control
        bool gameHasControl = false;



        // HUD create Textures (ARROWS) to make selections
        Texture2D leftArrow;
        Texture2D rightArrow;
        Texture2D buttonTexture_A;
        Texture2D buttonTexture_B;
        Texture2D buttonTexture_X;
        Texture2D buttonTexture_Y;
        // ARROW SELECTIONS to MENU
        float dist;
        bool blinkEnabled = false;
        Vector3 positionVec1;
        float scale;
        int selectedIndex = 0;
        Rectangle rect;
        Vector2 pos;
        bool moveLeft;
        bool moveRight;
        Matrix Rotation;
        Vector3 translation;

        // for zombie trap
        SpotLight examSpotLight;
        SpotLight boundaryLight;
        SpotLight grandLight1;

        // for weapons
        Matrix rotationMatrix;

        // to check to avatar validation
        bool IsAvatarDescriptionValid;


        Vector3 transformedReference;
        Vector3 headOffset;
        float delta;

        float tempX;
        float tempZ;
        float deltaArrow1;
        float deltaArrow2;

        Vector3 tempPosition;
        Matrix aimRotationMatrix;
        Vector3 rotationCalculated;
        Vector3 camPos;

        /// <summary>
        /// Second CheckTime instance, separate from levelStartCT.
        /// </summary>
        CheckTime powerValueCT = new CheckTime();

        // up down power bar 
        float upDownValue = 0.0f;
        bool IsPowerReachedHighValue = false;

        // used to send messages 
        PlayerIndex localPlayerIndex;

        bool IsMusicVolumeReachedPeak = false;
        bool IsSFXVolumeReachedPeak = false;

        Vector3 tempPos1;

        Vector3 calcTempPosition;

        Vector3 target;

        /// <summary>
        /// Both pause flags default to false.
        /// </summary>
        bool pausedForConnectionLost;
        bool pausedForBigButtonPress;
        #endregion

        #region Initialize

        /// <summary>
        /// Order matters here: graphics must exist before LoadEngine writes to it, and
        /// Content.RootDirectory must be set before the light rig is loaded from Content.
        /// </summary>
        public StarterGame()
        {

            // LoadEngine writes preferences to this object and subscribes to its
            // PreparingDeviceSettings event, so running it with graphics still null would throw a
            // NullReferenceException.
            graphics = new GraphicsDeviceManager(this);

            LoadEngine();


            // Every Content.Load path below and in the loaders, such as "lightRig" or
            // "Fonts/MenuFont", is resolved relative to this folder.
            Content.RootDirectory = "Content";

         

            // XNA needs a GamerServicesComponent running before GamerServices APIs such as the
            // SignedInGamer events that LoadContent subscribes to can be used.
            Components.Add(new GamerServicesComponent(this));

            splashScreenGameComponent = new SplashScreenGameComponent(this);
            // As a member of Components, the splash screen is updated and drawn each frame along
            // with the game.
            Components.Add(splashScreenGameComponent);

            // Takes the game's service container and its content manager.
            sunBurnCoreSystem = new SunBurnCoreSystem(base.Services, this.Content);

            sceneState = new SceneState();

            sceneInterface = new SceneInterface();
            // Creates the scene interface's default managers, including the LightManager and
            // ResourceManager used in the next steps.
            sceneInterface.CreateDefaultManagers(RenderingSystemType.Deferred, CollisionSystemType.None, true);

            // Create a lighting rig scene and submit it as a static light source to the engine's light manager.
            lightRig = this.Content.Load<Scene>("lightRig");
            sceneInterface.LightManager.Submit(lightRig);

            frameBuffers = new FrameBuffers(DetailPreference.High, DetailPreference.Medium);
            // Once ownership is assigned, the frame buffers are held by the scene interface's
            // resource manager.
            sceneInterface.ResourceManager.AssignOwnership(frameBuffers);

            // Hide the SceneInterface console.
            sceneInterface.ShowConsole = false;

            // Display some useful quick start information in the SceneInterface console.
            SystemConsole.AddMessage("Welcome to the SunBurn Engine.", 4);
            // These messages are queued even though ShowConsole was just set to false.
            SystemConsole.AddMessage("Use an Xbox controller or the W, A, S, D keys to navigate the scene.", 8);
            SystemConsole.AddMessage("Press F11 to open the SunBurn Editor.", 12);




        }

        /// <summary>
        /// The gamepad devices are created before base.Initialize because XNA's Game.Initialize
        /// calls LoadContent, so they already exist when content loads.
        /// </summary>
        protected override void Initialize()
        {
            gamePadDevice1 = new GamepadDevice(PlayerIndex.One);
            gamePadDevice2 = new GamepadDevice(PlayerIndex.Two);
            gamePadDevice3 = new GamepadDevice(PlayerIndex.Three);
            gamePadDevice4 = new GamepadDevice(PlayerIndex.Four);
            base.Initialize();
        }


        /// <summary>
        /// Runs once, from base.Initialize, after the constructor has set up graphics, the scene
        /// interface and Content.RootDirectory.
        /// </summary>
        protected override void LoadContent()
        {



            // load  the general content repository
            contentRepository = Content.Load<ContentRepository>("Content");

            // Each loader fills fields or SceneEnv members; they run after contentRepository is
            // loaded and before the main scene is submitted.
            LoadAudio();
            LoadVariousFonts();
            LoadVariousTextures();
            LoadVariousAssets();
            LoadVariousLights();
            LoadAvatarAnimations();
            LoadVariousParticleSystems();
            LoadDialoguesForLevels();
          
           
            LoadMenu();
            LoadBuildingBoxes();
            // load ladder

            LoadBaseLadderPositions();
           

            LoadShoppingScreenItems();
            
            LoadPillarBoundingBoxes();

            LoadBuildingBlocksBBoxes();

            // Static events: the handlers stay attached for the life of the process, and one
            // handler runs for each signed-in profile change.
            Microsoft.Xna.Framework.GamerServices.SignedInGamer.SignedOut +=
     new EventHandler<Microsoft.Xna.Framework.GamerServices.SignedOutEventArgs>
         (SignedInGamer_SignedOut);

            Microsoft.Xna.Framework.GamerServices.SignedInGamer.SignedIn +=
 new EventHandler<Microsoft.Xna.Framework.GamerServices.SignedInEventArgs>
     (SignedInGamer_SignedIn);

            // The main scene is loaded and submitted only after all loaders have run, next to the
            // light rig the constructor already submitted.
            Scene scene = Content.Load<Scene>("Scenes/Scene");
            // Add the loaded scene object to the engine.
            sceneInterface.Submit(scene);

            // Load environment to be used with scene rendering.
            environment = Content.Load<SceneEnvironment>("Environment/Environment");

            // The frame-rate counter is created last.
            fps = new FrameRateCounter();


        }
        #endregion
        #region Load_Engine
        /// <summary>
        /// Called from the constructor right after graphics is created, before any device or
        /// content exists.
        /// </summary>
        private void LoadEngine()
        {

            // Requests a 1280 by 720 back buffer with multisampling and vertical sync turned off.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferMultiSampling = false;
            graphics.SynchronizeWithVerticalRetrace = false;
            // Subscribed before ApplyChanges so that PrepareDeviceSettings can adjust the settings
            // of any device created or reset after this point.
            graphics.PreparingDeviceSettings +=
            new EventHandler<PreparingDeviceSettingsEventArgs>(PrepareDeviceSettings);


            graphics.ApplyChanges();

            // Set fixed camera position and orientation.
            Camera.viewPosition = new Vector3(15.0f, 9.0f, 10.0f);
            Camera.viewRotation = new Vector3(-2.2f, 0.36f, 0f);

            // Create view and projection matrices initialized to the identity.
            Camera.view = Matrix.Identity;
            // View and projection both start as the identity matrix.
            Camera.projection = Matrix.Identity;
        }
        #endregion
        #region Load_VariousFonts
        /// <summary>
        /// Loads six sprite fonts from the Fonts folder.
        /// </summary>
        private void LoadVariousFonts()
        {

            menuFont = Content.Load<SpriteFont>("Fonts/MenuFont");
            loadingFont = Content.Load<SpriteFont>("Fonts/LoadingFont");
            levelEndFont = Content.Load<SpriteFont>("Fonts/LevelEndFont");
            levelEndingFont = Content.Load<SpriteFont>("Fonts/LevelEndingFont");
            howToPlayFont = Content.Load<SpriteFont>("Fonts/HowToPlay");
            smallFont1 = Content.Load<SpriteFont>("Fonts/smallFont");

        }

        #endregion
        #region Load_VariousTextures

        /// <summary>
        /// Loads the menu screens, the button and arrow textures, the tutorial screens and the HUD
        /// textures, storing the screen textures in fields and the HUD ones in SceneEnv statics.
        /// </summary>
        private void LoadVariousTextures()
        {

            // load textures

            gameBackground = Content.Load<Texture2D>("Textures/Menu/Screens/bg_screen");
            gameStartScreen = Content.Load<Texture2D>("Textures/Menu/Screens/start_screen_1");
            mainMenuScreen = Content.Load<Texture2D>("Textures/Menu/Screens/menu screen_1");
            optionsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/options_1");
            settingsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/setting_screen_1");
            howToPlayTex = Content.Load<Texture2D>("Textures/Menu/Screens/how_to_play_2");
            hallOfFameTex = Content.Load<Texture2D>("Textures/Menu/Screens/hall_of_fame_1");
            creditsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/credits_1");
            // The same control_screen asset is loaded again as scriptSceneTextures[4];
            // ContentManager caches by asset name, so both point to one Texture2D instance.
            controlScreen = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/control_screen");
            loadingTex = Content.Load<Texture2D>("Textures/General/loading8");

            leftArrow = Content.Load<Texture2D>("Textures/Menu/Buttons/General/left_arrow");
            rightArrow = Content.Load<Texture2D>("Textures/Menu/Buttons/General/right_arrow");

            buttonTexture_A = Content.Load<Texture2D>("Textures/Menu/Buttons/General/A");
            buttonTexture_B = Content.Load<Texture2D>("Textures/Menu/Buttons/General/B");
            buttonTexture_X = Content.Load<Texture2D>("Textures/Menu/Buttons/General/X");
            buttonTexture_Y = Content.Load<Texture2D>("Textures/Menu/Buttons/General/Y");


           // The array has a fixed size of five, indices 0 to 4; adding a tutorial screen means
           // changing this size as well.
           SceneEnv.scriptSceneTextures = new Texture2D[5];
           SceneEnv.scriptSceneTextures[0] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen1");
           SceneEnv.scriptSceneTextures[1] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen2");
           SceneEnv.scriptSceneTextures[2] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen3");
           SceneEnv.scriptSceneTextures[3] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen4");
           SceneEnv.scriptSceneTextures[4] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/control_screen");


            // for HUD
           SceneEnv.bombsTex = Content.Load<Texture2D>("Textures/HudTex/granade_75");
           SceneEnv.healthTexture = Content.Load<Texture2D>("Textures/HudTex/health_1");           
           SceneEnv.bloodSplatterTex = Content.Load<Texture2D>("Textures/HudTex/bloodbagX1");
           SceneEnv.dialogueOuterTex = Content.Load<Texture2D>("Textures/HudTex/bartex");
           SceneEnv.inventoryTex = Content.Load<Texture2D>("Textures/HudTex/bartex");
           SceneEnv.arrowTex = Content.Load<Texture2D>("Textures/HudTex/cursour1");
           SceneEnv.ammunitionTexture = Content.Load<Texture2D>("Textures/HudTex/bullets_icon");
           SceneEnv.powerBatTexture = Content.Load<Texture2D>("Textures/HudTex/power_bat_g");
           SceneEnv.powerBatWeakTexture = Content.Load<Texture2D>("Textures/HudTex/power_bat_y");
           SceneEnv.powerBatOutTexture = Content.Load<Texture2D>("Textures/HudTex/power_bat_r");
           SceneEnv.heroLocationTexture0 = Content.Load<Texture2D>("Textures/HudTex/location_empty2");
           SceneEnv.heroLocationTextureA = Content.Load<Texture2D>("Textures/HudTex/location_A2");
           SceneEnv.heroLocationTextureB = Content.Load<Texture2D>("Textures/HudTex/location_B2");

           SceneEnv.civilianLocationTextureA = Content.Load<Texture2D>("Textures/HudTex/civilian_A_location_1");
           SceneEnv.civilianLocationTextureB = Content.Load<Texture2D>("Textures/HudTex/civilian_B_location_1");


            // for power bar
           SceneEnv.powerTex = CreateRectangleTexture(Color.Silver);
           SceneEnv.powerBak = Content.Load<Texture2D>("Textures/HudTex/strip");
            
           
           SceneEnv.NoHurtTex = Content.Load<Texture2D>("Textures/Dialogues/nohurt");



            // for inventory
            SceneEnv.inventoryItems = new InventoryItem[SceneEnv.NoOfInventoryItems];
            for (int j = 0; j < SceneEnv.NoOfInventoryItems; j++)
            {
                
                // Only slots 0 to 3 have cases: slot 0 gets power_bat_g, 1 power_bat_y, 2
                // power_bat_r and 3 power_bat_g again, each with granade_75 as its selected
                // texture. If NoOfInventoryItems were 6, slots 4 and 5 would get no textures from
                // this switch but would still be marked alive.
                switch (j)
                {
                    case 0:
                        SceneEnv.inventoryItems[j].inventTex = Content.Load<Texture2D>("Textures/HudTex/power_bat_g");
                        SceneEnv.inventoryItems[j].inventSelTex = Content.Load<Texture2D>("Textures/HudTex/granade_75");
                        break;
                    case 1:
                        SceneEnv.inventoryItems[j].inventTex = Content.Load<Texture2D>("Textures/HudTex/power_bat_y");
                        SceneEnv.inventoryItems[j].inventSelTex = Content.Load<Texture2D>("Textures/HudTex/granade_75");
                        break;
                    case 2:
                        SceneEnv.inventoryItems[j].inventTex = Content.Load<Texture2D>("Textures/HudTex/power_bat_r");
                        SceneEnv.inventoryItems[j].inventSelTex = Content.Load<Texture2D>("Textures/HudTex/granade_75");
                        break;
                    case 3:
                        SceneEnv.inventoryItems[j].inventTex = Content.Load<Texture2D>("Textures/HudTex/power_bat_g");
                        SceneEnv.inventoryItems[j].inventSelTex = Content.Load<Texture2D>("Textures/HudTex/granade_75");
                        break;
                }
                // Runs for every slot whether or not the switch matched it.
                SceneEnv.inventoryItems[j].isAlive = true;
            }

        }
        #endregion

        #region Load_Dialogues For levels

        /// <summary>
        /// Fills a fixed four-entry array with the level 1 dialogue lines, which alternate between
        /// two speakers and each start with the speaker's name and a colon; adding a line means
        /// changing the array size as well.
        /// </summary>
        private void LoadDialoguesForLevels()
        {
            // for level 1
            SceneEnv.dialoguesForLevel1 = new string[4];
            SceneEnv.dialoguesForLevel1[0] = ("Adam:  Looks like you are in search of something?");
            SceneEnv.dialoguesForLevel1[1] = ("Clive: Ya, looking for my lost girlfriend");
            SceneEnv.dialoguesForLevel1[2] = ("Adam:  You will find her, but first you need to relax");
            SceneEnv.dialoguesForLevel1[3] = ("Clive: Relax?");
            
        }
        #endregion

    }
}
