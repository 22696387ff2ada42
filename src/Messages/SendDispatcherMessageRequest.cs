/*
 * Request to send a Message from a registered client to a list of viewers. The sender's
 * ClientRegistration, the target viewers and the message itself all travel in the body.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class SendDispatcherMessageRequest
    {
        /// <summary>
        /// ClientRegistration and Message have no initializer and stay null until assigned; Viewers
        /// starts as an empty list.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ClientRegistration ClientRegistration;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public Message Message;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // Logged in the order sender, viewers through Log, then message, with every entry
                // after the first prefixed by a space.
                strRes.AppendFormatSafe("ClientRegistration: '{0}',", ClientRegistration);
                strRes.AppendFormatSafe(" Viewers: '{0}',", Viewers.Log());
                strRes.AppendFormatSafe(" Message: '{0}',", Message);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
