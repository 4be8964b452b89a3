#region File Description
//-----------------------------------------------------------------------------
// StarterGame.cs
//
// This is the primary Game object for this demo.
//-----------------------------------------------------------------------------
#endregion

// ExiZency Code
#region USING DIRECTIVES

#region Using System Libraries

using System;
using System.Collections.Generic;

#endregion


#region Using Framework Libraries

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;

#endregion


#region Using Custom Libraries

using SynapseGaming.LightingSystem.Core;
using SynapseGaming.LightingSystem.Lights;
using SynapseGaming.LightingSystem.Rendering;
using Zombominous;

#endregion

#region ParticleEngine
#endregion

#endregion









namespace QualeNix
{
    /// <summary>
    /// This is the main type for the game.
    /// </summary>
    /// 
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        //For Tranforming 3D to 2D
        private const float moveScale = 100;
        
        #region Declarations
        

        //Absolute Necessities
        SunBurnCoreSystem sunBurnCoreSystem; //Use Injections
        /// <summary>
        /// Created in the constructor with DetailPreference.High and DetailPreference.Medium, then
        /// handed to the scene interface's resource manager through AssignOwnership, so the manager
        /// rather than this class holds it.
        /// </summary>
        FrameBuffers frameBuffers; //Use Injections
        SplashScreenGameComponent splashScreenGameComponent;
        SceneState sceneState;
        SceneInterface sceneInterface;
        ContentRepository contentRepository; //Enter all content references
        SceneEnvironment environment; //Environmental Features
        /// <summary>
        /// Starts at GunIdle, so any code that reads the current animation before another value is
        /// assigned gets the idle gun pose.
        /// </summary>
        AnimationType currentType = AnimationType.GunIdle; // for avatar animation reference
        private AvatarRenderer avatarRenderer;
        private Avatar avatarObject;
        private AvatarDescription avatarDescription;
        private IAvatarAnimation[] animations;
        /// <summary>
        /// Stays null until bone transforms are assigned; code that reads it must handle null until
        /// then.
        /// </summary>
        private IList<Matrix> currentBoneTransforms = null;
        private List<Matrix> bonesWorldSpace;
        private Matrix avatarWorld;


        // State Management variables
        GamePlayState gameState = GamePlayState.Menu;
        /// <summary>
        /// The game begins in the Menu state (set just above), and this sub-state begins at
        /// LevelStart, so a level entered before the sub-state is changed starts from its opening
        /// step.
        /// </summary>
        GameMainGameSubState gameSubState = GameMainGameSubState.LevelStart;
        GameTheme gameTheme = GameTheme.Normal;


        //General Variables
        GraphicsDeviceManager graphics;
        GraphicsDevice graphicsDevice;
        PlayerIndex gamePlayerIndex = PlayerIndex.One;
        
        SkyBox skybox;
        FrameRateCounter fps;
        string fpsValue;
        BasicEffect boxEffect;
        /// <summary>
        /// Eight vertices, matching the highest index (7) used by the index table below; changing
        /// the vertex count without the table would leave indices pointing past the end.
        /// </summary>
        VertexPositionColor[] vertices = new VertexPositionColor[8];
        /// <summary>
        /// Read as 12 pairs. The first four pairs close a loop over vertices 0 to 3. The next four
        /// join each of 0 to 3 to the vertex four higher. The last four close a loop over 4 to 7.
        /// The pairs suit a line-list draw of twelve edges.
        /// </summary>
        int[] indices = new int[]
						{
							0, 1, 1, 2, 2, 3, 3, 0,
							0, 4, 1, 5, 2, 6, 3, 7,
							4, 5, 5, 6, 6, 7, 7, 4
						};

        // Gun Mechnanics and Properties
        SceneObject propPistol;
        Model gunPistolModel;
        Model baseBallBatModel;
        Model gunPistolModelNoZoom;
        Model aimSpecialFPS;
        //endOf Pistol

        Vector3 prevPropPosition;
        /// <summary>
        /// Paired with prevPropPosition so a previous and current prop position can be compared
        /// between updates.
        /// </summary>
        Vector3 currentPropPosition;


