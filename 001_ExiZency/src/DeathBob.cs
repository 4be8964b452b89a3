using Microsoft.Xna.Framework.Graphics;
using Zombominous;

namespace QualeNix
{
    // An electric blast shown as three frames in turn (dBobCounter picks the frame)
    public class DeathBob
    {
        public SunburnObject dBob1;
        public SunburnObject dBob2;
        public SunburnObject dBob3;
        public CheckTime dBobTime;
        public int dBobCounter;
        public bool IsAlive;

        public DeathBob(Model frame1, Model frame2, Model frame3)
        {
            dBob1 = new SunburnObject(frame1);
            dBob2 = new SunburnObject(frame2);
            dBob3 = new SunburnObject(frame3);
        }
    }
}
