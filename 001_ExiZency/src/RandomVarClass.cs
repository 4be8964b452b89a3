using System;
using Microsoft.Xna.Framework;

namespace QualeNix
{
    // Random numbers from one shared generator
    public static class RandomVarClass
    {
        private static Random random = new Random();

        // lo <= result < hiExclusive
        public static int GetRandomInt(int lo, int hiExclusive)
        {
            return random.Next(lo, hiExclusive);
        }

        // 0 <= result < 1
        public static float GetRandomFloat()
        {
            return (float)random.NextDouble();
        }

        // a random point in the box between lo and hi
        public static Vector3 GetRandomVector3(Vector3 lo, Vector3 hi)
        {
            return new Vector3(MathHelper.Lerp(lo.X, hi.X, GetRandomFloat()),
                               MathHelper.Lerp(lo.Y, hi.Y, GetRandomFloat()),
                               MathHelper.Lerp(lo.Z, hi.Z, GetRandomFloat()));
        }
    }
}
