/*
 * Response returning a ViewerRegistration for the viewer that was asked about. The constructor
 * stores the caller's object as it is, and ToString logs it.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class IsViewerRegisteredResponse
    {
        /// <summary>
        /// Leaves ViewerRegistration null.
        /// </summary>
        public IsViewerRegisteredResponse()
        {
        }

        public IsViewerRegisteredResponse(ViewerRegistration viewer)
        {
            ViewerRegistration = viewer;
        }

        /// <summary>
        /// Has no initializer, unlike the request's Viewer, so it stays null unless a constructor
        /// argument or a caller assigns it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ViewerRegistration ViewerRegistration;
        
        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                strRes.AppendFormatSafe("ViewerRegistration: '{0}'", ViewerRegistration);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
