using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace QualeNix
{
    // The pads of the four players, this frame and the last, as in the XNA GameStateManagement
    // sample. Only the menu queries (IsMenuSelect, IsMenuCancel, IsMenuUp, IsMenuDown) read the
    // keyboard as well, as the sample's do; the keyboard counts as any player's.
    public class InputState
    {
        public const int MaxInputs = 4;

        public GamePadState[] CurrentGamePadStates = new GamePadState[MaxInputs];
        public GamePadState[] LastGamePadStates = new GamePadState[MaxInputs];
        public KeyboardState CurrentKeyboardState;
        public KeyboardState LastKeyboardState;

        // once a frame
        public void Update()
        {
            for (int i = 0; i < MaxInputs; i++)
            {
                LastGamePadStates[i] = CurrentGamePadStates[i];
                CurrentGamePadStates[i] = GamePad.GetState((PlayerIndex)i);
            }
            LastKeyboardState = CurrentKeyboardState;
            CurrentKeyboardState = Keyboard.GetState();
        }

        // Pressed this frame and not the last, by controllingPlayer or, if null, by any player
        // (playerIndex tells which).
        public bool IsNewButtonPress(Buttons button, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            if (controllingPlayer.HasValue)
            {
                playerIndex = controllingPlayer.Value;
                int i = (int)playerIndex;
                return CurrentGamePadStates[i].IsButtonDown(button) && LastGamePadStates[i].IsButtonUp(button);
            }

            return IsNewButtonPress(button, PlayerIndex.One, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Two, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Three, out playerIndex) ||
                   IsNewButtonPress(button, PlayerIndex.Four, out playerIndex);
        }

        // the keyboard's key pressed this frame; it answers for controllingPlayer, or player one
        private bool IsNewKeyPress(Keys key, PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            playerIndex = controllingPlayer ?? PlayerIndex.One;
            return CurrentKeyboardState.IsKeyDown(key) && LastKeyboardState.IsKeyUp(key);
        }

        // A or Start, Enter or Space
        public bool IsMenuSelect(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewButtonPress(Buttons.A, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Enter, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Space, controllingPlayer, out playerIndex);
        }

        // B or Back, Escape
        public bool IsMenuCancel(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewButtonPress(Buttons.B, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.Back, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Escape, controllingPlayer, out playerIndex);
        }

        // DPad or left stick up, Up arrow
        public bool IsMenuUp(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewButtonPress(Buttons.DPadUp, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickUp, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Up, controllingPlayer, out playerIndex);
        }

        // DPad or left stick down, Down arrow
        public bool IsMenuDown(PlayerIndex? controllingPlayer)
        {
            PlayerIndex playerIndex;
            return IsNewButtonPress(Buttons.DPadDown, controllingPlayer, out playerIndex) ||
                   IsNewButtonPress(Buttons.LeftThumbstickDown, controllingPlayer, out playerIndex) ||
                   IsNewKeyPress(Keys.Down, controllingPlayer, out playerIndex);
        }

        // Start pressed (pauses the game)
        public bool IsStartPressed(PlayerIndex? controllingPlayer, out PlayerIndex playerIndex)
        {
            return IsNewButtonPress(Buttons.Start, controllingPlayer, out playerIndex);
        }

        // the button pressed this frame and not the last
        public bool IsAButtonGotPressed(Buttons button, PlayerIndex player)
        {
            PlayerIndex playerIndex;
            return IsNewButtonPress(button, player, out playerIndex);
        }

        // the button let go this frame: down the last frame, up now
        public bool IsPressedButtonUp(Buttons button, PlayerIndex player)
        {
            int i = (int)player;
            return LastGamePadStates[i].IsButtonDown(button) && CurrentGamePadStates[i].IsButtonUp(button);
        }

        // Inventory cursor: the left stick pushed right / left. (The DPad switches weapons
        // in the same frame, and the stick does not move the player while the inventory is open.)
        public bool IsInventRight(PlayerIndex player)
        {
            PlayerIndex playerIndex;
            return IsNewButtonPress(Buttons.LeftThumbstickRight, player, out playerIndex);
        }

        public bool IsInventLeft(PlayerIndex player)
        {
            PlayerIndex playerIndex;
            return IsNewButtonPress(Buttons.LeftThumbstickLeft, player, out playerIndex);
        }
    }
}
