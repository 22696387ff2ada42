/*
 * Reply body holding the message states for a states query; the list starts empty, so collection
 * initializers and callers can add states to it without creating it first.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The states of the requested messages, each with its delivery details.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetMessageStatesResponse
    {
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<MessageState> MessageStates = new List<MessageState>();

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Any exception during formatting is swallowed, so ToString returns whatever was
            // appended before it, which may be an empty string.
            try
            {
                strRes.AppendFormatSafe("MessageStates: '{0}'", MessageStates.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
