/*
 * Request carrying a Message and a list of target viewers for an update. Both members are created
 * empty so callers can fill them in place, and ToString logs them.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class UpdateDispatcherMessageRequest
    {
        /// <summary>
        /// Unlike Message in SendDispatcherMessageRequest, this starts as a new Message, so it is
        /// not null on a freshly created request.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public Message Message = new Message();

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();
        
        public override string ToString()
        {
            var strRes = new StringBuilder();

            // An exception skips the remaining entries, and the partial text is returned.
            try
            {
                strRes.AppendFormatSafe("Message: '{0}', ", Message);
                strRes.AppendFormatSafe(" Viewers: '{0}',", Viewers.Log());
            }
            catch
            {
            }
            return strRes.ToString();
        }
    }
}
