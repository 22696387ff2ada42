/*
 * Request body that names the viewer to unregister and logs that name in quotes.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Request to unregister a viewer, identified only by its Guid string.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerUnregistrationRequest
    {
        /// <summary>
        /// Kept as text and not parsed here, so any string, empty or null included, passes through
        /// unchanged.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ViewerGUID;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // A formatting failure is swallowed and yields the text built so far.
            try
            {
                strRes.AppendFormatSafe("ViewerGUID: '{0}'", ViewerGUID);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
