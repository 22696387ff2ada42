/*
 * Pairs one Message with the list of per-viewer delivery details gathered for it, and both are
 * serialized. ToString logs the message and the list.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// The Message and the Details wo received the Message
    /// </summary>
    [DataContract(Name = "MessageState", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class MessageState
    {
        public MessageState(Message msg)
        {
            Message = msg;
        }

        [DataMember]
        public Message Message;

        /// <summary>
        /// Starts empty when built in code; callers append one entry per delivery record.
        /// </summary>
        [DataMember]
        public List<MessageDeliveryDetails> DeliveryDetails = new List<MessageDeliveryDetails>();

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            // Errors while formatting are swallowed.
            try
            {
                sb.AppendFormatSafe("Message: {0}, ", Message);
                sb.AppendFormatSafe("DeliveryDetails: {0}, ", DeliveryDetails.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
