using BRILEVIO.Utilities;

namespace Acars.Tests.Utilities;

public class TrackingBuffersTests
{
    [Fact]
    public void DeltaTracker_accepts_a_change_only_after_it_held_for_the_debounce()
    {
        var tracker = new DeltaTracker();
        var debounce = TimeSpan.FromMilliseconds(100);

        // Seeding without debounce accepts at once; the same value again is no change.
        Assert.True(tracker.Update("Engine1", 1, null));
        Assert.False(tracker.Update("Engine1", 1, debounce));

        // A blip that returns before the window ends is never accepted.
        Assert.False(tracker.Update("SimPause", 1, debounce));
        Assert.False(tracker.Update("SimPause", 0, debounce));
        Thread.Sleep(150);
        Assert.False(tracker.Update("SimPause", 0, debounce));

        Assert.False(tracker.Update("SimPause", 1, debounce));
        Thread.Sleep(150);
        Assert.True(tracker.Update("SimPause", 1, debounce));
        Assert.False(tracker.Update("SimPause", 1, debounce));

        Assert.False(tracker.IsCompleted("BOARDING_UPDATE_SENT"));
        tracker.AddCompleted("BOARDING_UPDATE_SENT");
        Assert.True(tracker.IsCompleted("BOARDING_UPDATE_SENT"));
    }
}
