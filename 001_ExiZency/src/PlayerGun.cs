using System.Collections.Generic;
using Zombominous;

namespace QualeNix
{
    // A weapon the player holds, with its pool of bullets
    public class PlayerGun
    {
        public SunburnObject gun;
        public List<Bullet> lstBullets = new List<Bullet>();

        // The stock MafiaGame's BackToMenuConditions restores; ExiZency sets its own per game mode
        public int totalBullets = 200;
    }
}
