using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace QualeNix
{
    // One player's pad, read once when the device is made (the games make a new one every frame)
    public class GamepadDevice
    {
        // each pad's state when its last device was made, so that a new device can tell a release
        private static GamePadState[] lastStates = new GamePadState[4];

        public PlayerIndex PlayerIndex;
        public GamePadState State;
        private GamePadState lastState;

        public GamepadDevice(PlayerIndex playerIndex)
        {
            PlayerIndex = playerIndex;
            lastState = lastStates[(int)playerIndex];
            State = GamePad.GetState(playerIndex);
            lastStates[(int)playerIndex] = State;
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

        public void SetVibration(PlayerIndex playerIndex, float leftMotor, float rightMotor)
        {
            GamePad.SetVibration(playerIndex, leftMotor, rightMotor);
        }
    }
}
