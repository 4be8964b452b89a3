using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // A barrel dropped by a helicopter, which explodes on the ground or when shot
    public class HeliBarrel
    {
        public SunburnObject Barrel;
        public bool IsBlasted;
        public bool isBlastSoundPlayed;

        public HeliBarrel(Model barrelModel)
        {
            Barrel = new SunburnObject(barrelModel);
        }
    }
}
