using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace QualeNix
{
    // One player's pad: its state is read when asked (ExiZency makes a new device every frame, MafiaGame keeps one per pad)
    public class GamepadDevice
    {
        // each pad's state when its last device was made, so that a new device can tell a release
        private static GamePadState[] lastStates = new GamePadState[InputState.MaxInputs];

        public PlayerIndex PlayerIndex;
        private GamePadState lastState;

        public GamepadDevice(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
            // Read the stored state before overwriting it. Swapped, lastState would equal the
            // current state and no release would ever be seen.
            lastState = lastStates[(int)playerIndex];
            lastStates[(int)playerIndex] = State;
        }

        /// <summary>
        /// Every access polls the pad again, so two reads in one frame can differ.
        /// </summary>
        public GamePadState State
        {
            get { return GamePad.GetState(PlayerIndex); }
        }

        public bool IsConnected
        {
            get { return State.IsConnected; }
        }

        public Vector2 LeftStickPosition
        {
            get { return State.ThumbSticks.Left; }
        }

        public Vector2 RightStickPosition
        {
            get { return State.ThumbSticks.Right; }
        }

        public bool IsButtonDown(Buttons button)
        {
            return State.IsButtonDown(button);
        }

        // down on the previous device of this pad, up now
        public bool WasButtonReleased(Buttons button)
        {
            return lastState.IsButtonDown(button) && State.IsButtonUp(button);
        }

        /// <summary>
        /// This uses the playerIndex argument, not this device's PlayerIndex.
        /// </summary>
        public void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            GamePad.SetVibration(playerIndex, leftMotor, rightMotor);
        }
    }
}
