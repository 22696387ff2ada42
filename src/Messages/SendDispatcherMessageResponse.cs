/*
 * Reply to a dispatcher send: the message as sent, plus one delivery detail per addressed viewer,
 * with a log text built from both.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Result of sending a message, with delivery details per viewer.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class SendDispatcherMessageResponse
    {
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public Message Message;

        /// <summary>
        /// Initialised empty, so a reply always carries a list even when no viewer was addressed.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Each entry ends with a comma and no space, giving text such as Message:
            // '...',DeliveryDetails: '[...]',; if formatting throws, the entries already appended
            // are returned.
            try
            {
                strRes.AppendFormatSafe("Message: '{0}',", Message);
                strRes.AppendFormatSafe("DeliveryDetails: '{0}',", DeliveryDetails.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
