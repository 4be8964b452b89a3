/*
 * Plain struct pairing two Vector3 values, named lower and upper.
 */
using Microsoft.Xna.Framework;

namespace Zombominous
{
    public struct AreaPair
    {
        public Vector3 lowerVec;
        public Vector3 upperVec;
    }
}
