/*
 * Request that wraps a single ClientRegistration in the message body. The constructors fill its
 * name and callback address, and optionally its GUID, and ToString renders it for logging.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ClientRegistrationRequest
    {
        public ClientRegistrationRequest()
        {
        }

        /// <summary>
        /// Client is already created by its field initializer before this body runs, so its
        /// properties can be set without a null check; ClientGUID is left untouched.
        /// </summary>
        public ClientRegistrationRequest(string clientName, string callbackAddress)
        {
            Client.ClientName = clientName;
            Client.CallbackAddress = callbackAddress;
        }

        public ClientRegistrationRequest(string clientName, Guid clientGUID, string callbackAddress)
        {
            Client.ClientName = clientName;
            // Guid.ToString() gives the hyphenated hexadecimal form, so the GUID travels as a
            // string.
            Client.ClientGUID = clientGUID.ToString();
            Client.CallbackAddress = callbackAddress;
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ClientRegistration Client = new ClientRegistration();

        

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Any exception raised while formatting is caught and dropped, so ToString returns
            // whatever was appended so far, possibly an empty string.
            try
            {
                strRes.AppendFormatSafe("Client: '{0}',", Client);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
