/*
 * Response listing ViewerRegistration entries. The list starts empty, the second constructor
 * replaces it with the caller's list, and ToString logs it through Log.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetViewersResponse
    {
        public GetViewersResponse()
        {
        }

        /// <summary>
        /// Stores the caller's list itself, not a copy; a null argument leaves Viewers null.
        /// </summary>
        public GetViewersResponse(List<ViewerRegistration> viewers)
        {
            Viewers = viewers;
        }

        /// <summary>
        /// Initialized so that a response built with the parameterless constructor holds an empty
        /// list rather than null.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<ViewerRegistration> Viewers = new List<ViewerRegistration>();

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                strRes.AppendFormatSafe("Viewers: '{0}',", Viewers.Log());
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
