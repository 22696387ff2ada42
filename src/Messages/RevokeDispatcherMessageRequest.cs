/*
 * Request naming a message by its GUID string, together with the viewers it is withdrawn from.
 * Both go in the body, and ToString logs the GUID and the viewer list.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class RevokeDispatcherMessageRequest
    {
        /// <summary>
        /// Kept as a plain string; unlike several other requests here, this class has no Guid
        /// property to parse it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string MessageGuid;

        /// <summary>
        /// Starts empty so viewers can be added without first creating the list.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();


        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // The GUID string is logged under the label Message.
                strRes.AppendFormatSafe(" Message: '{0}',", MessageGuid);
                strRes.AppendFormatSafe(" Viewers: '{0}',", Viewers.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
