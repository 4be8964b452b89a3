/*
 * Builds the front-end menu screens and the pause screen, and fills the shared SceneEnv object
 * with fixed collision boxes and ladder positions for four buildings. LoadMenu registers six
 * numbered screens in MainMenuSystem and then configures each item through MenuScreenList and
 * lstMenuItems by index, so each AddMenuItem call must come before the lines that set up its
 * index. The pillar and ladder methods place their geometry relative to each building's base
 * vector or a 200-unit grid, and scale horizontal offsets by moveScale, so moveScale must hold its
 * final value before they run. Pillar boxes come from ReturnPillarBoundingBox, which adds
 * SceneEnv's pillar offsets to a position. The pillar, block and floor-ladder methods append to
 * their lists, so a second call adds duplicates, while LoadBuildingBoxes and BaseLadderSet
 * assignments overwrite.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


using QualeNix;

namespace Zombominous
{
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Every texture here comes through Content.Load, and the XNA ContentManager caches assets
        /// by name, so the repeated loads of "off", "on", "play_2" and "options_2" return the
        /// instance loaded the first time rather than reading the file again.
        /// </summary>
        private void LoadMenu()
        {
            // The numbered list below is the contract for the rest of the method: the second
            // argument of each AddMenuScreen call equals the index later used in MenuScreenList,
            // and item targets such as Play's 2 refer to those numbers, so inserting or reordering
            // a screen means renumbering both places.
            MainMenuSystem = new MenuSystem(gameBackground);
            //Setting all menu screens
            // 0 :- Drive Stap 
            // 1 :- Main Menu
            // 2 :- Game Mode 
            // 3 :- Options
            // 4 :- How To Play
            // 5 :- Hall Of Fame
            MainMenuSystem.AddMenuScreen(gameStartScreen, 0, 0);
            // The main menu's third argument is 4, the same as the number of items added to screen
            // 1 further down.
            MainMenuSystem.AddMenuScreen(mainMenuScreen, 1, 4);
            // Screen 2 reuses the gameStartScreen image already given to screen 0, and its third
            // argument 2 equals the two mode items added to it below.
            MainMenuSystem.AddMenuScreen(gameStartScreen, 2, 2);
            MainMenuSystem.AddMenuScreen(optionsScreen, 3, 0);
            // Screens 4 and 5 receive no menu items below; they only show their image and are set
            // further down to lead back to screen 1.
            MainMenuSystem.AddMenuScreen(howToPlayTex, 4, 0);
            MainMenuSystem.AddMenuScreen(hallOfFameTex, 5, 0);


            //Main Menu
            MainMenuSystem.MenuScreenList[1].NoNextScreenPresent = false;
            // The second argument of each main-menu item matches a screen number from the list
            // above: Play goes to 2, Options to 3, HowToPlay to 4 and Creidts to 5, although
            // screen 5 is listed as Hall Of Fame and draws hallOfFameTex. The item text "Creidts"
            // is kept as written.
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Play", 2, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/play_2");
            // Main-menu buttons share x 300 and step down by 100 in y, from 200 for Play to 500
            // for the fourth item, so a fifth button would go to y 600.
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(300, 200);
            // Each item in this method has IsLocked set to false explicitly right after it is
            // added, and a new item should follow the same pattern.
            MainMenuSystem.MenuScreenList[1].lstMenuItems[0].IsLocked = false;
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Options", 3, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/options_2");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(300, 300);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[1].IsLocked = false;
            MainMenuSystem.MenuScreenList[1].AddMenuItem("HowToPlay", 4, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/how_to_play_2");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(300, 400);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[2].IsLocked = false;
            MainMenuSystem.MenuScreenList[1].AddMenuItem("Creidts", 5, 0);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/credits_2");
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(300, 500);
            MainMenuSystem.MenuScreenList[1].lstMenuItems[3].IsLocked = false;

            //Game Play Menu 
            MainMenuSystem.MenuScreenList[2].NoNextScreenPresent = false;
            // 100 is not one of the screen numbers 0 to 5; the inline comment marks it as the
            // action scene. Normal and Expert pass identical arguments (100 and 1) and differ only
            // in text, texture and position.
            MainMenuSystem.MenuScreenList[2].AddMenuItem("Normal", 100/*ActionSceen*/, 1);
            // Normal reuses the main menu's play_2 texture, while Expert uses survival_2.
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/play_2");
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].position = new Vector2(300, 250);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[0].IsLocked = false;
            MainMenuSystem.MenuScreenList[2].AddMenuItem("Expert", 100/*ActionSceen*/, 1);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/survival_2");
            // The two mode buttons sit at y 250 and 380, 130 apart, unlike the 100-unit steps on
            // the other screens.
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].position = new Vector2(300, 380);
            MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = false;
            
            //Options Screeen
            MainMenuSystem.MenuScreenList[3].NoNextScreenPresent = false;
            // Each of the four option items is a two-state toggle. IsHavingSubItem enables it,
            // SubItemOnTex and SubItemOffTex give its two images, and IsSubItemOn sets the
            // starting state. Music, Volume and Vibration start on, and InvertY starts off.
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Music",100/*ActionSceen*/,1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/music_2");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].position = new Vector2(300, 200);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/on");
            // The item named Volume draws the sfx_2 texture.
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Volume",100/*ActionSceen*/,1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/sfx_2");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].position = new Vector2(300, 300);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/on");
            MainMenuSystem.MenuScreenList[3].AddMenuItem("Vibration",100/*ActionSceen*/,1);
            // Vibration has no texture of its own and reuses options_2, the same image as the main
            // menu's Options button.
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/options_2");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].position = new Vector2(300, 400);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsHavingSubItem = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsSubItemOn = true;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/on");
            MainMenuSystem.MenuScreenList[3].AddMenuItem("InvertY",100/*ActionSceen*/,1);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/invert_y_2");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].position = new Vector2(300, 500);
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsLocked = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsHavingSubItem = true;
            // InvertY is the only toggle that starts in the off state.
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsSubItemOn = false;
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/off");
            MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/on");

            //How to play
            MainMenuSystem.MenuScreenList[4].NoNextScreenPresent = true;
            // With NoNextScreenPresent true and no items, the how-to-play screen's only route is
            // back through PreviousScreenNumber 1, the main menu.
            MainMenuSystem.MenuScreenList[4].PreviousScreenNumber =1; 
            // Hall Of fame
            MainMenuSystem.MenuScreenList[5].NoNextScreenPresent = true;
            // The hall-of-fame screen, reached from the main menu's credits button, also returns
            // to screen 1.
            MainMenuSystem.MenuScreenList[5].PreviousScreenNumber = 1; 



            // PauseScreen is a separate MenuScreene built with the arguments (gameBackground, 2,
            // 0) and is never added to MainMenuSystem, so it is not reachable through
            // MenuScreenList and must be handled through this field.
            PauseScreen = new MenuScreene(gameBackground,2,0);
            PauseScreen.NoNextScreenPresent = false;
            // All three pause items pass the same arguments, 100 and 200, and differ only in text,
            // texture and position. They are stacked at x 300 and y 250, 350 and 450.
            PauseScreen.AddMenuItem("Resume", 100/*ActionSceen*/, 200);
            PauseScreen.lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/resume_2");
            PauseScreen.lstMenuItems[0].position = new Vector2(300, 250);
            PauseScreen.lstMenuItems[0].IsLocked = false;
            PauseScreen.AddMenuItem("Controls", 100/*ActionSceen*/, 200);
            PauseScreen.lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/controls_2");
            PauseScreen.lstMenuItems[1].position = new Vector2(300, 350);
            PauseScreen.lstMenuItems[1].IsLocked = false;
            PauseScreen.AddMenuItem("Back To Menu", 100/*ActionSceen*/, 200);
            PauseScreen.lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/back_to_menu_2");
            PauseScreen.lstMenuItems[2].position = new Vector2(300, 450);
            PauseScreen.lstMenuItems[2].IsLocked = false;
        }

        /// <summary>
        /// Appends two fixed world-space boxes to buildingBlocksBB. Each box is 4 wide in x (-32 to
        /// -28), 10 tall (-5 to 5) and 12 deep in z. The second is the first moved +200 in z: -176
        /// + 200 = 24 and -164 + 200 = 36.
        /// </summary>
        public void LoadBuildingBlocksBBoxes()
        {
            SceneEnv.buildingBlocksBB.Add(new BoundingBox(new Vector3(-32f,-5,-176),new Vector3(-28,5,-164)));
            SceneEnv.buildingBlocksBB.Add(new BoundingBox(new Vector3(-32, -5, +24),new Vector3(-28,5, 36)));
        }
        /// <summary>
        /// Adds 12 pillar boxes around each of the four buildings, 48 in all, into one list per
        /// building. The offsets from each base vector form a ring. The front row sits at z
        /// +0.4·moveScale and the back row at z -0.4·moveScale, each with x at -0.4, -0.15, +0.15
        /// and +0.4 times moveScale. Each side adds two more pillars at x ±0.4 and z ±0.15. With
        /// moveScale = 100, the offsets are ±40 and ±15.
        /// </summary>
        public void LoadPillarBoundingBoxes()
        {
            // Front row of the first building. For example, with moveScale = 100, this first
            // pillar sits at base + (-40, 0, 40), and its box is that point plus pillarBBOffsetLow
            // and pillarBBOffsetHigh.
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0 , moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.4f, 0 , moveScale * 0.4f)));

            // Two middle pillars on the -x side. The corners at z ±0.4 are already in the front
            // and back rows, so only z ±0.15 is added here.
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0,  moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.15f)));

            // Back row, the same four x positions as the front row but mirrored to z
            // -0.4·moveScale.
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.4f)));

            // Two middle pillars on the +x side, completing the ring of 12 for this building.
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes1stB.Add(ReturnPillarBoundingBox(SceneEnv.firstBuildingBaseVector + new Vector3(moveScale * 0.4f, 0,-moveScale*0.15f)));



            // The second building uses the same 12 offsets in the same order, changing only the
            // base vector and the target list. A change to the pillar layout has to be repeated in
            // all four blocks to keep them alike.
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.4f,0, -moveScale * 0.15f)));

            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.4f,0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes2ndB.Add(ReturnPillarBoundingBox(SceneEnv.secondBuildingBaseVector + new Vector3(moveScale * 0.4f,0,-moveScale * 0.15f)));


            // Third building, the same 12 offsets from thirdBuildingBaseVector.
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0,-moveScale * 0.15f)));

            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes3rdB.Add(ReturnPillarBoundingBox(SceneEnv.thirdBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.15f)));
            
            // Fourth building, the same 12 offsets from fourthBuildingBaseVector.
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.4f,0, -moveScale * 0.15f)));

            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(-moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.15f, 0, -moveScale * 0.4f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.4f)));

            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, moveScale * 0.15f)));
            SceneEnv.lstBoundingBoxes4thB.Add(ReturnPillarBoundingBox(SceneEnv.fourthBuildingBaseVector + new Vector3(moveScale * 0.4f, 0, -moveScale * 0.15f)));
        }
        /// <summary>
        /// Despite the parameter name, callers pass a world position (a building base vector plus
        /// an offset). The box runs from localPos + pillarBBOffsetLow to localPos +
        /// pillarBBOffsetHigh. XNA's BoundingBox constructor stores these as Min and Max without
        /// reordering, so the low offset must be no greater than the high offset on every axis, or
        /// intersection tests will misbehave.
        /// </summary>
        public BoundingBox ReturnPillarBoundingBox(Vector3 localPos)
        {
            return new BoundingBox(localPos + SceneEnv.pillarBBOffsetLow, localPos + SceneEnv.pillarBBOffsetHigh);
        }

        /// <summary>
        /// Overwrites the four building boxes rather than appending. Each box is 100 wide in x and
        /// z and runs from y -1 to 240, so points at ground level y 0 fall inside. In x and z their
        /// centres are (0, -200), (0, 0), (200, 0) and (200, -200), a 2×2 grid spaced 200 apart.
        /// The ladder offsets of ±200 below follow the same grid.
        /// </summary>
        private void LoadBuildingBoxes()
        {
            //First building offset
            SceneEnv.firstBuildingBox = new BoundingBox(new Vector3(-50f, -1.0f, -250f), new Vector3(50f, 240.0f, -150f));
            //Second building offset
            SceneEnv.secondBuildingBox = new BoundingBox(new Vector3(-50f, -1.0f, -50f), new Vector3(50f, 240.0f, 50f));
            //Third building offset
            SceneEnv.thirdBuildingBox = new BoundingBox(new Vector3(150f, -1.0f, -50f), new Vector3(250f, 240.0f, 50f));
            //Fourth building offset
            SceneEnv.fourthBuildingBox = new BoundingBox(new Vector3(150f, -1.0f, -250f), new Vector3(250f, 240.0f, -150f));
        }
        
        /// <summary>
        /// Builds two ladders per building on the ground level, then copies all eight upward into
        /// ten per-level lists. Pairs 0–1, 2–3, 4–5 and 6–7 are offset in x and z by (0, -200), (0,
        /// 0), (200, 0) and (200, -200), matching the building box centres. In each pair, the even
        /// entry is the front one at x -0.4·moveScale and z -0.35·moveScale, and the odd entry sits
        /// at the opposite corner, x +0.4 and z +0.35.
        /// </summary>
        public void LoadBaseLadderPositions()
        {
            SceneEnv.BaseLadderSet = new LadderSet[8];
            //Front LADDER SET 0
            SceneEnv.BaseLadderSet[0].ladderStart = new Vector3(-moveScale * 0.4f, 0, -moveScale * 0.35f - 200);
            // A front ladder climbs 20 in y while moving +8 in z. For example, with moveScale =
            // 100, ladder 0 runs from (-40, 0, -235) to (-40, 20, -227).
            SceneEnv.BaseLadderSet[0].ladderEnd   = new Vector3(-moveScale * 0.4f, 20, -moveScale * 0.35f - 200 + 8);
            SceneEnv.BaseLadderSet[0].IsItFrontOne = true;
            //Left LADDER SET 1
            SceneEnv.BaseLadderSet[1].ladderStart = new Vector3(moveScale * 0.4f, 0 , moveScale * 0.35f - 200); // -200 for offset
            // The non-front ladder of the pair climbs the same 20 in y but moves -8 in z, toward
            // the building's centre line from the other side. With moveScale = 100, it runs from
            // (40, 0, -165) to (40, 20, -173).
            SceneEnv.BaseLadderSet[1].ladderEnd =   new Vector3(moveScale * 0.4f, 20 ,moveScale * 0.35f - 200 - 8);
            SceneEnv.BaseLadderSet[1].IsItFrontOne = false;
            //Front LADDER SET 2
            SceneEnv.BaseLadderSet[2].ladderStart = new Vector3(-moveScale*0.4f, 0 ,-moveScale*0.35f);
            SceneEnv.BaseLadderSet[2].ladderEnd = new Vector3(-moveScale*0.4f, 20, -moveScale*0.35f + 8);
            SceneEnv.BaseLadderSet[2].IsItFrontOne = true;
            //Left LADDER SET 3
            SceneEnv.BaseLadderSet[3].ladderStart = new Vector3(moveScale*0.4f, 0, moveScale*0.35f);
            SceneEnv.BaseLadderSet[3].ladderEnd = new Vector3 (moveScale*0.4f, 20, moveScale*0.35f - 8);
            SceneEnv.BaseLadderSet[3].IsItFrontOne = false;


            //Backside of the house LADDER SET 4
            SceneEnv.BaseLadderSet[4].ladderStart = new Vector3(-moveScale * 0.4f + 200, 0, -moveScale * 0.35f);
            SceneEnv.BaseLadderSet[4].ladderEnd = new Vector3(-moveScale * 0.4f + 200, 20, -moveScale * 0.35f + 8);
            SceneEnv.BaseLadderSet[4].IsItFrontOne = true;
            SceneEnv.BaseLadderSet[5].ladderStart = new Vector3(moveScale * 0.4f + 200, 0, moveScale * 0.35f);
            SceneEnv.BaseLadderSet[5].ladderEnd = new Vector3(moveScale * 0.4f + 200, 20, moveScale * 0.35f - 8);
            SceneEnv.BaseLadderSet[5].IsItFrontOne = false;


            //Front LADDER SET 6
            SceneEnv.BaseLadderSet[6].ladderStart = new Vector3(-moveScale * 0.4f + 200, 0, -moveScale * 0.35f - 200);
            SceneEnv.BaseLadderSet[6].ladderEnd = new Vector3(-moveScale * 0.4f + 200, 20, -moveScale * 0.35f - 200 + 8);
            SceneEnv.BaseLadderSet[6].IsItFrontOne = true;
            //Left LADDER SET 7
            SceneEnv.BaseLadderSet[7].ladderStart = new Vector3(moveScale * 0.4f + 200, 0, moveScale * 0.35f - 200); // -200 for offset
            SceneEnv.BaseLadderSet[7].ladderEnd = new Vector3(moveScale * 0.4f + 200, 20, moveScale * 0.35f - 200 - 8);
            SceneEnv.BaseLadderSet[7].IsItFrontOne = false;
            //Making 2nd floor ladders
            for (int i = 0; i < 8; i++)
            {
	            // Each pass copies one base ladder raised by 20 and keeps its front flag. A fresh
	            // LadderSet is made every iteration so that the eight list entries stay distinct
	            // even though the sampleLadderSet field is reused. The list named 1st holds
	            // ladders that start at y 20.
	            sampleLadderSet = new LadderSet();
	            sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 20, 0);
	            sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 20, 0);
	            sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
	            SceneEnv.lstBaseLadderSet1st.Add(sampleLadderSet);
            }
            
            //Third floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Same copy raised by 40, into the list named 2nd.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 40, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 40, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet2nd.Add(sampleLadderSet);
            }
            
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Same copy raised by 60, into the list named 3rd.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 60, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 60, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet3rd.Add(sampleLadderSet);
            }
            
            //fourth floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Same copy raised by 80, into the list named 4th.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 80, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 80, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet4th.Add(sampleLadderSet);
            }
            
            //5th floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // This pass raises the ladders by moveScale instead of a fixed number, so its
                // height follows moveScale. The passes before and after it use 80 and 120.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, moveScale, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, moveScale, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet5th.Add(sampleLadderSet);
            }
            
            //6th floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Raised by 120, into the list named 6th.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 120, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 120, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet6th.Add(sampleLadderSet);
            }
            //7th floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Raised by 140, into the list named 7th.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 140, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 140, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet7th.Add(sampleLadderSet);
            }
            //8th floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Raised by 160, into the list named 8th.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 160, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 160, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet8th.Add(sampleLadderSet);
            }

            //9th flore
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // Raised by 180, into the list named 9th.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 180, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 180, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet9th.Add(sampleLadderSet);
            }

            //10th floor
            for (int i = 0; i < 8; i++)
            {
                sampleLadderSet = new LadderSet();
                // The highest copies are raised by 200, so each ladder ends at y 200 + 20 = 220,
                // below the building boxes' top at 240. Every per-level list receives exactly
                // eight entries per call, in the same order as BaseLadderSet.
                sampleLadderSet.ladderStart = SceneEnv.BaseLadderSet[i].ladderStart + new Vector3(0, 200, 0);
                sampleLadderSet.ladderEnd = SceneEnv.BaseLadderSet[i].ladderEnd + new Vector3(0, 200, 0);
                sampleLadderSet.IsItFrontOne = SceneEnv.BaseLadderSet[i].IsItFrontOne;
                SceneEnv.lstBaseLadderSet10th.Add(sampleLadderSet);
            }
        }

    }
}
