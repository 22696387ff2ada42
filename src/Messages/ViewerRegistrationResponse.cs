/*
 * Reply body carrying the viewer registration the service answers with, plus a log text of it.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The registration the service holds for the viewer.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerRegistrationResponse
    {
        /// <summary>
        /// No initial value, so it stays null until the service fills it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ViewerRegistration ViewerRegistration;

        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Exceptions while formatting are swallowed; the result is then whatever was appended,
            // possibly empty.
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
