/*
 * Turns gamepad input into menu navigation, tutorial paging, pause handling and game-state changes
 * for the partial StarterGame class, and resets the whole session when play goes back to the front
 * screen. Every input method reads the shared input helper with gamePlayerIndex, which is the pad
 * chosen on the press-start screen. The methods change the shared ActiveScreenNumber,
 * SelectedItemOnScreen and gameState fields. ProcessMenuInput has to run first to pick and lock a
 * pad, and BackToMenuConditions is the common reset reached from the pause menu, the marketplace
 * failure prompt and gamer sign-out. The controller and Big Button checks force the pause state,
 * and GetViewMatrix aims the camera from the player position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using SynapseGaming.LightingSystem.Core;
using Microsoft.Xna.Framework.Media;

using QualeNix;

namespace Zombominous
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class StarterGame : Microsoft.Xna.Framework.Game
    {

        /*Menus System Code*/
        /*Main Game Sub States*/
        public enum GameMainGameSubState
        {
            LevelStart,
            InGame,
            LevelEnded,
            Shop,
        }
        /// <summary>
        /// Both new-game entries on screen 2 set the Normal theme.
        /// </summary>
        public enum GameTheme
        {
            Normal,
            Expert
        }

        /*Menu Item Fetch code*/
        public void ProcessMenuInput()
        {
            /*PressStart Button detection*/
            if (ActiveScreenNumber == 0)
            {
                // PlayerIndex.Four is 3, so the loop polls pads 0 to 3 while the press-start
                // screen (screen 0) is active. Every pad is checked on each call, so any of the
                // four can claim the game.
                for (int i = 0; i < (int)PlayerIndex.Four + 1; i++)
                {
                    // Maps the loop counter to a PlayerIndex. The switch covers every value the
                    // loop produces, so localPlayerIndex is always set before the checks below.
                    switch (i)
                    {
                        case (int)PlayerIndex.One:
                            localPlayerIndex = PlayerIndex.One;
                            break;
                        case (int)PlayerIndex.Two:
                            localPlayerIndex = PlayerIndex.Two;
                            break;
                        case (int)PlayerIndex.Three:
                            localPlayerIndex = PlayerIndex.Three;
                            break;
                        case (int)PlayerIndex.Four:
                            localPlayerIndex = PlayerIndex.Four;
                            break;
                    }

                    // A select press on this pad calls SelectGamePadDevice and
                    // CheckForSignedInProfile and moves to screen 1. If two pads press in the same
                    // call, the higher index runs these steps again after the lower one.
                    if (input.IsMenuSelect(localPlayerIndex, out playerIndex))
                    {
                        SelectGamePadDevice();
                        CheckForSignedInProfile();
                        ActiveScreenNumber = 1;
                    }
                    // A cancel press on any pad on the press-start screen only raises
                    // IsExitRequested and changes nothing else here.
                    if (input.IsMenuCancel(localPlayerIndex, out playerIndex))
                    {
                        IsExitRequested = true;
                    }
                }
            }
            else
            {
                /*Post Press start code*/

                /*Movement through Menu Entry item*/
                if (input.IsMenuDown(gamePlayerIndex))
                {
                    // Down moves the highlight and wraps, so with five items index 4 goes back to
                    // 0. The bound is read from the active screen's own item list, so it follows
                    // whichever screen is showing.
                    if (SelectedItemOnScreen < MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1)
                    {
                        SelectedItemOnScreen += 1;

                    }
                    else
                    {
                        SelectedItemOnScreen = 0;
                    }
                    // The select_2 cue plays on every move, the wrap included.
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }
                if (input.IsMenuUp(gamePlayerIndex))
                {
                    // Up mirrors down: index 0 wraps to Count - 1, so with five items it becomes
                    // 4.
                    if (SelectedItemOnScreen >= 1)
                    {
                        SelectedItemOnScreen -= 1;

                    }
                    else
                    {
                        SelectedItemOnScreen = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems.Count - 1;
                    }
                    Engine.GameSound.SoundName = "select_2";
                    Engine.GameSound.PlaySound();
                }

                /*forward selection through selected item on screen*/
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    // On screen 1 the first four entries take their target from the selected
                    // item's NextScreenNumber.
                    if (ActiveScreenNumber == 1)
                    {
                        switch (SelectedItemOnScreen)
                        {
                            /*Go To New Game Screen*/
                            case 0:
                                // A NextScreenNumber of 100 keeps the current screen, so the press
                                // only resets the highlight. Any other value becomes the new
                                // ActiveScreenNumber. In both cases the highlight goes back to 0,
                                // so it starts at the top of the next screen.
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                break;
                            /*Continue*/
                            case 1:
                                // Same rule as entry 0: 100 keeps the screen, and any other value
                                // switches to it.
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                break;
                            /*Options*/
                            case 2:
                                // Same NextScreenNumber rule as entries 0 and 1.
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                break;
                            /*Hiscores*/
                            case 3:
                                // Same NextScreenNumber rule as the entries above.
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber != 100)
                                {
                                    ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].NextScreenNumber;
                                }
                                SelectedItemOnScreen = 0;
                                break;
                            /*Store*/
                            case 4:
                                // ShowMarketplace is wrapped because it can throw. Any exception,
                                // whatever its cause, leads to the membership message box.
                                try
                                {
                                    Guide.ShowMarketplace(gamePlayerIndex);
                                }
                                catch
                                {
                                    /*membership is not held...show membership message*/
                                    Guide.BeginShowMessageBox(gamePlayerIndex, "XBOX Live Membership Required", "Please login with a valid XBOX Live Account with purchase privileges.", new string[] { "Ok" }, 0, MessageBoxIcon.None, new AsyncCallback(promptCallBack), null);

                                }
                                                              
                                // The screen and highlight stay as they are here. When the message
                                // box closes, promptCallBack resets the whole session to the
                                // press-start screen.
                                break;
                        }
                    }
                    else if (ActiveScreenNumber == 2)
                    {
                        // Both screen 2 entries start a game the same way: they set MainGame and
                        // the Normal theme, and set ActiveScreenNumber back to 0.
                        switch (SelectedItemOnScreen)
                        {
                            case 0:
                                /*Start new Game*/
                                gameState = GamePlayState.MainGame;
                                gameTheme = GameTheme.Normal;
                                ActiveScreenNumber = 0;                                
                                SelectedItemOnScreen = 0;
                                break;
                            case 1:
                                /*Start New Game*/
                                gameState = GamePlayState.MainGame;
                                gameTheme = GameTheme.Normal;
                                ActiveScreenNumber = 0;                                
                                SelectedItemOnScreen = 0;
                                break;
                        }
                    }
                    else if (ActiveScreenNumber == 3)
                    {
                        switch (SelectedItemOnScreen)
                        {
                            // Screen 3 holds the options. Each entry changes its setting only when
                            // its item reports IsHavingSubItem.
                            case 0:

                                /*checks*/
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    /*music Volume*/
                                    if (MediaPlayer.Volume >= 1.0f)
                                    {
                                        // Music volume wraps to 0 only on the press after it
                                        // reached the top. At 0.9 a press adds 0.1 and the check
                                        // below raises IsMusicVolumeReachedPeak. The next press
                                        // finds the volume at 1.0 with the flag set, drops it to
                                        // 0.0 and clears the flag.
                                        if (IsMusicVolumeReachedPeak)
                                        {
                                            MediaPlayer.Volume = 0.0f;
                                            IsMusicVolumeReachedPeak = false;
                                        }
                                    }
                                    else
                                    {
                                        MediaPlayer.Volume += 0.1f;
                                    }

                                    // This check runs after the step, so the flag is raised on the
                                    // press that reaches 1.0. If the volume is already 1.0 with
                                    // the flag clear, that press changes nothing but the flag, and
                                    // the following press wraps to 0.
                                    if (MediaPlayer.Volume >= 1.0f)
                                    {
                                        IsMusicVolumeReachedPeak = true;
                                    }
                                    // For music, the some_change cue plays only when the item has
                                    // a sub-item. The other option entries play it on every A
                                    // press.
                                    Engine.GameSound.SoundName = "some_change";
                                    Engine.GameSound.PlaySound();
                                }
                                break;
                            case 1:
                                /*SFX Volume*/
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    // Same two-press wrap as the music volume: the press that
                                    // reaches 1.0 sets IsSFXVolumeReachedPeak, and the next press
                                    // sets the volume to 0.0 and clears the flag.
                                    if (Engine.GameSound.Volume >= 1.0f)
                                    {
                                        if (IsSFXVolumeReachedPeak)
                                        {
                                            Engine.GameSound.Volume = 0.0f;
                                            IsSFXVolumeReachedPeak = false;
                                        }
                                    }
                                    else
                                    {
                                        // Clamp keeps the SFX volume between 0 and 1. From 0.95 a
                                        // press gives 1.0 rather than 1.05, and the peak flag is
                                        // set in the same press.
                                        Engine.GameSound.Volume = MathHelper.Clamp(Engine.GameSound.Volume + 0.1f, 0, 1.0f);
                                    }

                                    if (Engine.GameSound.Volume >= 1.0f)
                                    {
                                        IsSFXVolumeReachedPeak = true;
                                    }
                                }
                                /*SFX for selection*/
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                                break;
                            case 2:
                                /*Vibration*/
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    // The vibration item's IsSubItemOn and Engine.IsVibrationOn
                                    // are always flipped together, so the menu state and the
                                    // engine setting stay equal.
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
                                 /*SFX for selection*/
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                                break;
                            case 3:
                                /*Invert Y-View*/
                                if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].IsHavingSubItem)
                                {
                                    // Invert Y toggles the same way, keeping the item's
                                    // IsSubItemOn and Engine.InvertY equal.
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
                                 /*SFX for selection*/
                                Engine.GameSound.SoundName = "some_change";
                                Engine.GameSound.PlaySound();
                                break;
                        }
                    }
                }/*Check on Screen about the next item Selection....XBOX A BUTTON*/
                /*Back Press Check*/
                if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
                {
                    // B goes back. Screens whose NoNextScreenPresent is false take the target from
                    // the selected item's PrevScreenNumber, and a value of 200 keeps the current
                    // screen. The highlight is reset to 0 either way.
                    if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].NoNextScreenPresent == false)
                    {
                        // Leaving screen 1 also clears Engine.LockGamePaddevice, so another pad
                        // can be chosen on the press-start screen.
                        if (ActiveScreenNumber == 1)
                        {
                            if (MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber != 200)
                            {
                                ActiveScreenNumber = MainMenuSystem.MenuScreenList[ActiveScreenNumber].lstMenuItems[SelectedItemOnScreen].PrevScreenNumber;
                            }
                            SelectedItemOnScreen = 0;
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
                        // For screens with NoNextScreenPresent set, screen 3 still reads the
                        // item's PrevScreenNumber. Screens 4 and 5 read the screen-level
                        // PreviousScreenNumber, where 200 again means stay. Other screens ignore B
                        // here.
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

        /*Tutorial Input*/
        public void ProcessTutorialInput()
        {
            // Tutorial pages can be stepped only until LevelTutorialDone is set. The index cycles
            // through 0 to 4.
            if (!SceneEnv.LevelTutorialDone)
            {
                /*forward selection through selected item on screen*/
                if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
                {
                    // The test is <= 3, so index 3 can still advance to 4, giving five pages. A on
                    // page 4 returns to page 0.
                    if (SceneEnv.currentScriptSceneTexIndex <= 3)
                    {
                        SceneEnv.currentScriptSceneTexIndex += 1;
                    }
                    else
                    {
                        SceneEnv.currentScriptSceneTexIndex = 0;
                    }
                    
                }
                /*back selection through selected item on screen*/
                if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
                {
                    // B steps back and wraps from 0 to 4, the same five-page range that A uses.
                    if (SceneEnv.currentScriptSceneTexIndex >= 1)
                    {
                        SceneEnv.currentScriptSceneTexIndex -= 1;
                    }
                    else
                    {
                        SceneEnv.currentScriptSceneTexIndex = 4;
                    }
                }                
            }

            // X is read even after the tutorial is done. One press marks both the script scene and
            // the tutorial as finished.
            if (input.IsNewButtonPress(Buttons.X, gamePlayerIndex, out playerIndex))
            {
                SceneEnv.LevelScriptSceneDone = true;/*XBOX X button is used to skip this Script Scree*/
                SceneEnv.LevelTutorialDone = true;/*End the loading of Level*/
            }
        }


        /*Menu Item Fetch code....Pause Screen version*/
        public void ProcessPauseMenuInput()
        { 

            /*Movement through Menu Entry item*/
            if (input.IsMenuDown(gamePlayerIndex))
            {
                // Same wrap as the main menu, bounded by the pause screen's own item count. No
                // sound cue plays on these moves.
                if (SelectedItemOnScreen < PauseScreen.lstMenuItems.Count - 1)
                {
                    SelectedItemOnScreen += 1;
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
                    SelectedItemOnScreen -= 1;

                }
                else
                {
                    SelectedItemOnScreen = PauseScreen.lstMenuItems.Count - 1;
                }
            }
            
            /*forward selection through selected item on screen*/
            if (input.IsNewButtonPress(Buttons.A, gamePlayerIndex, out playerIndex))
            {
                switch (SelectedItemOnScreen)
                {
                    case 0://Resume GAme
                        // Resume restarts the music paused by InGameCheckForPause or the
                        // controller checks and returns to MainGame. The highlight is left where
                        // it was.
                        MediaPlayer.Resume();
                        gameState = GamePlayState.MainGame;
                        break;
                    case 1://Instructions
                        // Instructions only raise the control-screen flag, and B below lowers it
                        // again.
                        SceneEnv.IsControlScreenToBeDrawn = true;
                        break;
                    case 2://Back to Menu
                        // BackToMenuConditions sets ActiveScreenNumber to 0, and the assignment
                        // after it overrides that with 1. The player therefore lands on screen 1
                        // without passing the press-start screen. Reversing the two steps would
                        // leave the player on screen 0.
                        BackToMenuConditions();
                        gameState = GamePlayState.Menu;
                        ActiveScreenNumber = 1;
                        SelectedItemOnScreen = 0;
                        break;
                }
            }
            /*back selection through selected item on screen*/
            if (input.IsNewButtonPress(Buttons.B, gamePlayerIndex, out playerIndex))
            {
                // In the pause menu, B only closes the instructions screen and does not resume the
                // game.
                if (SceneEnv.IsControlScreenToBeDrawn)
                {
                    SceneEnv.IsControlScreenToBeDrawn = false;
                }
            }
        }
        /*In Game Music Control*/
        public void InGameResumeMusicAfterCustomSound()
        {
            // MediaPlayer.GameHasControl is false while the user's own music holds the player.
            // Once playback has stopped and the game still lacks control, the local gameHasControl
            // flag is cleared to match.
            if (MediaPlayer.State == MediaState.Stopped && !MediaPlayer.GameHasControl)
            {
                if (gameHasControl)
                {
                    gameHasControl = false;
                }
            }
        }
        /*In game Check for Pause*/
        public void InGameCheckForPause()
        {
            // Start moves to the pause state, pauses the music and puts the highlight on item 0 of
            // the pause list, which is Resume.
            if (input.IsStartPressed(gamePlayerIndex, out playerIndex))
            {
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();
                SelectedItemOnScreen = 0;
            }
        }

        /*Check Collision in one direction.."Parameter: Direction"*/
        public void CheckCollisionForHero(Vector3 tempPos)
        {
            // The candidate position is tested before moving, so an offset that would leave the
            // outer boundary is dropped whole rather than shortened. Example: at (0,0,0) with
            // offset (1,0,0), if (1,0,0) is inside, calcTempPosition keeps (0,0,0) and the player
            // moves to (1,0,0).
            if (SceneEnv.IsInsideOuterBoundary(Engine.playerPosition + tempPos))
            {
                calcTempPosition = Engine.playerPosition;
                Engine.playerPosition += tempPos;

            }
        }

        /*Get scene camera view matrix for setting Engines View Matrix property*/
        Matrix GetViewMatrix()
        {
            // CreateFromYawPitchRoll takes yaw, pitch, roll in that order, so viewRotation.Y is
            // the yaw, X the pitch and Z the roll.
            Matrix rotation = Matrix.CreateFromYawPitchRoll(
                Camera.viewRotation.Y, Camera.viewRotation.X, Camera.viewRotation.Z);

            if (Engine.fpsCamOn)
            {
                // In first-person mode the target is 10 units from the player along the rotated
                // Backward vector (0,0,1), so the view turns with the camera rotation. With zero
                // rotation the target is the player position plus (0,0,10).
                target = Engine.playerPosition + Vector3.Transform(10f * Vector3.Backward, rotation);
            }
            else
            {
                // Otherwise the camera looks straight at the player from Camera.viewPosition.
                target = Engine.playerPosition;
            }


            return Matrix.CreateLookAt(Camera.viewPosition, target, Vector3.Up);
        }
        #region Avatar work

        /// <summary>
        /// Set all the variables to false when the user goes back for starting afresh
        /// </summary>
        void BackToMenuConditions()
        {

            // Puts the session state back to its start values, so a new game begins at level index
            // 0 from the press-start screen. The pause menu, the marketplace prompt and the
            // sign-out handler all rely on this one reset.
            gameState = StarterGame.GamePlayState.Menu;
            // Unlocking the pad lets any controller claim the game again on the press-start
            // screen.
            Engine.LockGamePaddevice = false;
            IsMusicVolumeReachedPeak = false;
            gameHasControl = false;/*the song starts again with the next game*/
            SceneEnv.SettingCurrentScriptSceneIndex = false;
            SceneEnv.IsControlScreenToBeDrawn = false;
            SceneEnv.PlayerHealth = moveScale;/*Player health goes to normal*/
            SceneEnv.NoOfZombieTrapsPresent = 3;
            SceneEnv.BloodSplatterCount = 0;/*Blood Splatter on screen goes to 0*/
            // Only the first shopping item's bought state is cleared.
            SceneEnv.lstShoppingItems[0].IsBought = false;
            // The pistol is refilled to 200 bullets, and the trap count above is set back to 3.
            SceneEnv.pistolGun.totalBullets = 200;

            /*reset all civilians health to full*/
            for (int i = 0; i < SceneEnv.lstCivilians.Count; i++)
            {
                // Every civilian gets health and previousHealth of 100, a zeroed help-cry counter,
                // and a hidden shield with both shield flags cleared.
                SceneEnv.lstCivilians[i].Health = 100.0f;
                SceneEnv.lstCivilians[i].HelpCryCounter = 0;
                SceneEnv.lstCivilians[i].previousHealth = 100.0f;
                SceneEnv.lstCivilians[i].CShieldObject.body.Visibility = ObjectVisibility.None;
                SceneEnv.lstCivilians[i].IsHavingShield = false;
                SceneEnv.lstCivilians[i].CanPutTheShield = false;
            }
            SceneEnv.NoOfCiviliansDied = 0;
            SceneEnv.IsGameOver = false;
            SceneEnv.IsLevelForcedToEnd = false;

            SceneEnv.LevelScriptSceneDone = false;
            IsGameAssetsLoadingDone = false;/*for loading assets*/
            IsLevelAssetsLoadingDone = false;/*totally reloaded for next time level loading*/
            IsAvatarLoaded = false;//for force loading avatar
            ActiveScreenNumber = 0;
            SelectedItemOnScreen = 0;

            SceneEnv.currentLevel = 0;/*setting back to level1*/
            for (int i = 0; i < SceneEnv.lstZombies.Count; i++)
            {
                // Each zombie is reset, hidden and set to ZombieState.None, so none carries over
                // into the next game.
                SceneEnv.lstZombies[i].ResetAllZombieParameters();
                 SceneEnv.lstZombies[i].body.AnimationSceneObject.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombies[i].state = ZombieState.None;
            }

            for (int i = 0; i < SceneEnv.lstZombieTraps.Count; i++)
            {
                // Each trap is hidden, and UpdateWorld is called after the visibility change.
                SceneEnv.lstZombieTraps[i].zTrap.body.Visibility = ObjectVisibility.None;
                SceneEnv.lstZombieTraps[i].zTrap.UpdateWorld();
            }
            // A fresh round needs 10 zombies shot, with the generated and shot counters back at 0.
            SceneEnv.totalZombiesToBeShot = 10;
            SceneEnv.totalZombiesGenerated = 0;
            SceneEnv.NoofZombiesShot = 0;
        }

        /// <summary>
        /// Runs when the marketplace-failure message box closes. EndShowMessageBox completes the
        /// asynchronous call, and the session is then reset so the player returns to the
        /// press-start screen.
        /// </summary>
        void promptCallBack(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
            BackToMenuConditions();
        }

        /*Any signed in gamer logged out, dispose-off the avatar renderer object*/
        void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            // Only a sign-out of the gamer on the chosen pad tears down the avatar, and the null
            // check covers the case where no pad has been chosen yet. The reset below runs for
            // every sign-out.
            if (Engine.gamePadDevice != null && e.Gamer.PlayerIndex == Engine.gamePadDevice.PlayerIndex)
            {
                if (avatarRenderer != null)//dispose off the avatar renderer along with the avatar object in the AM
                {
                    // The renderer is disposed and cleared before the avatar is removed from the
                    // AvatarManager.
                    avatarRenderer.Dispose();
                    avatarRenderer = null;
                }

                sceneInterface.AvatarManager.Remove(avatarObject);
                avatarObject = null;

            }
            /*send it back to the menu Screen*/
            BackToMenuConditions();        
        }

        /*Any signed in gamer is deatiled for a new gamepad index*/
        void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
        }

        #endregion
        #region ControllerChecker

        /// <summary>
        /// Checks if the controller is still connected or not.
        /// Main purpose being is to pause the game if the
        /// user unplugs the controller in the middle of the game
        /// play
        /// </summary>
        void CheckControllerConnected()
        {
            /*Check if the controller is connected or not*/
            /*if the game is not paused and the prev controller is unplugged then pause*/
            if (Engine.gamePadDevice != null && !Engine.gamePadDevice.IsConnected)
            {
                // A lost connection on the chosen pad forces the pause state and pauses the music.
                // This repeats on every call for as long as the pad stays unplugged.
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();

                /*for showing that the pause was induced by controller connection*/
                pausedForConnectionLost = true;
            }
            else if (gameState == GamePlayState.PauseGame && pausedForConnectionLost)
            {
                // Once the pad is back, the state stays PauseGame and only the flag is cleared, so
                // play resumes only when the player picks Resume.
                gameState = GamePlayState.PauseGame;
                pausedForConnectionLost = false;
            }

        }


        void CheckBigButtonPressed()
        {
            // A Big Button press pauses the same way as a disconnect and sets its own flag.
            if (Engine.gamePadDevice != null && input.IsAButtonGotPressed(Buttons.BigButton, gamePlayerIndex))
            {
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();

                /*for showing that the pause was induced by the big button press*/
                pausedForBigButtonPress = true;
            }
            else if (gameState == GamePlayState.PauseGame && input.IsPressedButtonUp(Buttons.BigButton, gamePlayerIndex))
            {
                // Releasing the Big Button while paused clears the flag and keeps the pause, so
                // resuming again goes through the pause menu.
                gameState = GamePlayState.PauseGame;
                pausedForBigButtonPress = false;
            }

        }

        #endregion

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static class Program
        {
            /// <summary>
            /// Main runs on a single-threaded apartment thread.
            /// </summary>
            [STAThread]
            static void Main(string[] args)
            {
                // The using block disposes the game once Run returns, which happens when the game
                // loop exits.
                using (StarterGame game = new StarterGame())
                {
                    game.Run();
                }
            }
        }
    }
}
