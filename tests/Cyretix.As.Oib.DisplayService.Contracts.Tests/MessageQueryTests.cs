/*
 * Checks the admin queries for all messages and for message states: request fields such as viewer
 * Guid, caller flag and client Guid survive, states keep their message and per-viewer answers, and
 * lists log differently when empty or null.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class MessageQueryTests
    {
        [Fact]
        public void MessagesAndTheirStatesAreQueried()
        {
            var admin = typeof(IDisplayServiceAdmin);
            var viewerGuid = Guid.NewGuid();
            var message = new Message { MessageText = "Feeder empty", Guid = Guid.NewGuid() };

            // The viewer Guid is passed as text and read back through the Guid property, which
            // parses it.
            var all = Wire.Request(admin, "GetAllMessages", new GetAllMessagesRequest(viewerGuid.ToString()) { CalledByViewer = true });
            Assert.Equal(viewerGuid, all.Guid);
            Assert.True(all.CalledByViewer);
            var messages = Wire.Reply(admin, "GetAllMessages", new GetAllMessagesResponse { Messages = { message } }).Messages;
            Assert.Equal(message.Guid, Assert.Single(messages).Guid);

            var clientGuid = Guid.NewGuid().ToString();
            Assert.Equal(clientGuid, Wire.Request(typeof(IDisplayService), "GetMessageStates", new GetMessageStatesRequest { ClientGUID = clientGuid }).ClientGUID);
            var state = new MessageState(message);
            // MessageState's DeliveryDetails list exists after construction, so details can be
            // added straight away.
            state.DeliveryDetails.Add(new MessageDeliveryDetails(new ViewerRegistration(viewerGuid.ToString(), "http://localhost/viewer"))
            {
                DeliveredSuccessfully = true, AnswerReceived = true, Answer = "Refill", SubAnswer = "Left",
            });
            var states = Wire.Reply(admin, "GetMessageStates", new GetMessageStatesResponse { MessageStates = { state } }).MessageStates;
            var arrived = Assert.Single(states);
            Assert.Equal(message.Guid, arrived.Message.Guid);
            var details = Assert.Single(arrived.DeliveryDetails);
            Assert.Equal(viewerGuid, details.ViewerRegistration.Guid);
            // Comparing tuples checks the answer text, the sub-answer text and the answer flag in
            // one assertion.
            Assert.Equal(("Refill", "Left", true), (details.Answer, details.SubAnswer, details.AnswerReceived));
            // Each state is logged through its own ToString inside brackets.
            Assert.Equal("MessageStates: '[" + state + "]'", new GetMessageStatesResponse { MessageStates = { state } }.ToString());
        }

        [Fact]
        public void EmptyAndNullMessageListsLogDifferently()
        {
            Assert.Equal("Messages: '[]'", new GetAllMessagesResponse().ToString());
            // A null list produces no text at all, while an empty one still prints its label and
            // brackets.
            Assert.Equal("", new GetAllMessagesResponse { Messages = null }.ToString());
        }
    }
}
