using System;
using Microsoft.Xna.Framework;

namespace QualeNix
{
    public static class Util
    {
        // The yaw (in .Y) that turns a model facing +Z, through Matrix.CreateRotationY, to look
        // from 'from' towards 'target': a zombie at 'from' faces the player at 'target'.
        public static Vector3 AngleTo(Vector3 target, Vector3 from)
        {
            Vector3 direction = target - from;
            return new Vector3(0, (float)Math.Atan2(direction.X, direction.Z), 0);
        }

        // the angle in -pi..pi
        public static float WrapAngle(float angle)
        {
            return MathHelper.WrapAngle(angle);
        }
    }
}
