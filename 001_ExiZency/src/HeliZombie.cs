using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // A paratrooper: the man, his parachute and his one bullet
    public class HeliZombie
    {
        public SunburnObject heliZ;
        public SunburnObject heliParachute;
        public SunburnObject heliZBullet;

        public bool IsHurt;
        public bool isDeathSoundPlayed;
        public CheckTime hurtCT = new CheckTime();

        // Descent per frame, chosen at each spawn
        public Vector3 downSpeed;
        public Vector3 downSpeedHigh;
        public Vector3 downSuperSpeed;

        public Vector3 bulletDirection;

        public HeliZombie(Model manModel, Model parachuteModel, Model bulletModel)
        {
            heliZ = new SunburnObject(manModel);
            heliParachute = new SunburnObject(parachuteModel);
            heliZBullet = new SunburnObject(bulletModel);
        }
    }
}
