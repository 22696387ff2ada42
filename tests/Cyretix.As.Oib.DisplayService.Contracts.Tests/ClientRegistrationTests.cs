/*
 * Walks a client through registering, being listed by the admin contract and unregistering, and
 * checks the log text of client filters, where only set fields are printed.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class ClientRegistrationTests
    {
        [Fact]
        public void ClientRegistersListsAndUnregisters()
        {
            var guid = Guid.NewGuid();
            var request = Wire.Request(typeof(IDisplayService), "RegisterClient",
                new ClientRegistrationRequest("Line monitor", guid, "http://localhost/callback"));
            // The response is built from the request as it came back, so the checks below prove
            // the name, Guid and callback address survive both directions.
            var reply = Wire.Reply(typeof(IDisplayService), "RegisterClient", new ClientRegistrationResponse(request));

            Assert.Equal("Line monitor", reply.ClientRegistration.ClientName);
            Assert.Equal(guid, reply.ClientRegistration.Guid);
            Assert.Equal("http://localhost/callback", reply.ClientRegistration.CallbackAddress);

            var clients = Wire.Reply(typeof(IDisplayServiceAdmin), "GetClients",
                new GetClientsResponse(new List<ClientRegistration> { reply.ClientRegistration }));
            Assert.Equal(guid.ToString(), Assert.Single(clients.Clients).ClientGUID);
            // The client's log text is one bracketed entry, its fields joined by commas with no
            // quotes.
            Assert.Equal("Clients: '[ClientName: Line monitor, ClientGUID: " + guid + ", CallbackAddress: http://localhost/callback]',",
                clients.ToString());

            var unregister = Wire.Request(typeof(IDisplayService), "UnregisterClient", new ClientUnregistrationRequest(guid.ToString()));
            // The request keeps the Guid as text; its Guid property parses it back to the same
            // value.
            Assert.Equal(guid, unregister.Guid);
            Assert.True(Wire.Reply(typeof(IDisplayServiceAdmin), "UnregisterClient", new ClientUnregistrationResponse { Unregistered = true }).Unregistered);
        }

        [Fact]
        public void GetClientsFilterTextListsOnlyTheSetFields()
        {
            var filter = Wire.Request(typeof(IDisplayServiceAdmin), "GetClients", new GetClientsRequest("Line monitor", null, "cb"));
            // The null middle field is left out, and the entries run together without a separator.
            Assert.Equal("ClientName: 'Line monitor'CallbackAddress: 'cb'", filter.ToString());
            // Empty strings count as unset just like null, and with nothing set the text is No
            // Filter applied!
            Assert.Equal("No Filter applied!", new GetClientsRequest("", null, "").ToString());
        }
    }
}
