/*
 * Checks the event hubs: a value raised under a name reaches only the handlers subscribed to that
 * name while they stay subscribed, and a value raised on TorleRioEventFirer reaches handlers
 * registered on SafePartnerEventFirer.
 */
using System;
using System.Collections.Generic;
using MvvmCrossLib.EventFirer;
using Xunit;

namespace JalvaVan.Tests.Core
{
    public class EventFirerTests
    {
        [Fact]
        public void ValueGoesToTheSubscribersOfItsNameUntilTheyUnsubscribe()
        {
            var got = new List<object>();
            EventHandler<EventArgs<object>> handler = (sender, e) => got.Add(e.Value);
            // The hub is a shared singleton, so each test uses event names of its own.
            var hub = SafePartnerEventFirer.Instance;

            hub.Subscribe("test_first", handler);
            // Raised under another name, so this value must not arrive; only 2 is expected.
            hub.RaiseEvent("test_second", 1);
            hub.RaiseEvent("test_first", 2);
            hub.UnSubscribe("test_first", handler);
            hub.RaiseEvent("test_first", 3);

            Assert.Equal(new object[] { 2 }, got);
        }

        [Fact]
        public void TorleRioEventsReachTheSafePartnerSubscribers()
        {
            object got = null;
            EventHandler<EventArgs<object>> handler = (sender, e) => got = e.Value;
            SafePartnerEventFirer.Instance.Subscribe("test_saveResult", handler);

            TorleRioEventFirer.Instance.RaiseEvent("test_saveResult", 5);

            // The handler is removed before the assertion, so it does not stay on the shared hub
            // if the assertion fails.
            SafePartnerEventFirer.Instance.UnSubscribe("test_saveResult", handler);
            Assert.Equal(5, got);
        }
    }
}
