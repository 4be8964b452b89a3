/*
 * Turns controller presses into changes of the game's shared state for each phase: the front-end
 * menu screens, the opening script scenes, the teaching stage, game mode choice, the pause menu
 * and pausing itself, plus the hero's bounded movement and the camera's view matrix. Each Process
 * method reads the input helper with gamePlayerIndex, except the first menu screen, which polls
 * all four pads. The methods write fields such as gameState, ActiveScreenNumber,
 * SelectedItemOnScreen and many SceneEnv and Engine flags. Because these fields are shared, one
 * method's writes decide what another sees on later calls; for example, the pause menu sends the
 * game back to menu screen 1. Menu navigation on every list wraps from the last item to the first
 * and back, and many menu actions also play a named sound through Engine.GameSound.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using SynapseGaming.LightingSystem.Core;

namespace QualeNix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Checks all menu
        /// </summary>
        public void ProcessMenuInput()
        {
            // Screen 0 is handled apart from the rest: any of the four pads may press select or
            // cancel, whereas the other screens listen only to gamePlayerIndex.
            if (ActiveScreenNumber == 0)
            {
                // The loop maps i to PlayerIndex One through Four and polls each in turn; it does
                // not stop after a select, so the remaining pads are still checked in the same
                // call and localPlayerIndex always ends as PlayerIndex.Four.
                for (int i = 0; i < 4; i++)
                {
                    switch (i)
                    {
                        case 0:
                            {
                                localPlayerIndex = PlayerIndex.One;
                            }
                            break;
                        case 1:
                            {
                                localPlayerIndex = PlayerIndex.Two;
                            }
                            break;
                        case 2:
                            {
                                localPlayerIndex = PlayerIndex.Three;
                            }
                            break;
                        case 3:
                            {
                                localPlayerIndex = PlayerIndex.Four;
                            }
                            break;
                    }

                    // A select from any pad calls SelectGamePadDevice before moving to screen 1,
                    // so the pad choice is made before the next screen's input is read.
                    if (input.IsMenuSelect(localPlayerIndex, out playerIndex))
                    {
                        SelectGamePadDevice();
                        ActiveScreenNumber = 1;
                    }

                    // Cancel only raises IsExitRequested; acting on it is left to whatever reads
                    // that flag.
                    if (input.IsMenuCancel(localPlayerIndex, out playerIndex))
                    {
                        IsExitRequested = true;
                    }

                }

            }
            else
            {

                // Down steps forward and wraps: with 5 items, index 4 goes to 0, and every other
                // index goes up by one.
                if (input.IsMenuDown(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen < MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1)
                    {
                        SelectedItemOnScreen++;
                    }
                    else
                    {
                        SelectedItemOnScreen = 0;
                    }
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }

                // Up mirrors Down: with 5 items, index 0 wraps to 4. If both report true in one
                // call, both run, Down first and then Up.
                if (input.IsMenuUp(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen >= 1)
                    {
                        SelectedItemOnScreen--;
                    }
                    else
                    {
                        SelectedItemOnScreen = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1;

                    }
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }


                // A is handled before B below, so when A switches screens and resets the
                // selection, a B press seen in the same call acts on the new screen.
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    if (ActiveScreenNumber == 1)
                    {
                        // Indexes 0 to 3 share one rule: move to the item's NextScreenNumber
                        // unless it is 100, in which case the screen stays; either way the
                        // selection returns to the first item. Any index above 4 does nothing
                        // here.
                        switch (SelectedItemOnScreen)
                        {
                            case 0:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                    {
                                        ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                    }
                                    SelectedItemOnScreen = 0;
                                    
                                }
                                break;
                            case 1:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                    {
                                        ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                    }
                                    SelectedItemOnScreen = 0;
                                }
                                break;
                            case 2:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                    {
                                        ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                    }
                                    SelectedItemOnScreen = 0;
                                }
                                break;
                            case 3:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                    {
                                        ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                    }
                                    SelectedItemOnScreen = 0;
                                }
                                break;
                            case 4:
                                {
                                    // Any exception from ShowMarketplace is caught and replaced by
                                    // a message box for gamePlayerIndex with a single Ok button,
                                    // whose result is passed to promptCallBack.
                                    try
                                    {
                                        Guide.ShowMarketplace(gamePlayerIndex);
                                    }
                                    catch
                                    {
                                        Guide.BeginShowMessageBox(gamePlayerIndex, "XBOX Live Membership Required", "Please login with a valid XBOX Live Account with purchase privileges.", new[] { "Ok" }, 0, MessageBoxIcon.None, promptCallBack, null);
                                    }
                                }
                                break;
                        }
                    }

                    else if (ActiveScreenNumber == 2)
                    {
                        // Items 0 and 1 on screen 2 do the same thing: start the main game with
                        // the Normal theme. ActiveScreenNumber goes back to 0, so later menu input
                        // starts again from the four-pad scan unless other code sets the screen
                        // first.
                        switch (SelectedItemOnScreen)
                        {
                            case 0:
                                {
                                    gameState = GamePlayState.MainGame;
                                    gameTheme = GameTheme.Normal;
                                    ActiveScreenNumber = 0;
                                    SelectedItemOnScreen = 0;
                                    
                                }
                                break;
                            case 1:
                                {
                                    gameState = GamePlayState.MainGame;
                                    gameTheme = GameTheme.Normal;
                                    ActiveScreenNumber = 0;
                                    SelectedItemOnScreen = 0;
                                }
                                break;
                        }
                    }
                    else if (ActiveScreenNumber == 3)
                    {
                        switch (SelectedItemOnScreen)
                        {
                            case 0:
                                {
                                    // Each options item changes a setting only when
                                    // IsHavingSubItem is set. Music volume rises by 0.1 per press;
                                    // once it reaches 1, the peak flag is set and the next press
                                    // wraps it to 0. Example: at 1 with the flag set, a press
                                    // gives 0 and clears the flag, and the following press gives
                                    // 0.1. If the volume is already 1 while the flag is false, the
                                    // first press leaves it at 1 and only sets the flag.
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                    {
                                        if (MediaPlayer.Volume >= 1)
                                        {
                                            if (IsMusicVolumeReachedPeak)
                                            {
                                                MediaPlayer.Volume = 0;
                                                IsMusicVolumeReachedPeak = false;
                                            }
                                        }
                                        else
                                        {
                                            MediaPlayer.Volume = MediaPlayer.Volume + 0.1f;
                                        }

                                        if (MediaPlayer.Volume >= 1)
                                        {
                                            IsMusicVolumeReachedPeak = true;
                                        }

                                        // In this row the sound plays only when the item has a sub
                                        // item; the other option rows play it regardless.
                                        Engine.GameSound.SoundName = "some_change";
                                        Engine.GameSound.PlaySound();
                                    }
                                    
                                }
                                break;
                            case 1:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                    {
                                        // Sound effects volume follows the same cycle as music,
                                        // but each step is clamped to at most 1, so repeated 0.1
                                        // steps end exactly at 1 and the peak check is reached.
                                        // Example: at 1 with the peak flag set, a press sets 0 and
                                        // clears the flag; the next press gives 0.1.
                                        if (Engine.GameSound.Volume >= 1)
                                        {
                                            if (IsSFXVolumeReachedPeak)
                                            {
                                                Engine.GameSound.Volume = 0;
                                                IsSFXVolumeReachedPeak = false;
                                            }
                                        }
                                        else
                                        {
                                            Engine.GameSound.Volume = MathHelper.Clamp(Engine.GameSound.Volume + 0.1f, 0, 1);
                                        }

                                        if (Engine.GameSound.Volume >= 1)
                                        {
                                            IsSFXVolumeReachedPeak = true;
                                        }
                                    }

                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                                break;
                            case 2:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                    {
                                        // The item's IsSubItemOn and Engine.IsVibrationOn are
                                        // flipped together, so the shown state and the engine
                                        // setting stay equal as long as they started equal.
                                        if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn)
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = false;
                                            Engine.IsVibrationOn = false;
                                        }
                                        else
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = true;
                                            Engine.IsVibrationOn = true;
                                        }
                                    }
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                                break;
                            case 3:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                    {
                                        // Same toggle pattern, pairing IsSubItemOn with
                                        // Engine.InvertY.
                                        if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn)
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = false;
                                            Engine.InvertY = false;
                                        }
                                        else
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = true;
                                            Engine.InvertY = true;
                                        }
                                    }
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                                break;
                            case 4:
                                {
                                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                    {
                                        // Same toggle pattern, pairing IsSubItemOn with
                                        // SceneEnv.IsZoomSwapOn.
                                        if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn)
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = false;
                                            SceneEnv.IsZoomSwapOn = false;
                                        }
                                        else
                                        {
                                            MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsSubItemOn = true;
                                            SceneEnv.IsZoomSwapOn = true;
                                        }
                                    }
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                                break;
                        }
                    }
                }

                // B goes back a screen. When NoNextScreenPresent is false, screens 1 to 5 read the
                // selected item's PrevScreenNumber, and a value of 200 keeps the current screen;
                // either way the selection resets to 0. SelectedItemOnScreen must be a valid index
                // into the current screen's items here.
                if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
                {
                    if (!MainMenuSystem.MenuScreenList[ActiveScreenNumber].NoNextScreenPresent)
                    {
                        if (ActiveScreenNumber == 1)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                            // Leaving screen 1 also clears Engine.LockGamePaddevice, which no
                            // other back path does.
                            Engine.LockGamePaddevice = false;
                        }
                        else if (ActiveScreenNumber == 2)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 3)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 4)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 5)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                    }
                    else
                    {

                        // With NoNextScreenPresent set, screen 3 still uses the item's
                        // PrevScreenNumber, while screens 4 and 5 use the screen's own
                        // PreviousScreenNumber; screens 1 and 2 ignore B in this case.
                        if (ActiveScreenNumber == 3)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 4)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }
                        else if (ActiveScreenNumber == 5)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].PreviousScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
                        }

                    }

                }

            }


        }

        /// <summary>
        /// This is for tutorial At startup
        /// </summary>
        public void ProcessTutorialInput()
        {
            // The A and B steps apply only until LevelTutorialDone is set; the X skip below is
            // checked on every call.
            if (!SceneEnv.LevelTutorialDone)
            {
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    // A moves through script scene indexes 0, 1 and 2; a press while on 2 or above
                    // ends the script and the tutorial together. Example: from 0, A gives 1, A
                    // gives 2, and a third A sets both done flags.
                    if (SceneEnv.currentScriptSceneTexIndex <= 1)
                    {
                        SceneEnv.currentScriptSceneTexIndex++;
                    }
                    else
                    {
                        SceneEnv.LevelScriptSceneDone = true;
                        SceneEnv.LevelTutorialDone = true;
                    }
                }

                if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
                {
                    // B steps back one scene but never below 0.
                    if (SceneEnv.currentScriptSceneTexIndex >= 1)
                    {
                        SceneEnv.currentScriptSceneTexIndex--;
                    }
                }
            }

            // X sets the same two flags as finishing the script with A, from any scene.
            if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.LevelScriptSceneDone = true;
                SceneEnv.LevelTutorialDone = true;
            }
        }

        /// <summary>
        /// This is for teaching the gamer how to play
        /// </summary>
        public void ProcessTeachingInput()
        {
            // The teaching stage is a chain of latched steps, each gated by the one before: both
            // shoulder buttons, then the left stick, then the right stick. The whole stage ends on
            // an X skip or on the kill count.
            if (!SceneEnv.IsTeachingToPlayerDone)
            {
                // Skipping clears the start flags of ct1CT and tutModLSCT, the loading-screen flag
                // and the 1, 2, 3 and Go flags, and zeroes both roof counts. It also hides every
                // roof zombie with its bullet and shock and clears their hurt, shriek, shock and
                // freeze flags. The rest of this method still runs in the same call after the
                // skip.
                if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
                {
                    SceneEnv.IsTeachingToPlayerDone = true;
                    SceneEnv.ct1CT.timeFlagStart = false;
                    SceneEnv.tutModLSCT.timeFlagStart = false;
                    SceneEnv.IsTutModLoadingScreenDrawn = false;
                    SceneEnv.Is123GoDone = false;
                    SceneEnv.Is1Done = false;
                    SceneEnv.Is2Done = false;
                    SceneEnv.Is3Done = false;
                    SceneEnv.IsGoDone = false;
                    SceneEnv.NoOfRoofZMansPresent = 0;
                    SceneEnv.NoOfRoofZMansShot = 0;
                    for (int i = 0; i < SceneEnv.lstRoofZombs.Count; i++)
                    {
                        SceneEnv.lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].IsHurt = false;
                        SceneEnv.lstRoofZombs[i].IsDeadShriekDone = false;
                        SceneEnv.lstRoofZombs[i].IsEShocked = false;
                        SceneEnv.lstRoofZombs[i].IsFreezed = false;

                        // UpdateWorld is called on each of the three objects after its visibility
                        // changes, for every entry in lstRoofZombs.
                        SceneEnv.lstRoofZombs[i].roofZ.UpdateWorld();
                        SceneEnv.lstRoofZombs[i].roofZBullet.UpdateWorld();
                        SceneEnv.lstRoofZombs[i].roofZEShock.UpdateWorld();

                    }
                }

                // LB and RB each latch their flag on the first press; the order does not matter,
                // and later presses change nothing.
                if (input.IsNewButtonPress(Buttons.LeftShoulder, gamePlayerIndex, out playerIndex))
                {
                    SceneEnv.IsTutModLBDone = true;
                }

                if (input.IsNewButtonPress(Buttons.RightShoulder, gamePlayerIndex, out playerIndex))
                {
                    SceneEnv.IsTutModRBDone = true;
                }

                // Once both are latched, LBRBCt.CheckTimeCounter(3f) is polled on every call, and
                // its first true result latches IsLBRBTested.
                if (SceneEnv.IsTutModLBDone && SceneEnv.IsTutModRBDone)
                {
                    if (SceneEnv.LBRBCt.CheckTimeCounter(3f))
                    {
                        SceneEnv.IsLBRBTested = true;
                    }
                }

                if (SceneEnv.IsLBRBTested)
                {
                    // Any off-centre reading on either axis counts. tutModLSCT.timeFlagStart is
                    // cleared on every update in which the stick is off centre, and
                    // tutModLSCT.CheckTimeCounter(3f) is then polled until it returns true.
                    if (Engine.gamePadDevice.LeftStickPosition.X != 0 || Engine.gamePadDevice.LeftStickPosition.Y != 0)
                    {
                        SceneEnv.IsTutModLeftStickOperated = true;
                        SceneEnv.tutModLSCT.timeFlagStart = false;
                    }

                    if (SceneEnv.IsTutModLeftStickOperated)
                    {
                        if (SceneEnv.tutModLSCT.CheckTimeCounter(3f))
                        {
                            SceneEnv.IsTutModLeftStickDone = true;
                        }
                    }
                }

                if (SceneEnv.IsTutModLeftStickDone)
                {
                    // The right stick step repeats the left stick pattern with TutModRSCT and is
                    // reached only after IsTutModLeftStickDone.
                    if (Engine.gamePadDevice.RightStickPosition.X != 0 || Engine.gamePadDevice.RightStickPosition.Y != 0)
                    {
                        SceneEnv.IsTutModRightStickOperated = true;
                        SceneEnv.TutModRSCT.timeFlagStart = false;
                    }

                    if (SceneEnv.IsTutModRightStickOperated)
                    {
                        if (SceneEnv.TutModRSCT.CheckTimeCounter(3f))
                        {
                            SceneEnv.IsTutModRightStickDone = true;
                        }
                    }
                }

                // The stage ends once more than 50 roof zombies have been killed in this mode, so
                // at 51 kills; this check does not look at the shoulder or stick flags. It hides
                // and resets the roof zombies like the X skip but leaves ct1CT, the loading-screen
                // flag and the 1, 2, 3 and Go flags alone, and it also sets IsTutModRTDone.
                if (SceneEnv.NoOfRoofZombiesKilledInTutMode > 50)
                {
                    SceneEnv.IsTutModRTDone = true;
                    SceneEnv.IsTeachingToPlayerDone = true;
                    SceneEnv.tutModLSCT.timeFlagStart = false;
                    SceneEnv.NoOfRoofZMansPresent = 0;
                    SceneEnv.NoOfRoofZMansShot = 0;
                    for (int i = 0; i < SceneEnv.lstRoofZombs.Count; i++)
                    {
                        SceneEnv.lstRoofZombs[i].roofZ.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].roofZBullet.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].roofZEShock.body.Visibility = ObjectVisibility.None;
                        SceneEnv.lstRoofZombs[i].IsHurt = false;
                        SceneEnv.lstRoofZombs[i].IsDeadShriekDone = false;
                        SceneEnv.lstRoofZombs[i].IsEShocked = false;
                        SceneEnv.lstRoofZombs[i].IsFreezed = false;

                        SceneEnv.lstRoofZombs[i].roofZ.UpdateWorld();
                        SceneEnv.lstRoofZombs[i].roofZBullet.UpdateWorld();
                        SceneEnv.lstRoofZombs[i].roofZEShock.UpdateWorld();
                    }
                }
            }
        }

        /// <summary>
        /// This is for gamemode select
        /// </summary>
        public void ProcessGameModeSelInput()
        {
            // Input is taken only until a mode is chosen; once IsGameModeSelected is set, this
            // method ignores all buttons.
            if (!SceneEnv.IsGameModeSelected)
            {
                // Same wrapping navigation as the main menu, over GameModeSelectScreen's items.
                if (input.IsMenuDown(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen < GameModeSelectScreen.lstMenuItems.Count - 1)
                    {
                        SelectedItemOnScreen++;
                    }
                    else
                    {
                        SelectedItemOnScreen = 0;
                    }
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }

                if (input.IsMenuUp(gamePlayerIndex))
                {
                    if (SelectedItemOnScreen >= 1)
                    {
                        SelectedItemOnScreen--;
                    }
                    else
                    {
                        SelectedItemOnScreen = GameModeSelectScreen.lstMenuItems.Count - 1;

                    }
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }

                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    // The chosen mode number is the list index itself, so reordering lstMenuItems
                    // changes which number each item selects. Modes 0 and 3 also zero
                    // totalZombiesToBeShot.
                    if (!GameModeSelectScreen.lstMenuItems[SelectedItemOnScreen].IsLocked)
                    {
                        SceneEnv.IsGameModeSelected = true;
                        SceneEnv.CurrentGameModeNumber = SelectedItemOnScreen;

                        if (SceneEnv.CurrentGameModeNumber == 0 || SceneEnv.CurrentGameModeNumber == 3)
                        {
                            SceneEnv.totalZombiesToBeShot = 0;
                        }
                    }
                    else
                    {
                        // A locked item only plays the change_weapon sound; the selection and the
                        // mode stay as they were.
                        Engine.GameSound.SoundName = "change_weapon";
                        Engine.GameSound.PlaySound();
                    }
                }
            }
        }

        /// <summary>
        /// This is pause menu
        /// </summary>
        public void ProcessPauseMenuInput()
        {

            // Pause navigation wraps like the other menus but plays no sound.
            if (input.IsMenuDown(gamePlayerIndex))
            {
                if (SelectedItemOnScreen < PauseScreen.lstMenuItems.Count - 1)
                {
                    SelectedItemOnScreen++;
                }
                else
                {
                    SelectedItemOnScreen = 0;
                }

            }

            if (input.IsMenuUp(gamePlayerIndex))
            {
                if (SelectedItemOnScreen >= 1)
                {
                    SelectedItemOnScreen--;
                }
                else
                {
                    SelectedItemOnScreen = PauseScreen.lstMenuItems.Count - 1;

                }

            }

            if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
            {
                // Item 0 resumes the music paused by InGameCheckForPause and returns to the main
                // game, and item 1 only raises IsControlScreenToBeDrawn. Item 2 calls
                // BackToMenuConditions, then enters the menu at screen 1 with the sub-state set to
                // LevelStart, skipping the screen 0 pad scan. A is not blocked while the controls
                // screen flag is set.
                switch (SelectedItemOnScreen)
                {
                    case 0:
                        {
                            MediaPlayer.Resume();
                            gameState = GamePlayState.MainGame;
                        }
                        break;
                    case 1:
                        {
                            SceneEnv.IsControlScreenToBeDrawn = true;
                        }
                        break;
                    case 2:
                        {
                            BackToMenuConditions();

                            gameState = GamePlayState.Menu;
                            gameSubState = GameMainGameSubState.LevelStart;
                            ActiveScreenNumber = 1;
                            SelectedItemOnScreen = 0;
                        }
                        break;

                }
            }

            // B only closes the controls screen; it does not leave the pause menu.
            if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
            {
                if (SceneEnv.IsControlScreenToBeDrawn)
                {
                    SceneEnv.IsControlScreenToBeDrawn = false;
                }
            }


        }

        /// <summary>
        /// Resumes music after custom sound.
        /// </summary>
        public void InGameResumeMusicAfterCustomSound()
        {
            // The gameHasControl field is set to false only when MediaPlayer is stopped,
            // MediaPlayer.GameHasControl is false and the field is not already false. The method
            // changes nothing else and makes no MediaPlayer call.
            if ((MediaPlayer.State == MediaState.Stopped)
                 &&
                (MediaPlayer.GameHasControl == false)
                 &&
                (gameHasControl != false)
               )
            {
                gameHasControl = false;
            }
        }

        /// <summary>
        /// Checks for pause.
        /// </summary>
        public void InGameCheckForPause()
        {
            // Start pauses the game state and the music together and resets the selection to 0, so
            // the pause menu opens on item 0, which ProcessPauseMenuInput treats as resume.
            if (input.IsStartPressed(gamePlayerIndex, out playerIndex))
            {
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();
                SelectedItemOnScreen = 0;
            }
        }

        /// <summary>
        /// Checks collision for hero.
        /// </summary>
        /// <param name="tempPos">Temp position.</param>
        public void CheckCollisionForHero(Vector3 tempPos)
        {
            // The whole offset is tested at once: if the new position falls outside the outer
            // boundary, the move is dropped entirely, with no partial or sliding step. Example:
            // with the player at (0,0,0) and tempPos (1,0,0), if (1,0,0) is inside, the player
            // moves there and calcTempPosition keeps (0,0,0).
            if (
                SceneEnv.IsInsideOuterBoundary(Engine.playerPosition + tempPos)

                )
            {
                // calcTempPosition is set before the move, so it holds the position from just
                // before the last accepted move; a rejected move leaves it unchanged.
                calcTempPosition = Engine.playerPosition;
                Engine.playerPosition += tempPos;
            }
        }

        /// <summary>
        /// Builds the view matrix from Camera.viewPosition toward a target that depends on
        /// Engine.fpsCamOn, and also stores that target in the target field.
        /// </summary>
        Matrix GetViewMatrix()
        {
            // Camera.viewRotation is read with Y as yaw, X as pitch and Z as roll.
            Matrix transform = Matrix.CreateFromYawPitchRoll(
                Camera.viewRotation.Y, Camera.viewRotation.X, Camera.viewRotation.Z);

            if (Engine.fpsCamOn)
            {
                // In first-person mode the target is 10 units from the player along
                // Vector3.Backward turned by the camera rotation. Example: with zero rotation the
                // transform is the identity, so the target is the player position plus (0, 0, 10).
                target = Engine.playerPosition + Vector3.Transform(10f * Vector3.Backward, transform);
            }
            else
            {
                // Otherwise the camera looks straight at the player.
                target = Engine.playerPosition;
            }





            // Vector3.Up is always the up vector, so the eye must differ from the target and the
            // line between them must not be vertical, or CreateLookAt has no defined orientation.
            return Matrix.CreateLookAt(Camera.viewPosition,
                target, Vector3.Up);
        }
    }
}