        /// <summary>
        /// False until the avatar is loaded; checking it lets avatar-dependent work wait for the
        /// load.
        /// </summary>
        bool IsAvatarLoaded = false;
        float upDownValue;

        //Absolute necessities end here
        
        String threadMessage = "Loading";
        /// <summary>
        /// Pixel positions for the loading screen, measured in the 1280 by 720 back buffer
        /// requested in LoadEngine; a different buffer size would need these moved.
        /// </summary>
        Vector2 loadingTextVec = new Vector2(480, 332);
        Vector2 loadingVec = new Vector2(700, 300);

        
        //Textutre Loading Begin
        private SpriteFont menuFont;
        private SpriteFont loadingFont;
        private SpriteFont levelEndingFont;
        private SpriteFont levelEndFont;
        private SpriteFont howToPlayFont;
        private SpriteFont smallFont1;
        private Texture2D gameBackground;
        Texture2D hallOfFameTex;
        Texture2D howToPlayTex;
        Texture2D gameStartScreen;
        Texture2D settingsScreen;
        Texture2D optionsScreen;
        Texture2D mainMenuScreen;
        Texture2D creditsScreen;
        Texture2D loadingTex;
        
 


        



        Rectangle screenRectangle;
        float rotationAngle = 0;
        
        SpriteBatch globalSpriteBatch;
        


        
        /// <summary>
        /// Both flags start false and are only set elsewhere, so code gated on them does nothing
        /// until the sprite batch exists or an exit is requested.
        /// </summary>
        bool IsSpriteBatchLoaded = false;
        bool IsExitRequested = false;

        #region MenuRelatedDeclarations


        MenuSystem MainMenuSystem; //Main Menu

        /// <summary>
        /// Zero-based screen and item indices, so the first screen and first item are selected at
        /// start-up.
        /// </summary>
        int ActiveScreenNumber = 0;
        int SelectedItemOnScreen = 0;

        /// <summary>
        /// Created with the game, so the input state exists before the first update reads it.
        /// </summary>
        InputState input = new InputState();

        /// <summary>
        /// Nullable: null until something sets it through the internal setter of ControllingPlayer.
        /// </summary>
        private PlayerIndex? controllingPlayer = null;
        PlayerIndex playerIndex;

        MenuScreene PauseScreen; //PauseScreenVar
        MenuScreene GameModeSelectScreen; //GameStartScreenVar


        float turnSpeed = .02f;

        Texture2D controlScreen;

        float rotationSpeed;
        
        /// <summary>
        /// Created with the game, so it exists before the first level start.
        /// </summary>
        CheckTime levelStartCT = new CheckTime();

        Microsoft.Xna.Framework.Input.GamePadState gamePadState;

        /// <summary>
        /// One device per player index, One through Four, each created with the game.
        /// </summary>
        GamepadDevice gamePadDevice1 = new GamepadDevice(PlayerIndex.One);
        GamepadDevice gamePadDevice2 = new GamepadDevice(PlayerIndex.Two);
        GamepadDevice gamePadDevice3 = new GamepadDevice(PlayerIndex.Three);
        GamepadDevice gamePadDevice4 = new GamepadDevice(PlayerIndex.Four);



       








        #endregion



        #region AssetLoadingDeclarations

        /// <summary>
        /// Both false at start-up, so content for the game and for a level must be marked loaded
        /// before anything gated on these flags runs.
        /// </summary>
        bool IsGameAssetsLoadingDone = false;
        bool IsLevelAssetsLoadingDone = false;

        Scene lightRig;

        /// <summary>
        /// XACT and media objects; each stays null until audio loading assigns it.
        /// </summary>
        Sound gameAudio;
        Song backGroundSong;
        AudioEngine audioEngine1;
        SoundBank soundBank;
        WaveBank waveBank;
        AudioCategory audioCategory;

        bool gameHasControl = false;

        //Tutorial
        Texture2D leftButton;
        Texture2D rightButton;
        Texture2D textureOne;
        Texture2D textureTwo;
        Texture2D textureThree;
        Texture2D textureGO;
        Texture2D tutorialModeTex;
        Texture2D tutorialSkipTex;

