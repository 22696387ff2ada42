/*
 * Request reporting a viewer's confirmation. It puts the Answer, the optional SubAnswer, the
 * ViewerRegistration, the original Message and two deletion flags into the body, and ToString
 * joins them into one log line.
 */
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ConfirmationReceivedRequest
    {
        /// <summary>
        /// Answer, Viewer and SubAnswer start as null. OriginalMessage, further down, gets a new
        /// Message from its field initializer, which runs at construction wherever it sits in the
        /// class.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public Answer Answer;

        /// <summary>
        /// Defaults to false, as does ThisViewerDeleted, unless the sender sets it.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public bool MessageDeleted;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ViewerRegistration Viewer;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public bool ThisViewerDeleted;

        /// <summary>
        /// Order = 1 places SubAnswer after body members with a lower Order value when the body is
        /// written and read.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message",
            Order = 1)]
        public SubAnswer SubAnswer;


        public override string ToString()
        {
            var strRes = new StringBuilder();

            // Each entry begins with a space and ends with a comma. If one call throws, the catch
            // skips the remaining entries and the partial text is returned.
            try
            {
                strRes.AppendFormatSafe(" Answer: '{0}',", Answer);
                strRes.AppendFormatSafe(" Viewer: '{0}',", Viewer);
                strRes.AppendFormatSafe(" OriginalMessage: '{0}',", OriginalMessage);
                strRes.AppendFormatSafe(" MessageDeleted: {0}, ", MessageDeleted);
                strRes.AppendFormatSafe(" ThisViewerDeleted: {0}, ", ThisViewerDeleted);
                strRes.AppendFormatSafe(" SubAnswer: {0}, ", SubAnswer);
            }
            catch
            {
            }

            return strRes.ToString();
        }

        /// <summary>
        /// Original Message.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public Message OriginalMessage = new Message();
    }
}
