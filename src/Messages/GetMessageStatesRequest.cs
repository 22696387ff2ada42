using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Request for the message states of one client, identified by its Guid string; null or empty
    /// asks for the messages of all clients.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetMessageStatesRequest
    {
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ClientGUID;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                strRes.AppendFormatSafe("ClientGUID: '{0}'", ClientGUID);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