        /// <summary>
        /// Screen rectangles in back-buffer pixels, given as x, y, width, height. tutorialSkipRect,
        /// for example, spans x 980 to 1136 and y 550 to 610.
        /// </summary>
        Rectangle tutorialModeRect = new Rectangle(500, 120, 300, 60);
        Rectangle tutorialSkipRect = new Rectangle(980, 550, 156, 60);

        /// <summary>
        /// Each button is 100 wide: the left one spans x 150 to 250, the right one spans x 1020 to
        /// 1120.
        /// </summary>
        Rectangle leftButRect = new Rectangle(150, 395, 100, 42);
        Rectangle rightButRect = new Rectangle(1020, 395, 100, 42);

        /// <summary>
        /// Spans x 590 to 690, so its centre is at 640, half the 1280-pixel width set in
        /// LoadEngine.
        /// </summary>
        Rectangle centreDisplayRect = new Rectangle(590, 300, 100, 100);

        /// <summary>
        /// All four messages share y 400 and differ only in x, so they are drawn on one line at
        /// different starting points.
        /// </summary>
        Vector2 message1Vec = new Vector2(380, 400);
        Vector2 message2Vec = new Vector2(460, 400);
        Vector2 message3Vec = new Vector2(430, 400);
        Vector2 message4Vec = new Vector2(515, 400);

        //Game Options
        Texture2D leftArrow;
        Texture2D rightArrow;
        //End of Game Options

        //Buttons
        Texture2D buttonTexture_A;
        Texture2D buttonTexture_B;
        Texture2D buttonTexture_X;
        Texture2D buttonTexture_Y;


        /// <summary>
        /// Twenty separate load flags, each false at start-up.
        /// </summary>
        bool IsAsset1Loaded = false;
        bool IsAsset2Loaded = false;
        bool IsAsset3Loaded = false;
        bool IsAsset4Loaded = false;
        bool IsAsset5Loaded = false;
        bool IsAsset6Loaded = false;
        bool IsAsset7Loaded = false;
        bool IsAsset8Loaded = false;
        bool IsAsset9Loaded = false;
        bool IsAsset10Loaded = false;
        bool IsAsset11Loaded = false;
        bool IsAsset12Loaded = false;
        bool IsAsset13Loaded = false;
        bool IsAsset14Loaded = false;
        bool IsAsset15Loaded = false;
        bool IsAsset16Loaded = false;
        bool IsAsset17Loaded = false;
        bool IsAsset18Loaded = false;
        bool IsAsset19Loaded = false;
        bool IsAsset20Loaded = false;

        //End of Tutorial
        #endregion







        // Shoppping Items
        ShoppingItem shoppingItem;
        // End of ShoppingItems 


        //ZOmbieStuff Beg
        HeliBarrel hBarrel1;
        HeliZombie hMan1;
        RoofZombie rMan1;
        SlidingZombie sMan1;
        ZombieTrap zTrap1;
        ElectricBob eBob1;
        JellyBob jBob1;
        DeathBob dBob1;
        
        /// <summary>
        /// Both counts start at zero when the game is created.
        /// </summary>
        int NoOfBulletsFired = 0;
        int NoOfMissilesFired = 0;
        //Effect Blast for zombies
        float dist;
        Vector3 positionVec1;
        Vector3 lastBulletPosition = new Vector3(0, 0, 0);
        bool effectSecondHalf;
        //End of Efffect Blast for zombies
        //ZombieStuff End

        //MissileEffect
        int effectCounter1 = 0;
        int effectCounter2 = 0;

        int counterXTraEffect = 0;

        int dPMLocvalue;
        int dPMLocvalueRed;
        int dHLocvalue;
        int dHLocvalueRed;
        bool blinkEnabled;

        //HeliKopter
        HeliCop hCop1;
        //End of HeliKopter

        Plane samplePlane;
        Rectangle sampleRectangle;
        BoundingBox sampleBBox;

        SpotLight examSpotLight;
        SpotLight boundaryLight;
        SpotLight grandLight1;

        //Normal Variables
        float scale = 0;
        int selectedIndex = 0;
        Rectangle rect;
        Vector2 pos;


