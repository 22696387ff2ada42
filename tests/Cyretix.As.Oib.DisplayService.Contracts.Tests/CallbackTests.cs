/*
 * Checks that a confirmation sent through the callback contract's ConfirmationReceived operation
 * keeps its answer, sub-answer, viewer, original message and flags, and that an empty reply also
 * passes back.
 */
using System;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class CallbackTests
    {
        [Fact]
        public void ViewerIsToldOfAConfirmation()
        {
            // The same SubAnswer object goes into the answer's list and into the request, so both
            // can be matched by Guid after sending.
            var subAnswer = new SubAnswer("Left") { TextEditable = true };
            var answer = new Answer("Refill", new System.Collections.Generic.List<SubAnswer> { subAnswer });
            var request = new ConfirmationReceivedRequest
            {
                Answer = answer,
                SubAnswer = subAnswer,
                Viewer = new ViewerRegistration(Guid.NewGuid().ToString(), "http://localhost/viewer"),
                OriginalMessage = new Message { MessageText = "Feeder empty", Guid = Guid.NewGuid(), Answers = { answer } },
                MessageDeleted = true,
            };

            var arrived = Wire.Request(typeof(IDisplayServiceCallback), "ConfirmationReceived", request);
            Assert.Equal(answer.Guid, arrived.Answer.Guid);
            Assert.Equal(subAnswer.Guid, arrived.SubAnswer.Guid);
            Assert.True(arrived.SubAnswer.TextEditable);
            Assert.Equal(request.Viewer.Guid, arrived.Viewer.Guid);
            Assert.Equal(request.OriginalMessage.Guid, arrived.OriginalMessage.Guid);
            Assert.True(arrived.MessageDeleted);
            // ThisViewerDeleted is never set on the request, so it must arrive at its default
            // false.
            Assert.False(arrived.ThisViewerDeleted);
            Assert.Equal(request.ToString(), arrived.ToString());
            // The original message's own log text is embedded with a leading space and a trailing
            // comma.
            Assert.Contains(" OriginalMessage: '" + request.OriginalMessage + "',", arrived.ToString());
            Assert.NotNull(Wire.Reply(typeof(IDisplayServiceCallback), "ConfirmationReceived", new ConfirmationReceivedResponse()));
        }
    }
}
