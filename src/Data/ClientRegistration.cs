/*
 * Holds a client's name, ID text and callback address as a data contract, filled from a
 * registration request's Client, from three strings, or left empty for the serializer. Guid parses
 * the ID text leniently, and ToString formats the three fields for logs.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.DisplayService.Contracts.Messages;

    [DataContract(Name = "ClientRegistration", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class ClientRegistration
    {
        public ClientRegistration()
        {
        }

        /// <summary>
        /// Reads req.Client without checks, so a null request or a null Client throws here.
        /// </summary>
        public ClientRegistration(ClientRegistrationRequest req)
        {
            ClientName = req.Client.ClientName;
            ClientGUID = req.Client.ClientGUID;
            CallbackAddress = req.Client.CallbackAddress;
        }

        /// <summary>
        /// Stores the strings as given; clientGuid is not validated, so a bad value only shows up
        /// as Guid.Empty from the Guid property.
        /// </summary>
        public ClientRegistration(string clientName, string clientGuid, string callback)
        {
            ClientName = clientName;
            ClientGUID = clientGuid;
            CallbackAddress = callback;
        }

        [DataMember]
        public string ClientName;

        [DataMember]
        public string ClientGUID;

        [DataMember]
        public string CallbackAddress;

        /// <summary>
        /// Returns Guid.Empty for a null, empty or unparsable ClientGUID. There is no setter, so
        /// the ID changes only through the field.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!String.IsNullOrEmpty(ClientGUID))
                {
                    try
                    {
                        return new Guid(ClientGUID);
                    }
                    catch
                    {
                    }
                }
                return Guid.Empty;
            }
        }

        // Diese Variable wird nicht serailisiert
        public bool ClientReceivedConfirmation { get; set; }

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Errors while formatting are swallowed and the partial text is returned.
            try
            {
                sb.AppendFormatSafe("ClientName: {0}, ", ClientName);
                sb.AppendFormatSafe("ClientGUID: {0}, ", ClientGUID);
                sb.AppendFormatSafe("CallbackAddress: {0}", CallbackAddress);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
