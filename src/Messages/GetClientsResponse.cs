/*
 * Response listing registered clients. The message body carries a ClientRegistration array, the
 * Clients property converts to and from a List for callers, and ToString logs through Clients.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetClientsResponse
    {
        public GetClientsResponse()
        {
        }

        public GetClientsResponse(List<ClientRegistration> clients)
        {
            Clients = clients;
        }

        /// <summary>
        /// The only serialized member; Clients is a non-serialized view over it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ClientRegistration[] ClientsArray;

        /// <summary>
        /// Every get returns a fresh copy, so Clients.Add(x) changes only that copy and leaves
        /// ClientsArray as it was; assign a whole list to change the body.
        /// </summary>
        public List<ClientRegistration> Clients
        {
            get
            {
                // A null array yields an empty list, so this getter never returns null.
                if (ClientsArray != null)
                    return new List<ClientRegistration>(ClientsArray);

                return new List<ClientRegistration>();
            }
            set
            {
                // A list of two clients becomes a two-element array. Setting null clears
                // ClientsArray to null, which the getter then reports as an empty list.
                if (value != null)
                    ClientsArray = value.ToArray();
                else
                    ClientsArray = null;
            }
        }

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                strRes.AppendFormatSafe("Clients: '{0}',", Clients.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
