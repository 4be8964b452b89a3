using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace QualeNix
{
    // Global player and settings state of both games
    public static class Engine
    {
        // the GameTime of the running Update, set at its top
        public static GameTime globalUpdateTime;

        // the player (the callers change .X/.Y/.Z in place)
        public static Vector3 playerPosition;
        /// <summary>
        /// Death bobs copy this rotation at spawn. PositionAvatar zeroes it.
        /// </summary>
        public static Vector3 playerRotation;
        public static Vector3 aimRotation;
        public static Vector3 storedPlayerRotation;
        // the value every level start and load sets it back to
        public static Vector3 machineGunRotation = new Vector3(0, 1.57f, -1.57f);

        // Camera offsets, read and never set. Forward is -Z (the stick moves the player along
        // -Z at yaw 0) and the cameras turn them by the player's yaw minus pi, so a negative Z
        // here ends up behind the player.
        // third-person camera: behind and above the avatar, looking at it
        public static Vector3 thirdPersonReference = new Vector3(0, 4, -8);
        // the head: the height of MafiaGame's first-person camera (StarterGame.HeroMovement.cs ProcessCameraInput)
        public static Vector3 avatarHeadOffset = new Vector3(0, 2.5f, 0);

        // settings
        public static bool fpsCamOn;
        public static bool InvertY;
        // the options menu shows vibration "on" at start
        public static bool IsVibrationOn = true;

        // the pad chosen on the start screen
        public static bool LockGamePaddevice;
        public static GamePadState gamePadState;
        public static GamepadDevice gamePadDevice;
        // rumble asked for; the game's UpdateTheVibration sends it to the pad and lets it fade
        public static float LeftMotorVal;
        public static float RightMotorVal;

        // the signed-in gamer's tag
        public static string PlayerName;

        // sound cues and the background song
        public static Sound GameSound;
    }
}
