using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Zombominous
{
    public struct AreaPair
    {
        public Vector3 lowerVec;
        public Vector3 upperVec;
    }
}
