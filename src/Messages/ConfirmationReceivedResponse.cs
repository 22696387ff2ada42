/*
 * Empty response that confirms receipt. It has no body members, and ToString always returns an
 * empty string because its try block appends nothing.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ConfirmationReceivedResponse
    {
        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
