/*
 * Request body for registering a viewer: it carries one viewer registration and renders it for
 * logging through the registration's own text.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Viewer starts as an empty registration, so callers fill its fields without creating it
    /// first.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerRegistrationRequest
    {
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ViewerRegistration Viewer = new ViewerRegistration();

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // If formatting the registration throws, the exception is dropped and only the text
            // appended so far is returned, so logging a request never fails.
            try
            {
                strRes.AppendFormatSafe("Viewer: '{0}'", Viewer);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
