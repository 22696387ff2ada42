/*
 * Filter request for registered clients. The embedded ClientRegistration carries an optional name,
 * GUID and callback address, and ToString treats any of them that is null or empty as unset.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetClientsRequest
    {
        public GetClientsRequest()
        {
        }

        /// <summary>
        /// Unlike ClientRegistrationRequest, the GUID arrives as a string and is stored without
        /// parsing.
        /// </summary>
        public GetClientsRequest(string clientName, string clientGUID, string callbackAddress)
        {
            Client.ClientName = clientName;
            Client.ClientGUID = clientGUID;
            Client.CallbackAddress = callbackAddress;
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ClientRegistration Client = new ClientRegistration();
        
        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // A field counts as set only when it is neither null nor empty, so "" and null
                // both drop out of the log line.
                var bClientNameSet = !string.IsNullOrEmpty(Client.ClientName);
                var bClientGUIDSet = !string.IsNullOrEmpty(Client.ClientGUID);
                var bCallbackAddressSet = !string.IsNullOrEmpty(Client.CallbackAddress);
                // True only when all three fields are unset; for example, a request built with the
                // parameterless constructor logs "No Filter applied!".
                var bNoFilterDefined = !bCallbackAddressSet && !bClientGUIDSet && !bClientNameSet;

                // Set fields are appended back to back with no separator; for example, name "A"
                // and GUID "G" give ClientName: 'A'ClientGUID: 'G'.
                if (bClientNameSet)
                    strRes.AppendFormatSafe("ClientName: '{0}'", Client.ClientName);

                if (bClientGUIDSet)
                    strRes.AppendFormatSafe("ClientGUID: '{0}'", Client.ClientGUID);

                if (bCallbackAddressSet)
                    strRes.AppendFormatSafe("CallbackAddress: '{0}'", Client.CallbackAddress);

                if (bNoFilterDefined)
                {
                    strRes.AppendFormatSafe("No Filter applied!");
                }
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
