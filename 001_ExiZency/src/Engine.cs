using Microsoft.Xna.Framework;

namespace QualeNix
{
    // Global player and settings state of both games
    public static class Engine
    {
        public static GameTime globalUpdateTime;
    }
}
