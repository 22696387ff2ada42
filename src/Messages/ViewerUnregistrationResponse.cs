/*
 * Reply body telling whether a viewer was unregistered, with a one-entry log text.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerUnregistrationResponse
    {
        /// <summary>
        /// Stays false unless the service sets it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public bool Unregistered;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // A bool formats as True or False, so a successful reply logs Unregistered:
                // 'True'; any exception here is swallowed and leaves the text built so far.
                strRes.AppendFormatSafe("Unregistered: '{0}'", Unregistered);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
