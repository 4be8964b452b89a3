/*
 * Builds the game's menu screens, the pause screen and the shop catalogue by loading textures
 * through the content manager and setting up shared menu objects. LoadMenu creates MainMenuSystem,
 * registers six screens under indices 0 to 5, and then fills screens 1 to 5 by index through
 * MenuScreenList. It also builds a separate GameModeSelectScreen. LoadGameModeNPauseMenu builds
 * PauseScreen and then raises a loaded flag on SceneEnv. LoadShoppingScreenItems appends five
 * ShoppingItem entries to SceneEnv.lstShoppingItems. Every item below is reached by its position
 * in lstMenuItems, so these lists are expected to be empty when each block starts and to grow by
 * one per AddMenuItem call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace QualeNix
{
public partial class StarterGame : Microsoft.Xna.Framework.Game
{
/// <summary>
/// Screens must be registered before the per-screen blocks below run, because those blocks index
/// MenuScreenList[1] to [5] directly and would fail on a missing entry. Indices 0 and 2 both get
/// gameStartScreen as their image.
/// </summary>
private void LoadMenu()
{
// The new system keeps gameBackground, and each later AddMenuScreen call hangs a screen off this
// single instance.
MainMenuSystem = new MenuSystem(gameBackground);
//main stuff goes in the begining....

//MenuScreenList[0] is the Attract Screen..

MainMenuSystem.AddMenuScreen(gameStartScreen, 0, 0);


//menuscreen[1]
MainMenuSystem.AddMenuScreen(mainMenuScreen, 1, 4);


//menuscreen[2]
MainMenuSystem.AddMenuScreen(gameStartScreen, 2, 2);


// Screens 3, 4 and 5 are the destinations of the main menu's Options, HowToPlay and Creidts items
// further down, which pass 3, 4 and 5 as their second argument.
MainMenuSystem.AddMenuScreen(optionsScreen, 3, 0);
MainMenuSystem.AddMenuScreen(howToPlayTex, 4, 0);
MainMenuSystem.AddMenuScreen(hallOfFameTex, 5, 0);




// The main menu is marked as having further screens. Its four items point on to screens 2, 3, 4
// and 5 by the second AddMenuItem argument, while Play targets screen 2.
MainMenuSystem.MenuScreenList[1].NoNextScreenPresent = false;
// Each AddMenuItem is followed by lstMenuItems[n] with n counting up from 0, which relies on the
// call appending. Inserting or removing an item means renumbering every index after it on the same
// screen.
MainMenuSystem.MenuScreenList[1].AddMenuItem("Play", 2, 0);
// ItemTexure is drawn when the item is not selected, and ItemTextureSel is its selected
// counterpart. The content manager caches loaded assets by name, so the same path loaded twice, as
// with play and play_sel here and on screen 2, gives back one shared texture.
MainMenuSystem.MenuScreenList[1].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/play");
MainMenuSystem.MenuScreenList[1].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/play_sel");
// Positions are fixed pixel coordinates. Play sits at x 600, and the other three are stacked at x
// 500 with 100-pixel steps in y.
MainMenuSystem.MenuScreenList[1].lstMenuItems[0].position = new Vector2(600.0f, 200.0f);
MainMenuSystem.MenuScreenList[1].lstMenuItems[0].IsLocked = false;

MainMenuSystem.MenuScreenList[1].AddMenuItem("Options", 3, 0);
MainMenuSystem.MenuScreenList[1].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/option");
MainMenuSystem.MenuScreenList[1].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/options_sel");
MainMenuSystem.MenuScreenList[1].lstMenuItems[1].position = new Vector2(500.0f, 300.0f);
MainMenuSystem.MenuScreenList[1].lstMenuItems[1].IsLocked = false;

MainMenuSystem.MenuScreenList[1].AddMenuItem("HowToPlay", 4, 0);
MainMenuSystem.MenuScreenList[1].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/how_to_play");
MainMenuSystem.MenuScreenList[1].lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/how_to_play_sel");
MainMenuSystem.MenuScreenList[1].lstMenuItems[2].position = new Vector2(500.0f, 400.0f);
MainMenuSystem.MenuScreenList[1].lstMenuItems[2].IsLocked = false;

MainMenuSystem.MenuScreenList[1].AddMenuItem("Creidts", 5, 0);
MainMenuSystem.MenuScreenList[1].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/credits");
MainMenuSystem.MenuScreenList[1].lstMenuItems[3].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/credits_sel");
MainMenuSystem.MenuScreenList[1].lstMenuItems[3].position = new Vector2(500.0f, 500.0f);
MainMenuSystem.MenuScreenList[1].lstMenuItems[3].IsLocked = false;

// Screen 2 holds two items, Normal and Expert, both passing 100 and 1 where the main menu items
// pass a screen index and 0.
MainMenuSystem.MenuScreenList[2].NoNextScreenPresent = false;
MainMenuSystem.MenuScreenList[2].AddMenuItem("Normal", 100, 1);
MainMenuSystem.MenuScreenList[2].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/play");
MainMenuSystem.MenuScreenList[2].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/play_sel");
MainMenuSystem.MenuScreenList[2].lstMenuItems[0].position = new Vector2(500.0f, 250.0f);
MainMenuSystem.MenuScreenList[2].lstMenuItems[0].IsLocked = false;

MainMenuSystem.MenuScreenList[2].AddMenuItem("Expert", 100, 1);
// Expert uses the same survival_2 texture from the older MenuButtons folder for both states, so
// selecting it gives no visible change of image.
MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/survival_2");
MainMenuSystem.MenuScreenList[2].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtons/survival_2");
MainMenuSystem.MenuScreenList[2].lstMenuItems[1].position = new Vector2(500.0f, 380.0f);
MainMenuSystem.MenuScreenList[2].lstMenuItems[1].IsLocked = false;

// The options screen holds five toggle items. Each sets IsHavingSubItem, gets on and off textures,
// and starts with IsSubItemOn giving its initial state.
MainMenuSystem.MenuScreenList[3].NoNextScreenPresent = false;
MainMenuSystem.MenuScreenList[3].AddMenuItem("Music", 100, 1);
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/music");
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/music_sel");
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].position = new Vector2(500.0f, 170.0f);
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsLocked = false;
// Music, Volume and Vibration start with their sub item on. InvertY and ZoomSwap further down
// start off.
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsHavingSubItem = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].IsSubItemOn = true;
// The off and on textures are loaded once per toggle item, but the cache means all five items
// share the same two texture objects.
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/off");
MainMenuSystem.MenuScreenList[3].lstMenuItems[0].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/on");

MainMenuSystem.MenuScreenList[3].AddMenuItem("Volume", 100, 1);
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/sfx");
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/sfx_sel");
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].position = new Vector2(500.0f, 250.0f);
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsLocked = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsHavingSubItem = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].IsSubItemOn = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/off");
MainMenuSystem.MenuScreenList[3].lstMenuItems[1].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/on");

MainMenuSystem.MenuScreenList[3].AddMenuItem("Vibration", 100, 1);
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/vibration");
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/vibration_sel");
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].position = new Vector2(500.0f, 330.0f);
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsLocked = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsHavingSubItem = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].IsSubItemOn = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/off");
MainMenuSystem.MenuScreenList[3].lstMenuItems[2].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/on");

MainMenuSystem.MenuScreenList[3].AddMenuItem("InvertY", 100, 1);
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/invert_y");
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/invert_y_sel");
// The toggle rows use uneven y steps: 170, 250, 330, 410 and 490 give an 80-pixel gap throughout.
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].position = new Vector2(500.0f, 410.0f);
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsLocked = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsHavingSubItem = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].IsSubItemOn = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/off");
MainMenuSystem.MenuScreenList[3].lstMenuItems[3].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/on");


MainMenuSystem.MenuScreenList[3].AddMenuItem("ZoomSwap", 100, 1);
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/zoom_buttons");
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/zoom_buttons_sel");
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].position = new Vector2(500.0f, 490.0f);
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].IsLocked = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].IsHavingSubItem = true;
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].IsSubItemOn = false;
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].SubItemOffTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/off");
MainMenuSystem.MenuScreenList[3].lstMenuItems[4].SubItemOnTex = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/on");


// Screens 4 and 5 get no items. They are flagged as having no next screen, and
// PreviousScreenNumber 1 points back to the main menu, the screen whose HowToPlay and Creidts
// items lead here.
MainMenuSystem.MenuScreenList[4].NoNextScreenPresent = true;
MainMenuSystem.MenuScreenList[4].PreviousScreenNumber = 1;

MainMenuSystem.MenuScreenList[5].NoNextScreenPresent = true;
MainMenuSystem.MenuScreenList[5].PreviousScreenNumber = 1;




// GameModeSelectScreen is a standalone MenuScreene built with 4 and 0. It is not passed to
// MainMenuSystem.AddMenuScreen here, so it is reached only through this field.
GameModeSelectScreen = new MenuScreene(gameBackground, 4, 0);
GameModeSelectScreen.NoNextScreenPresent = false;
// Every game mode item passes 100 and 200, the same pair the pause items use. Besides the normal
// and selected textures, each also gets a locked pair.
GameModeSelectScreen.AddMenuItem("Attack1", 100, 200);

GameModeSelectScreen.lstMenuItems[0].ItemTexure		=	Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Raid");
GameModeSelectScreen.lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Raid_sel");
// The locked textures are only assigned here. All four modes set IsLocked to false below, so this
// method starts every mode unlocked.
GameModeSelectScreen.lstMenuItems[0].ItemTexureLocked = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/raid_locked");
GameModeSelectScreen.lstMenuItems[0].ItemTexureLockedSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/raid_locked_sel");

GameModeSelectScreen.lstMenuItems[0].position = new Vector2(500.0f, 200.0f);
GameModeSelectScreen.lstMenuItems[0].IsLocked = false;



GameModeSelectScreen.AddMenuItem("Attack2", 100, 200);
GameModeSelectScreen.lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Seize");
GameModeSelectScreen.lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Seize_sel");
GameModeSelectScreen.lstMenuItems[1].ItemTexureLocked = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/seize_locked");
GameModeSelectScreen.lstMenuItems[1].ItemTexureLockedSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/seize_locked_sel");
GameModeSelectScreen.lstMenuItems[1].position = new Vector2(500.0f, 300.0f);
GameModeSelectScreen.lstMenuItems[1].IsLocked = false;


GameModeSelectScreen.AddMenuItem("Attack3", 100, 200);
GameModeSelectScreen.lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Assault");
GameModeSelectScreen.lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Assault_sel");
GameModeSelectScreen.lstMenuItems[2].ItemTexureLocked = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/Assault_locked");
// Asset paths must match content names exactly, including case and spelling. Assaul_locked_sel,
// Outbrea_sel and outbreak_lock_sel are loaded as written, and any rename must be mirrored in the
// content project.
GameModeSelectScreen.lstMenuItems[2].ItemTexureLockedSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/Assaul_locked_sel");

GameModeSelectScreen.lstMenuItems[2].position = new Vector2(500.0f, 400.0f);
GameModeSelectScreen.lstMenuItems[2].IsLocked = false;


GameModeSelectScreen.AddMenuItem("Attack4", 100, 200);
GameModeSelectScreen.lstMenuItems[3].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Outbreak");
GameModeSelectScreen.lstMenuItems[3].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Outbrea_sel");
GameModeSelectScreen.lstMenuItems[3].ItemTexureLocked = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/outbreak_locked");
GameModeSelectScreen.lstMenuItems[3].ItemTexureLockedSel = Content.Load<Texture2D>("Textures/Menu/Buttons/GameModeButtons/Locked/outbreak_lock_sel");

GameModeSelectScreen.lstMenuItems[3].position = new Vector2(500.0f, 500.0f);
GameModeSelectScreen.lstMenuItems[3].IsLocked = false;




}

/// <summary>
/// Builds the three-item pause screen and then records on SceneEnv that it has been loaded.
/// </summary>
private void LoadGameModeNPauseMenu()
{
// Resume, Controls and Back To Menu sit at y 250, 350 and 450, all at x 500, and are indexed 0 to
// 2 in that order.
PauseScreen = new MenuScreene(gameBackground, 2, 0);
PauseScreen.NoNextScreenPresent = false;
PauseScreen.AddMenuItem("Resume",100,200);
PauseScreen.lstMenuItems[0].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/resume");
PauseScreen.lstMenuItems[0].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/resume_sel");
PauseScreen.lstMenuItems[0].position = new Vector2(500.0f, 250.0f);
PauseScreen.lstMenuItems[0].IsLocked = false;

PauseScreen.AddMenuItem("Controls",100,200);
PauseScreen.lstMenuItems[1].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/controls");
PauseScreen.lstMenuItems[1].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/controls_sel");
PauseScreen.lstMenuItems[1].position = new Vector2(500.0f, 350.0f);
PauseScreen.lstMenuItems[1].IsLocked = false;

PauseScreen.AddMenuItem("Back To Menu",100,200);
PauseScreen.lstMenuItems[2].ItemTexure = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/back_to_menu");
PauseScreen.lstMenuItems[2].ItemTextureSel = Content.Load<Texture2D>("Textures/Menu/Buttons/MenuButtonsNew/back_to_menu_sel");
PauseScreen.lstMenuItems[2].position = new Vector2(500.0f, 450.0f);
PauseScreen.lstMenuItems[2].IsLocked = false;





// The flag is set only after every pause item has its textures and position, so code that reads it
// sees a fully built PauseScreen.
SceneEnv.IsGameModeNPauseMenuLoaded = true;


}

#region ShoppingScreenItemsLoad
/// <summary>
/// Creates one ShoppingItem per index 0 to 4 and appends each one to SceneEnv.lstShoppingItems. The
/// list is not cleared, so each call adds five more entries.
/// </summary>
public void LoadShoppingScreenItems()
{
// The loop bound 5 must match the number of case labels. An index with no case would still be
// added, but with none of its fields set here.
for(int i=0;i < 5;i++)
{
	// shoppingItem is a field that is given a new instance on each pass. Only the list keeps
	// earlier items once the next pass overwrites the field.
	shoppingItem = new ShoppingItem(i);
	switch(i)
	{
		case 0 :
			shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/player health");
			shoppingItem.IsBought = true;
			shoppingItem.BasePrice = 50;
			shoppingItem.AmmoPrice = 50;
			// Each item's x offset is i times 1280, so the shop screens lie side by side in one
			// horizontal strip. For example, i = 3 gives 3 × 1280 = 3840.
			shoppingItem.position =  new Vector2(0.0f,0.0f);
			break;

		case 1 :
			shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/machinegun screen");
			shoppingItem.IsBought = true;
			shoppingItem.BasePrice = 50;
			shoppingItem.AmmoPrice = 50;
			shoppingItem.position =  new Vector2(1280.0f,0.0f);
			break;

		case 2 :
			shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/Whackbombs screen2");
			shoppingItem.IsBought = true;
			shoppingItem.BasePrice = 100;
			shoppingItem.AmmoPrice = 100;
			shoppingItem.position =  new Vector2(2560.0f,0.0f);
			break;

		case 3 :
			shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/electric bomb");
			shoppingItem.IsBought = true;
			shoppingItem.BasePrice = 100;
			shoppingItem.AmmoPrice = 100;
			shoppingItem.position =  new Vector2(3840.0f,0.0f);
			break;

		case 4 :
			shoppingItem.shoppingScreenTex = Content.Load<Texture2D>("Textures/Menu/Screens/ShoppingScreens/rocketLauncher screen");
			// The rocket launcher is the only entry that starts not bought. Its BasePrice of 2000
			// differs from its AmmoPrice of 100, whereas the other four use the same value for
			// both.
			shoppingItem.IsBought = false;
			shoppingItem.BasePrice = 2000;
			shoppingItem.AmmoPrice = 100;
			shoppingItem.position =  new Vector2(5120.0f,0.0f);
			break;

	}

// Items are appended in index order, so lstShoppingItems[i] is the item built with
// ShoppingItem(i), as long as the list was empty before the call.
SceneEnv.lstShoppingItems.Add(shoppingItem);

}

}
#endregion
}
}
