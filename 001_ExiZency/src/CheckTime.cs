using System;

namespace QualeNix
{
    // A timer. The first CheckTimeCounter call after timeFlagStart is cleared starts it;
    // the call that finds the seconds passed returns true and clears timeFlagStart, so the
    // next call starts it again (a zombie's death, jump or freeze timer is used over and over
    // without being reset). Setting timeFlagStart = false restarts a running timer.
    // Time is the game time of the running Update (Engine.globalUpdateTime).
    public class CheckTime
    {
        public bool timeFlagStart;
        private TimeSpan startTime;

        public bool CheckTimeCounter(float seconds)
        {
            // no Update has run yet
            if (Engine.globalUpdateTime == null)
            {
                return false;
            }

            TimeSpan now = Engine.globalUpdateTime.TotalGameTime;
            if (!timeFlagStart)
            {
                startTime = now;
                timeFlagStart = true;
            }

            if ((now - startTime).TotalSeconds >= seconds)
            {
                timeFlagStart = false;
                return true;
            }
            return false;
        }
    }
}
