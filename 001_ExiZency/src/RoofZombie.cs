/*
 * Holds the state of one roof gunman: scene objects built from the models passed in, status flags,
 * and three separate CheckTime timers, each starting on its first CheckTimeCounter call and
 * restarting after it fires.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // A gunman on the roof: his body, his one bullet and the electric-shock effect around him
    public class RoofZombie
    {
        public SunburnObject roofZ;
        public SunburnObject roofZBullet;
        public SunburnObject roofZEShock;

        public bool IsHurt;
        public bool IsDeadShriekDone;
        public bool IsEShocked;
        public bool IsFreezed;
        public bool moveZLeft;

        /// <summary>
        /// Separate timers let the hurt, shooting and freeze delays run side by side without
        /// resetting one another.
        /// </summary>
        public CheckTime hurtCT = new CheckTime();
        public CheckTime bulletCT = new CheckTime();
        public CheckTime freezeCT = new CheckTime();

        public Vector3 bulletDirection;
        public Vector3 whackDirection;
        public int randomBulletTime;

        /// <summary>
        /// Each model gets its own SunburnObject, so the bullet and shock effect can be placed
        /// apart from the body.
        /// </summary>
        public RoofZombie(Model manModel, Model bulletModel, Model shockModel)
        {
            roofZ = new SunburnObject(manModel);
            roofZBullet = new SunburnObject(bulletModel);
            roofZEShock = new SunburnObject(shockModel);
        }
    }
}
