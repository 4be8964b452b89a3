using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // The visual left where a grease bomb hit the building
    public class JellyBob
    {
        public SunburnObject jBob;
        public CheckTime jBobTime;
        public bool IsAlive;

        public JellyBob(Model bobModel)
        {
            jBob = new SunburnObject(bobModel);
        }
    }
}
