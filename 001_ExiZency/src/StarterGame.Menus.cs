using System;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace QualeNix
{
    // ExiZency's returns to the menu (trial expired, game over, pause menu) and in-game pause checks, called by Update and StarterGame.Input.cs
    public partial class StarterGame
    {
        // Back to the attract screen; the next Play chooses a mode again and starts a new game at level 1
        void BackToMenuConditions()
        {
            // The next Play chooses a mode again and starts a new game at level 1.
            gameState = GamePlayState.Menu;
            gameSubState = GameMainGameSubState.LevelStart;
            levelStartCT.timeFlagStart = false;
            // Unlocking lets the attract screen lock a pad again. Until then,
            // CheckControllerConnected finds no locked pad and never pauses.
            Engine.LockGamePaddevice = false;
            ActiveScreenNumber = 0;
            SelectedItemOnScreen = 0;
            gameHasControl = false; // the music starts again with the next game

            SceneEnv.currentLevel = 0; // level 0 sets the level start parameters again (Drawing.cs)
            SceneEnv.IsGameModeSelected = false;
            SceneEnv.IsGameModFixBeenDone = false;
            SceneEnv.SettingCurrentScriptSceneIndex = false;
            SceneEnv.LevelScriptSceneDone = false;
            SceneEnv.IsPositionAvatarDone = false; // bullets and teaching mode per mode (Drawing.cs)
            SceneEnv.IsControlScreenToBeDrawn = false;
            SceneEnv.IsGameOver = false;
            SceneEnv.IsLevelForcedToEnd = false;
            SceneEnv.NoOfCiviliansDied = 0;
            SceneEnv.BloodSplatterCount = 0;
            SceneEnv.lstShoppingItems[4].IsBought = false; // the rocket launcher
            SceneEnv.IsHavingBazooka = false;
        }

        // The message boxes (trial expired, marketplace) only tell: their caller has done the rest
        void promptCallBack(IAsyncResult result)
        {
            Guide.EndShowMessageBox(result);
        }

        // In game: the pad locked at the attract screen (SelectGamePadDevice), once unplugged, pauses the game
        void CheckControllerConnected()
        {
            // An unplugged pad only pauses the game after a pad has been locked. Before that,
            // losing a controller changes nothing here.
            if (Engine.LockGamePaddevice && !Engine.gamePadDevice.IsConnected)
            {
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();
                // The pause menu always opens on its first item.
                SelectedItemOnScreen = 0;
                // This records why the game paused. The big-button pause sets
                // pausedForBigButtonPress instead.
                pausedForConnectionLost = true;
            }
        }

        // In game: the big button pauses the game
        void CheckBigButtonPressed()
        {
            // No big-button check runs until a pad device has been set.
            if (Engine.gamePadDevice != null && input.IsAButtonGotPressed(Buttons.BigButton, gamePlayerIndex))
            {
                gameState = GamePlayState.PauseGame;
                MediaPlayer.Pause();
                SelectedItemOnScreen = 0;
                pausedForBigButtonPress = true;
            }
        }
    }
}