        bool moveLeft = false;
        bool moveRight = false;


        Matrix Rotation;
        Vector3 translation;

        Vector3 camPos;
        Matrix rotationMatrix;



        //Points
        Vector3 currentPos;
        Vector3 currentRot;
        Vector3 newBulletRot;

        Vector3 heading;

        Matrix bulletRot;
        Vector3 localHeadOffset;
        Vector3 localTransformedReference;
        Vector3 localTransformedCurrentPos;

        /// <summary>
        /// Offsets in pixels; the first has a negative y, so it moves text 10 pixels up as well as
        /// 280 right.
        /// </summary>
        Vector2 SubMenuItemVecOffset = new Vector2(280, -10);
        Vector2 SubMenuItemVecOffset1 = new Vector2(780, 180);
        Vector2 SubMenuItemVecOffset2 = new Vector2(780, 260);


        Vector3 transformedReference;
        Vector3 headOffset;

        float delta;
        float tempX;
        float tempZ;

        float deltaArrow1;
        float deltaArrow2;

        Vector3 tempPosition;

        bool IsPowerReachedHighValue = false;

        float tempY;

        Vector3 angleToZero;

        Vector3 gunRotationTempOffset = new Vector3(0, 0, 1.57f);

        float tempAimScale;

        Matrix aimRotationMatrix;

        Vector3 transferringBasicLongVector;
        PlayerIndex localPlayerIndex = PlayerIndex.One;


        bool IsMusicVolumeReachedPeak = false;
        bool IsSFXVolumeReachedPeak = false;
        bool IsAvatarDescriptionValid = false;

        // HTP Messages: how to play feature
        Vector2 HTPVec1 = new Vector2(280, 160);
        Vector2 HTPVec2 = new Vector2(280, 405);

        Vector2 HTPbaseVec = new Vector2(200, 195);
        Vector2 HTPoffset = new Vector2(0, 35);

        /// <summary>
        /// Same 150 by 100 size, with the second moved 10 pixels right and 10 down from the first.
        /// </summary>
        Rectangle civilianFirstVec = new Rectangle(1000, 100, 150, 100);
        Rectangle civilianLastVec = new Rectangle(1010, 110, 150, 100);

        Vector2 leftArrowVec = new Vector2(100, 300);
        Vector2 rightArrowVec = new Vector2(1100, 300);

        //////Hud Textures
        //Blood Count
        Vector2 bloodCountVec = new Vector2(670, 100);
        //Health
        Vector2 playerHealthVec1 = new Vector2(680, 350);
        /// <summary>
        /// The health, bomb and ammo pairs all use the same two points, (680, 350) and (680, 400),
        /// so the second line of each sits 50 pixels below the first.
        /// </summary>
        Vector2 playerHealthVec2 = new Vector2(680, 400);
        //Zombie Bombs
        Vector2 zBombsVec1 = new Vector2(680, 350);
        Vector2 zBombsVec2 = new Vector2(680, 400);
        //Stock 
        Vector2 ammoStockVec1 = new Vector2(680, 350);
        Vector2 ammoStockVec2 = new Vector2(680, 400);

        Vector2 modeLimitMsgVec1 = new Vector2(450, 530);
        Vector2 descMsgVec1 = new Vector2(450, 250);

        //End of Hud 


        //Variables for Gaming experience
        bool firstMouseSample = true;
        //End of Variables for Gaming experience



        private Vector3 rotationOffset = new Vector3(0, 3.14f, 0);
        private Vector3 aimRotationOffset = new Vector3(0, 1.57f, 0);
        private Vector3 playerPosOffset1 = new Vector3(0, 0.5f, 0);
        private Vector3 playerPosOffset2 = new Vector3(0, 2, 0);
        private Vector3 playerPosOffset3 = new Vector3(0, 2.5f, 0);


        bool pausedForConnectionLost = false;
        bool pausedForBigButtonPress = false;



        private float cameraRotAngle = 1.57f;



        /// <summary>
        /// Unit vector along the X axis.
        /// </summary>
        Vector3 basicLongVector = new Vector3(1, 0, 0);


