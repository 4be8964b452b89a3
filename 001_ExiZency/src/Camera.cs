using Microsoft.Xna.Framework;

namespace QualeNix
{
    // The one game camera
    public static class Camera
    {
        /// <summary>
        /// Convert3DTo2D projects through view * projection, so both must hold this frame's
        /// matrices before it is called.
        /// </summary>
        public static Matrix view;
        public static Matrix projection;

        // Field of view in degrees. Unzoomed it is LowestZoom; LB/RB narrow it by 0.5 a frame
        // down to HighestZoom. 50 is the FOV the turn speed is scaled to (rotationSpeed * FOV / 50).
        public static float LowestZoom = 50;
        public static float HighestZoom = 10;
        public static float FOV = LowestZoom;
        public static bool IsZoomed;

        // the callers change .X/.Y/.Z in place
        public static Vector3 viewPosition;
        public static Vector3 viewLookAt;
        public static Vector3 viewRotation;
        public static Vector3 CamLookOffset;
    }
}
