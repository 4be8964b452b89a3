using QualeNix;
using Xunit;

// CheckTime reads the game time of the running Update (Engine.globalUpdateTime), which other tests set too
[Collection("Game")]
public class CheckTimeTests
{
    [Fact]
    public void FiresOnceWhenTheSecondsHavePassedThenStartsAgain()
    {
        CheckTime timer = new CheckTime();
        // The first call only starts the count from the current game time, so it returns false.
        World.Tick();
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.5);
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.5);
        Assert.True(timer.CheckTimeCounter(1f));

        // the call after it fired starts the next second
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.9);
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.1);
        Assert.True(timer.CheckTimeCounter(1f));
    }

    [Fact]
    public void ClearingTimeFlagStartRestartsARunningTimer()
    {
        CheckTime timer = new CheckTime();
        World.Tick();
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.75);
        // 0.75 s have passed. Clearing the flag makes the next call count again from here, so a
        // full second more is needed.
        timer.timeFlagStart = false;
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.75);
        Assert.False(timer.CheckTimeCounter(1f));
        World.Tick(0.25);
        Assert.True(timer.CheckTimeCounter(1f));
    }
}
