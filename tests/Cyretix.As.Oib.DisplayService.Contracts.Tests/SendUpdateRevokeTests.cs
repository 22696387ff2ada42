/*
 * Takes a message through send, update and revoke on both the client contract and the dispatcher
 * contract, checking that requests keep their client, viewers and message identity and that each
 * reply keeps the per-viewer delivery outcome in order; it also checks the reply's log text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class SendUpdateRevokeTests
    {
        /// <summary>
        /// Static, so all tests share these two viewers; their Guids are new on every run, so tests
        /// compare through the Guid property rather than fixed values.
        /// </summary>
        private static readonly ViewerRegistration Viewer1 = new ViewerRegistration(Guid.NewGuid().ToString(), "http://localhost/viewer1");
        private static readonly ViewerRegistration Viewer2 = new ViewerRegistration(Guid.NewGuid().ToString(), "http://localhost/viewer2");

        /// <summary>
        /// Returns a new list on each call, so no reply shares details with another: Viewer1
        /// delivered, Viewer2 failed with a reason and DeliveredSuccessfully left false.
        /// </summary>
        private static List<MessageDeliveryDetails> Delivered()
        {
            return new List<MessageDeliveryDetails>
            {
                new MessageDeliveryDetails(Viewer1) { DeliveredSuccessfully = true },
                new MessageDeliveryDetails(Viewer2) { ExecptionMessage = "viewer not reachable" },
            };
        }

        /// <summary>
        /// Checks a reply against the canned outcome from Delivered: same message Guid, viewers in
        /// Viewer1, Viewer2 order, and success only for the first.
        /// </summary>
        private static void AssertDelivered(Message sent, Message message, List<MessageDeliveryDetails> details)
        {
            Assert.Equal(sent.Guid, message.Guid);
            Assert.Equal(new[] { Viewer1.Guid, Viewer2.Guid }, details.Select(d => d.ViewerRegistration.Guid));
            Assert.True(details[0].DeliveredSuccessfully);
            Assert.False(details[1].DeliveredSuccessfully);
            Assert.Equal("viewer not reachable", details[1].ExecptionMessage);
        }

        [Fact]
        public void ClientSendsUpdatesAndRevokesAMessage()
        {
            var message = new Message { MessageText = "Feeder empty", Guid = Guid.NewGuid() };
            var client = new ClientRegistration("Line monitor", Guid.NewGuid().ToString(), "http://localhost/cb");

            // Viewers can be filled with a collection initializer only because the request already
            // holds a list.
            var send = new SendMessageRequest { ClientRegistration = client, Message = message, Viewers = { Viewer1, Viewer2 } };
            var sent = Wire.Request(typeof(IDisplayService), "SendMessage", send);
            Assert.Equal(client.Guid, sent.ClientRegistration.Guid);
            // Viewer order is part of the check: Viewer1 must arrive before Viewer2.
            Assert.Equal(new[] { Viewer1.Guid, Viewer2.Guid }, sent.Viewers.Select(v => v.Guid));
            var sendReply = Wire.Reply(typeof(IDisplayService), "SendMessage",
                new SendMessageResponse { Message = sent.Message, DeliveryDetails = Delivered() });
            AssertDelivered(message, sendReply.Message, sendReply.DeliveryDetails);

            var update = Wire.Request(typeof(IDisplayService), "UpdateMessage", new UpdateMessageRequest { Message = message, Viewers = { Viewer1 } });
            Assert.Equal("Feeder empty", update.Message.MessageText);
            Assert.Equal(Viewer1.Guid, Assert.Single(update.Viewers).Guid);
            var updateReply = Wire.Reply(typeof(IDisplayService), "UpdateMessage",
                new UpdateMessageResponse { Message = message, DeliveryDetails = Delivered() });
            AssertDelivered(message, updateReply.Message, updateReply.DeliveryDetails);

            // Revoke names the message by its MessageGUID text rather than by the Message object,
            // and targets only Viewer2.
            var revoke = Wire.Request(typeof(IDisplayService), "RevokeMessage", new RevokeMessageRequest { MessageGuid = message.MessageGUID, Viewers = { Viewer2 } });
            Assert.Equal(message.MessageGUID, revoke.MessageGuid);
            Assert.Equal(Viewer2.Guid, Assert.Single(revoke.Viewers).Guid);
            var revokeReply = Wire.Reply(typeof(IDisplayService), "RevokeMessage",
                new RevokeMessageResponse { Message = message, DeliveryDetails = Delivered() });
            AssertDelivered(message, revokeReply.Message, revokeReply.DeliveryDetails);
        }

        [Fact]
        public void DispatcherSendsUpdatesAndRevokesAMessage()
        {
            var message = new Message { MessageText = "Feeder empty", Guid = Guid.NewGuid() };
            var dispatcher = typeof(IDisplayServiceDispatcher);

            var sent = Wire.Request(dispatcher, "SendDispatcherMessage", new SendDispatcherMessageRequest { Message = message, Viewers = { Viewer1, Viewer2 } });
            // Both viewers given in the initializer must arrive.
            Assert.Equal(2, sent.Viewers.Count);
            var sendReply = Wire.Reply(dispatcher, "SendDispatcherMessage",
                new SendDispatcherMessageResponse { Message = sent.Message, DeliveryDetails = Delivered() });
            AssertDelivered(message, sendReply.Message, sendReply.DeliveryDetails);

            // Only Viewer2 is addressed, yet the reply below lists both viewers, since reply
            // details come from Delivered and not from the request.
            var update = Wire.Request(dispatcher, "UpdateDispatcherMessage", new UpdateDispatcherMessageRequest { Message = message, Viewers = { Viewer2 } });
            Assert.Equal(message.Guid, update.Message.Guid);
            var updateReply = Wire.Reply(dispatcher, "UpdateDispatcherMessage",
                new UpdateDispatcherMessageResponse { Message = update.Message, DeliveryDetails = Delivered() });
            AssertDelivered(message, updateReply.Message, updateReply.DeliveryDetails);

            // The dispatcher revoke also identifies the message by its text Guid and targets only
            // Viewer1.
            var revoke = Wire.Request(dispatcher, "RevokeDispatcherMessage", new RevokeDispatcherMessageRequest { MessageGuid = message.MessageGUID, Viewers = { Viewer1 } });
            Assert.Equal(message.MessageGUID, revoke.MessageGuid);
            var revokeReply = Wire.Reply(dispatcher, "RevokeDispatcherMessage",
                new RevokeDispatcherMessageResponse { Message = message, DeliveryDetails = Delivered() });
            AssertDelivered(message, revokeReply.Message, revokeReply.DeliveryDetails);
        }

        [Fact]
        public void ResponseLogTextNamesEachViewersDelivery()
        {
            var response = new SendMessageResponse { DeliveryDetails = Delivered() };
            // Delivery details appear in brackets joined by a comma and space, each through its
            // own ToString; the unset Message prints as empty quotes.
            Assert.Equal("Message: '',DeliveryDetails: '[" + response.DeliveryDetails[0] + ", " + response.DeliveryDetails[1] + "]',",
                response.ToString());
            // The failure reason is logged under the label ExcptionMessage, followed by a space.
            Assert.Contains("ExcptionMessage: viewer not reachable ", response.DeliveryDetails[1].ToString());
        }
    }
}
