/*
 * Request for all messages of one viewer. The viewer is identified by ViewerGuid as a string, and
 * a flag tells whether the viewer itself made the call; the Guid property parses the string for
 * callers.
 */
using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetAllMessagesRequest
    {
        public GetAllMessagesRequest()
        {
        }

        public GetAllMessagesRequest(string guid)
        {
            ViewerGuid = guid;
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ViewerGuid;

        /// <summary>
        /// Order = 1 places CalledByViewer after body members with a lower Order value.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message", Order = 1)]
        public bool CalledByViewer;

        /// <summary>
        /// Not serialized. Returns Guid.Empty when ViewerGuid is null, empty or malformed, so a
        /// caller cannot tell an invalid string from a missing one without checking ViewerGuid
        /// itself.
        /// </summary>
        public Guid Guid
        {
            get
            {
                var guidRes = Guid.Empty;

                if (!string.IsNullOrEmpty(ViewerGuid))
                {
                    try
                    {
                        guidRes = new Guid(ViewerGuid);
                    }
                    catch
                    {
                    }
                }

                return guidRes;
            }
        }

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                // Only ViewerGuid is logged; CalledByViewer is left out.
                strRes.AppendFormatSafe("ViewerGuid: '{0}'", ViewerGuid);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
