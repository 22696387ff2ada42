/*
 * Response carrying one ClientRegistration, which ClientRegistration's own constructor builds from
 * the matching ClientRegistrationRequest; ToString formats it for logging.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ClientRegistrationResponse
    {
        /// <summary>
        /// Leaves ClientRegistration null.
        /// </summary>
        public ClientRegistrationResponse()
        {
        }

        /// <summary>
        /// The registration is derived from req by ClientRegistration's constructor; req itself is
        /// not kept.
        /// </summary>
        public ClientRegistrationResponse(ClientRegistrationRequest req)
        {
            ClientRegistration = new ClientRegistration(req);
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ClientRegistration ClientRegistration;
        
        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Formatting errors are swallowed, so the result is empty if the call fails.
            try
            {
                strRes.AppendFormatSafe("ClientRegistration: '{0}'", ClientRegistration);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