        /// <summary>
        /// Scale factor 1, so this is the identity matrix until it is reassigned.
        /// </summary>
        Matrix worldscale = Matrix.CreateScale(1);
        /// <summary>
        /// The five-argument TimeSpan takes days, hours, minutes, seconds and milliseconds, so this
        /// is 150 milliseconds.
        /// </summary>
        TimeSpan tSpan = new TimeSpan(0, 0, 0, 0, 150);

        int offsetPosLeft = 0;
        int offsetPosRight = 0;


        bool IsInThisLoop2;
        bool executeOne = false;
        bool executeTwo = false;


        Vector3 tempPos1;
        Vector3 calcTempPosition;
        Vector3 target;

 
        
        /// <summary>
        /// Created with the game, alongside levelStartCT, so it exists before first use.
        /// </summary>
        CheckTime powerValueCT = new CheckTime();


        #endregion



        #region Properties

        /// <summary>
        /// Public to read but settable only inside this assembly; it returns null until set.
        /// </summary>
        public PlayerIndex? ControllingPlayer
        {
            // Returns the backing field directly, so a null there comes back as null.
            get { return controllingPlayer; }
            internal set { controllingPlayer = value; }
        }

        #endregion



        #region Constructors
        /// <summary>
        /// Constructor.
        /// </summary>
        public StarterGame()
        {
            // Must come before LoadEngine, which sets back-buffer size, multisampling and vsync on
            // this manager and attaches an event to it; calling LoadEngine first would dereference
            // a null field.
            graphics = new GraphicsDeviceManager(this);
            

            // Runs in the constructor, so the requested resolution and the Camera start values are
            // already set before Initialize and LoadContent.
            LoadEngine();

            // Set before any content load; LoadContent runs later, so paths such as
            // "Fonts/MenuFont" resolve under this root.
            Content.RootDirectory = "Content";
            
            


            // Adds the XNA component that runs gamer services each frame as part of the game's
            // component list.
            Components.Add(new GamerServicesComponent(this));

            // The SplashScreen automatically displays a SunBurn splash on startup.
            splashScreenGameComponent = new SplashScreenGameComponent(this);
            // Added after the gamer services component, so it follows that component in the
            // Components list.
            Components.Add(splashScreenGameComponent);





            #region VeryImportantThings



            // Built from the game's service container and content manager, which both exist by the
            // time the constructor runs.
            sunBurnCoreSystem = new SunBurnCoreSystem(Services, Content);



            // The SceneState and SceneInterface manage multiple Scenes.
            sceneState = new SceneState();
            // The scene interface gets its default managers before its ResourceManager is used on
            // the lines below.
            sceneInterface = new SceneInterface();
            sceneInterface.CreateDefaultManagers();
            frameBuffers = new FrameBuffers(DetailPreference.High, DetailPreference.Medium);
            sceneInterface.ResourceManager.AssignOwnership(frameBuffers);

            // Set ShowConsole to 'true' to display the internal SunBurn console.  Mainly used for debugging.
            sceneInterface.ShowConsole = false;




            // Writes some messages to the internal SunBurn console.  
            // These messages can be viewed by pressing F11 or setting the shell.ShowConsole flag to 'true'.
            SystemConsole.AddMessage("Welcome to the SunBurn Engine.", 4);
            SystemConsole.AddMessage("Use an Xbox controller or the W, A, S, D keys to navigate the scene.", 8);
            SystemConsole.AddMessage("Press F11 to open the SunBurn Editor.", 12);

            #endregion
            
        }

        #endregion



        #region Initialization


        /// <summary>
        /// Initialize.
        /// </summary>


        protected override void Initialize()
        {
            // In XNA, the base call initializes the added components and then calls LoadContent,
            // so everything in LoadContent runs from here.
            base.Initialize();
        }

        /// <summary>
        /// LoadContent.  This will load the ContentRepository, the audio, fonts, textures, the menu and the scene environment.
        /// </summary>
        /// 

