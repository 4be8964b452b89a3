/*
 * Holds one rope gunman: scene objects built from the models passed in, status flags, three
 * separate CheckTime timers and the two heights bounding his slide.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // A gunman sliding up and down a rope on the building side
    public class SlidingZombie
    {
        public SunburnObject slidingZ;
        public SunburnObject slidingZBullet;
        public SunburnObject slidingZEShock;
        public SunburnObject slidingZBase;

        public bool IsHurt;
        public bool IsDeadShriekDone;
        public bool IsEShocked;
        public bool IsFreezed;
        public bool moveZLeft;
        public bool isMovingUp;

        /// <summary>
        /// Each timer keeps its own start time, so a hurt delay does not disturb bullet or freeze
        /// timing. After a timer fires, the next check restarts it.
        /// </summary>
        public CheckTime hurtCT = new CheckTime();
        public CheckTime bulletCT = new CheckTime();
        public CheckTime freezeCT = new CheckTime();

        public Vector3 bulletDirection;
        public Vector3 whackDirection;
        public int randomBulletTime;

        // Heights between which he slides
        public float upperMoveLimit;
        public float lowerMoveLimit;

        /// <summary>
        /// The rope is its own object, so it can be placed and drawn apart from the man on it.
        /// </summary>
        public SlidingZombie(Model manModel, Model bulletModel, Model shockModel, Model ropeModel)
        {
            slidingZ = new SunburnObject(manModel);
            slidingZBullet = new SunburnObject(bulletModel);
            slidingZEShock = new SunburnObject(shockModel);
            slidingZBase = new SunburnObject(ropeModel);
        }
    }
}
