/*
 * Records the outcome of delivering one message to one viewer. It says whether delivery worked and
 * holds any exception text, whether an answer came back with its answer and sub-answer text, and
 * whether a confirmation was forwarded. The only constructor takes the viewer registration, the
 * other fields are set afterwards, and ToString writes them all for logs.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// Contains details about the Clients that Callback for a Message
    /// </summary>
    [DataContract(Name = "MessageDeliveryDetails", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class MessageDeliveryDetails
    {
        /// <summary>
        /// There is no parameterless constructor. The flags start false and the strings null until
        /// the caller fills them.
        /// </summary>
        public MessageDeliveryDetails(ViewerRegistration viewer)
        {
            ViewerRegistration = viewer;
        }

        [DataMember]
        public ViewerRegistration ViewerRegistration;

        [DataMember]
        public string ExecptionMessage;

        [DataMember]
        public bool DeliveredSuccessfully;

        [DataMember]
        public bool AnswerReceived;

        [DataMember]
        public string Answer;

        [DataMember]
        public string SubAnswer;

        [DataMember]
        public bool ConfirmationForwardedSuccessfully;

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Each field is appended in turn; an exception stops the rest, and the partial text is
            // returned.
            try
            {
                sb.AppendFormatSafe("ViewerRegistration: {0}, ", ViewerRegistration);
                sb.AppendFormatSafe("DeliveredSuccessfully: {0}, ", DeliveredSuccessfully);
                sb.AppendFormatSafe("ExcptionMessage: {0} ", ExecptionMessage);
                sb.AppendFormatSafe("AnswerReceived: {0} ", AnswerReceived);
                sb.AppendFormatSafe("Answer: {0} ", Answer);
                sb.AppendFormatSafe("SubAnswer: {0} ", SubAnswer);
                sb.AppendFormatSafe("ConfirmationForwardedSuccessfully: {0}", ConfirmationForwardedSuccessfully);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
