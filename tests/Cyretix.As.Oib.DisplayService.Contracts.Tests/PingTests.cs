/*
 * Checks that each of the four service contracts has a Ping operation whose action ends with the
 * contract's name and Ping, and whose request and reply both pass through.
 */
using System;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class PingTests
    {
        [Fact]
        public void EveryServiceAnswersAPing()
        {
            foreach (var service in new[] { typeof(IDisplayService), typeof(IDisplayServiceAdmin), typeof(IDisplayServiceDispatcher), typeof(IDisplayServiceCallback) })
            {
                Assert.EndsWith("/" + service.Name + "/Ping", Wire.Action(service, "Ping", 0));
                Assert.NotNull(Wire.Request(service, "Ping", new PingRequest()));
                Assert.NotNull(Wire.Reply(service, "Ping", new PingResponse()));
            }
        }
    }
}
