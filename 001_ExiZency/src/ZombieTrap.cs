using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // A hand-grenade trap the player can place
    public class ZombieTrap
    {
        public SunburnObject zTrap;
        public CheckTime localCheckTime;

        public ZombieTrap(Model trapModel)
        {
            zTrap = new SunburnObject(trapModel);
        }
    }
}
