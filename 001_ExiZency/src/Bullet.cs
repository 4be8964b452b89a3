using Microsoft.Xna.Framework;
using Zombominous;

namespace QualeNix
{
    // A pooled projectile: the pistol's and the helicopters' bullets, the bombs and the missiles
    public class Bullet
    {
        public SunburnObject bulletBody;
        public Ray bulletRay;
        public bool IsActive;
        public Vector3 startPos;
    }
}