        protected override void LoadContent()
        {
            // Loads a custom ContentRepository that holds a collection of Content.  

            
            contentRepository = Content.Load<ContentRepository>("Content");
           
            
            

           //Load Audio  
            LoadAudio();    



  
            
            
            //Loading different fonts for different screens starts here
            LoadVariousFonts();
            
            
            
            //Loading different Textures for different screens starts here
            LoadVariousTextures();

            // Called after fonts and textures are loaded, so menu setup runs with those fields
            // already assigned.
            LoadMenu();


            #region SceneRelated Contents
            // Loaded last, after the menu, from the Environment folder under the content root.
            environment =

            Content.Load<SceneEnvironment>("Environment/Environment");
            #endregion
            
        }




        /// <summary>
        /// LoadEngine
        /// </summary>
        void LoadEngine()
        {
            //16:9 Format
            graphics.PreferredBackBufferWidth = 1280;
            // Together with the width above, this asks for a 1280 by 720 back buffer; the pixel
            // positions in the fields are laid out for it.
            graphics.PreferredBackBufferHeight = 720;
            
            
            // Multisampling is off, and so is vertical sync, so frame presentation is not held to
            // the display refresh rate.
            graphics.PreferMultiSampling = false;
            graphics.SynchronizeWithVerticalRetrace = false;

            
            // The handler is attached before ApplyChanges, so it gets the chance to adjust device
            // settings when they are prepared.
            graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PrepareDeviceSettings);

            // Applies the settings above while still inside the constructor.
            graphics.ApplyChanges();



            // Static Camera fields hold a fixed start position and rotation.
            Camera.viewPosition = new Vector3(15, 9, 10);
            
            
            
