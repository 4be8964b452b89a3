using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // The visual left where a bomb hit the building
    public class ElectricBob
    {
        public SunburnObject eBob;
        public CheckTime eBobTime;
        public bool IsAlive;

        public ElectricBob(Model bobModel)
        {
            eBob = new SunburnObject(bobModel);
        }
    }
}
