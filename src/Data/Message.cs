/*
 * Defines the serializable message sent to clients. It carries the sender registration, the text
 * and an optional extended description, acknowledgement, callback, severity and priority settings,
 * a list of Answer options, a creation time and a string ID. Defaults come from field
 * initializers; the DefaultValue attributes only describe them and set nothing. Guid converts
 * MessageGUID both ways, and ToString writes every data member for logs.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;
    using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;

    [DataContract(Name = "Message", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class Message
    {
        public Message()
        {
        }

        [DataMember]
        public ClientRegistration ClientRegistration;

        [DataMember]
        public string MessageText;

        [DataMember]
        public string ExtendedDescription;

        [DataMember]
        [DefaultValue(false)]
        public bool ExtendedDescriptionDefault;

        [DataMember]
        public AcknowledgementType AcknowledgementType;

        /// <summary>
        /// True only for objects built with new. The serializer skips field initializers, so if
        /// this element is missing on deserialization it stays false.
        /// </summary>
        [DataMember]
        [DefaultValue(true)]
        public bool CallbackRequested = true;

        [DataMember]
        [DefaultValue(SeverityLevel.Undefined)]
        public SeverityLevel SeverityLevel = SeverityLevel.Undefined;

        /// <summary>
        /// Starts at int.MinValue, the lowest int, until a caller assigns a priority.
        /// </summary>
        [DataMember]
        [DefaultValue(int.MinValue)]
        public int Priority = int.MinValue;

        /// <summary>
        /// Starts empty for objects built in code; each Answer carries its own ID and sub-answers.
        /// </summary>
        [DataMember]
        public List<Answer> Answers = new List<Answer>();

        [DataMember]
        public DateTime CreationTimeUTC;

        [DataMember]
        public string MessageGUID;

        /// <summary>
        /// Returns Guid.Empty for a null, empty or unparsable MessageGUID; the setter writes the
        /// Guid's standard string form.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!String.IsNullOrEmpty(MessageGUID))
                {
                    try
                    {
                        return new Guid(MessageGUID);
                    }
                    catch
                    {
                    }
                }
                return Guid.Empty;
            }
            set { MessageGUID = value.ToString(); }
        }

        /// <summary>
        /// Order = 1 serializes it after all unordered members. Nothing here checks it against the
        /// size of Answers.
        /// </summary>
        [DataMember(Order = 1)]
        public int DefaultAnswerIndex;

        public override string ToString()
        {
            var sb = new StringBuilder();
            // ClientRegistration is formatted through its own ToString, and Answers through the
            // Log helper; any exception is swallowed, leaving the partial text.
            try
            {
                sb.AppendFormatSafe("ClientRegistration: '{0}',", ClientRegistration);
                sb.AppendFormatSafe(" MessageText: '{0}',", MessageText);
                sb.AppendFormatSafe(" ExtendedDescription: '{0}',", ExtendedDescription);
                sb.AppendFormatSafe(" ExtendedDescriptionDefault: '{0}',", ExtendedDescriptionDefault);
                sb.AppendFormatSafe(" AcknoledgementType: '{0}',", AcknowledgementType);
                sb.AppendFormatSafe(" CallbackRequested: '{0}',", CallbackRequested);
                sb.AppendFormatSafe(" Priority: '{0}',", Priority);
                sb.AppendFormatSafe(" SeverityLevel: '{0}'", SeverityLevel);
                sb.AppendFormatSafe(" CreationTimeUTC: '{0}'", CreationTimeUTC);
                sb.AppendFormatSafe(" MessageGUID: '{0}'", MessageGUID);
                sb.AppendFormatSafe(" Answers: '{0}'", Answers.Log());
                sb.AppendFormatSafe(" DefaultAnswerIndex: '{0}'", DefaultAnswerIndex);
            }
            catch 
            {
            }
            return sb.ToString();
        }
    }
}
