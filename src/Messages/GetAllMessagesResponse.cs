/*
 * Response returning a list of Message objects. The constructor creates the list empty, and
 * ToString passes it through the Log extension to build a single log line.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetAllMessagesResponse
    {
        public GetAllMessagesResponse()
        {
            // Created here so callers can add messages at once, and a new response holds an empty
            // list rather than null.
            Messages = new List<Message>();
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<Message> Messages;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // Any exception from Log or from formatting is swallowed, and the text built so
                // far is returned.
                strRes.AppendFormatSafe("Messages: '{0}'", Messages.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
