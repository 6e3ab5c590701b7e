using System;
using System.Collections.Generic;
using WelbeVo;
using WelbeVo.Stubs;
using Xunit;

public class NotifySinkTests
{
    private readonly StandInServer server = new StandInServer();
    private readonly IChemNotifySink_Event events;
    private readonly List<string> received = new List<string>();

    public NotifySinkTests()
    {
        events = ComEventBinding.Bind(server);
    }

    [Fact]
    public void EachNotificationReachesOnlyItsOwnHandler()
    {
        // The handler logs b and c before overwriting them. The log therefore shows b1 c1, while
        // the caller's variables end as B and C through the ref parameters.
        events.InitConnection += (int a, ref string b, ref string c) => { received.Add($"InitConnection {a} {b} {c}"); b = "B"; c = "C"; };
        events.NotifyCreated += (a, b, c, d) => received.Add($"NotifyCreated {a} {b} {c} {d}");
        events.NotifyDeleted += (a, b) => received.Add($"NotifyDeleted {a} {b}");
        events.NotifyChanged += (a, b, c, d) => received.Add($"NotifyChanged {a} {b} {c} {d}");
        events.NotifyMoved += (a, b, c) => received.Add($"NotifyMoved {a} {b} {c}");
        events.NotifyExchanged += (a, b, c) => received.Add($"NotifyExchanged {a} {b} {c}");

        string b = "b1", c = "c1";
        server.InitConnection(1, ref b, ref c);
        server.NotifyCreated(2, "b2", "c2", 20);
        server.NotifyDeleted(3, "b3");
        server.NotifyChanged(4, "b4", "c4", 40);
        server.NotifyMoved(5, "b5", "c5");
        server.NotifyExchanged(6, "b6", "c6");

        Assert.Equal(new[] { "InitConnection 1 b1 c1", "NotifyCreated 2 b2 c2 20", "NotifyDeleted 3 b3",
            "NotifyChanged 4 b4 c4 40", "NotifyMoved 5 b5 c5", "NotifyExchanged 6 b6 c6" }, received);
        Assert.Equal(("B", "C"), (b, c));
    }

    [Fact]
    public void RemovingOneHandlerLeavesTheOthers()
    {
        IChemNotifySink_NotifyDeletedEventHandler first = (a, b) => received.Add("first");
        events.NotifyDeleted += first;
        events.NotifyDeleted += (a, b) => received.Add("second");
        // With two handlers on one event, removing the first leaves one advised sink. Removing a
        // lambda that was never added changes nothing and does not throw.
        events.NotifyDeleted -= first;
        events.NotifyDeleted -= (a, b) => received.Add("never added");
        Assert.Equal(1, server.AdvisedSinks);
        // Adding null does not throw and leaves no handler for NotifyMoved to run, so only second
        // is recorded.
        events.NotifyMoved += null;

        server.NotifyDeleted(1, "b");
        server.NotifyMoved(1, "b", "c");

        Assert.Equal(new[] { "second" }, received);
    }

    [Fact]
    public void LastRemovalAndDisposeUnadviseThenReleaseTheConnectionPoint()
    {
        ((IDisposable)events).Dispose();

        // Dispose with no handlers does not throw. Removing the only handler later does throw, but
        // only after the server has dropped the sink.
        IChemNotifySink_NotifyMovedEventHandler handler = (a, b, c) => { };
        events.NotifyMoved += handler;
        Assert.Throws<PlatformNotSupportedException>(() => events.NotifyMoved -= handler);
        Assert.Equal(0, server.AdvisedSinks);

        IChemNotifySink_Event other = ComEventBinding.Bind(server);
        other.NotifyMoved += handler;
        other.NotifyChanged += (a, b, c, d) => { };
        // Dispose with handlers on two events likewise unadvises before its release throws,
        // leaving the server with no sinks.
        Assert.Throws<PlatformNotSupportedException>(() => ((IDisposable)other).Dispose());
        Assert.Equal(0, server.AdvisedSinks);
    }
}
