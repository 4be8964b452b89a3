using System;
using System.Diagnostics;

namespace QualeNix
{
    // Frames drawn in the last whole second: Update() once per update, Draw() once per drawn frame
    public class FrameRateCounter
    {
        public int frameRate;

        int frameCounter;
        Stopwatch stopwatch = Stopwatch.StartNew();
        TimeSpan elapsedTime = TimeSpan.Zero;
        TimeSpan lastTime = TimeSpan.Zero;

        public void Update()
        {
            TimeSpan now = stopwatch.Elapsed;
            elapsedTime += now - lastTime;
            lastTime = now;

            if (elapsedTime > TimeSpan.FromSeconds(1))
            {
                elapsedTime -= TimeSpan.FromSeconds(1);
                frameRate = frameCounter;
                frameCounter = 0;
            }
        }

        public void Draw()
        {
            frameCounter++;
        }
    }
}