            Camera.viewRotation = new Vector3(-2.2f, 0.36f, 0);
            // View and projection start as identity and stay that way until other code computes
            // real matrices.
            Camera.view = Matrix.Identity;
            Camera.projection = Matrix.Identity;





        }

        /// <summary>
        /// Loads six fonts, each through the content manager relative to the root directory set in
        /// the constructor.
        /// </summary>
        void LoadVariousFonts()
        {
            menuFont = Content.Load<SpriteFont>("Fonts/MenuFont");
            loadingFont = Content.Load<SpriteFont>("Fonts/LoadingFont");
            levelEndFont = Content.Load<SpriteFont>("Fonts/LevelEndFont");
            levelEndingFont = Content.Load<SpriteFont>("Fonts/LevelEndingFont");
            howToPlayFont = Content.Load<SpriteFont>("Fonts/HowToPlay"); 
            smallFont1 = Content.Load<SpriteFont>("Fonts/smallFont");
        }

        /// <summary>
        /// Loads the menu screen backgrounds, the controls screen, the loading texture and the four
        /// face-button textures; any missing asset makes Content.Load throw and stops LoadContent.
        /// </summary>
        void LoadVariousTextures()
        {
            

            gameBackground = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/plain screen");
            gameStartScreen = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/start_screen");
            mainMenuScreen = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/menu screens");
            optionsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/options");
            settingsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/settings_screen");
            howToPlayTex = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/how_to_play_screen"); 
            hallOfFameTex = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/hall_of_fame_screen");
            creditsScreen = Content.Load<Texture2D>("Textures/Menu/Screens/Menu/credits_screen");
            controlScreen = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/controls_screen1");
            loadingTex = Content.Load<Texture2D>("Textures/General/loading8");

            ////Load buttons  
            buttonTexture_A = Content.Load<Texture2D>("Textures/Menu/Buttons/General/A");
            buttonTexture_B = Content.Load<Texture2D>("Textures/Menu/Buttons/General/B");
            buttonTexture_X = Content.Load<Texture2D>("Textures/Menu/Buttons/General/X");
            buttonTexture_Y = Content.Load<Texture2D>("Textures/Menu/Buttons/General/Y");
        }

        /// <summary>
        /// Fills the tutorial, arrow and HUD textures, storing most of them on static SceneEnv
        /// fields. It sets SceneEnv.IsVariousTexturesTwoLoaded only after every load has returned,
        /// so an exception in any load leaves the flag false.
        /// </summary>
        void LoadVariousTexturesTwo()
        {
            //Various 2D Textures used in different locations/ different screens
            leftButton = Content.Load<Texture2D>("Textures/General/TutTex/LB");
            rightButton = Content.Load<Texture2D>("Textures/General/TutTex/RB");
            textureOne = Content.Load<Texture2D>("Textures/General/TutTex/1");
            textureTwo = Content.Load<Texture2D>("Textures/General/TutTex/2");
            textureThree = Content.Load<Texture2D>("Textures/General/TutTex/3");
            textureGO = Content.Load<Texture2D>("Textures/General/TutTex/go");
            tutorialModeTex = Content.Load<Texture2D>("Textures/General/TutTex/tutorial");
            tutorialSkipTex = Content.Load<Texture2D>("Textures/General/TutTex/X_skip");

            // Game Options Textures
            leftArrow = Content.Load<Texture2D>("Textures/Menu/Buttons/General/left_arrow");
            rightArrow = Content.Load<Texture2D>("Textures/Menu/Buttons/General/right_arrow");
            // End of Game Options texture and font


            //End of Various Textures and 2d Fonts




            //Load Tutorial Mode Window
            SceneEnv.scriptSceneTextures = new Texture2D[3];

            // XNA's ContentManager caches assets by name, so repeated loads of tScreen_1 and
            // controls_screen1 here, and of controls_screen1 in LoadVariousTextures, return the
            // same cached instance.
            SceneEnv.scriptSceneTextures[0] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_1");
            SceneEnv.scriptSceneTextures[1] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_2"); 
            SceneEnv.scriptSceneTextures[2] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/controls_screen1");

            SceneEnv.scriptSceneTextures1 = new Texture2D[3];

            SceneEnv.scriptSceneTextures1[0] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_1");
            SceneEnv.scriptSceneTextures1[1] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_3"); 
            SceneEnv.scriptSceneTextures1[2] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/controls_screen1");
            SceneEnv.scriptSceneTextures2 = new Texture2D[3];

            SceneEnv.scriptSceneTextures2[0] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_1");
            SceneEnv.scriptSceneTextures2[1] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/tScreen_4");
            SceneEnv.scriptSceneTextures2[2] = Content.Load<Texture2D>("Textures/Menu/Screens/TutorialScreens/controls_screen1");
            //End


            //HUD Textures to be displayed in game(HUD)
            SceneEnv.healthTexture = Content.Load<Texture2D>("Textures/HudTex/health_1");
            SceneEnv.ammoBarTex = Content.Load<Texture2D>("Textures/NewHudTex/emo bar1");
            SceneEnv.bloodSplatterTex = Content.Load<Texture2D>("Textures/NewHudTex/money3");
            SceneEnv.civilian1Texture = Content.Load<Texture2D>("Textures/NewHudTex/gunman_location");
            SceneEnv.heliYTex = Content.Load<Texture2D>("Textures/NewHudTex/heli_yellow");
            SceneEnv.heliRTex = Content.Load<Texture2D>("Textures/NewHudTex/heli_red");
            SceneEnv.paraYTex = Content.Load<Texture2D>("Textures/NewHudTex/pera_yellow");
            SceneEnv.paraRTex = Content.Load<Texture2D>("Textures/NewHudTex/pera_red");

            SceneEnv.levelStartInfoTex = Content.Load<Texture2D>("Textures/NewHudTex/circle_yello");



            SceneEnv.PlayerHurtTexture = Content.Load<Texture2D>("Textures/General/blood_3");
            //End HUD Textures

            SceneEnv.IsVariousTexturesTwoLoaded = true;
        }
       
        /// <summary>
        /// Replaces the level-one dialogue with a new four-slot array; the array is sized exactly
        /// to its four lines, so adding a fifth line means raising the size or the assignment
        /// throws IndexOutOfRangeException.
        /// </summary>
        void LoadDialoguesForLevels()
        {
            SceneEnv.dialoguesForLevel1 = new string[4];
            SceneEnv.dialoguesForLevel1[0] = "Adam:  Looks like you are in search of something?";
            SceneEnv.dialoguesForLevel1[1] = "Clive: Ya, looking for my lost girlfriend"; 
            SceneEnv.dialoguesForLevel1[2] = "Adam:  You will find her, but first you need to relax";
            SceneEnv.dialoguesForLevel1[3] = "Clive: Relax?";

            
        }

        #endregion


    }
}
