using Microsoft.Xna.Framework;

namespace QualeNix
{
    public static class MathUtil
    {
        // Rotation from a (pitch X, yaw Y, roll Z) vector: roll, then pitch, then yaw
        // (the order of SunburnObject's Z*X*Y world)
        public static Matrix Vector3ToMatrix(Vector3 rotation)
        {
            return Matrix.CreateFromYawPitchRoll(rotation.Y, rotation.X, rotation.Z);
        }
    }
}
