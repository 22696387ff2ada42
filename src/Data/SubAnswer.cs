/*
 * Defines one selectable sub-answer with its text, a string ID and an editable flag. Both
 * constructors replace Guid.Empty with a fresh Guid and store its string form. Guid parses that
 * string back leniently, and ToString writes the three fields for logs.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// This is one of many possible SubAnswers to an answer (dropdown list). 
    /// </summary>
    [DataContract(Name = "SubAnswer", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class SubAnswer
    {
        [DataMember]
        public string SubAnswerText;

        [DataMember]
        public string SubAnswerID;

        /// <summary>
        /// Set by no constructor, so it starts false. Order = 1 places it after the text and ID
        /// when serialized.
        /// </summary>
        [DataMember(Order = 1)]
        public bool TextEditable;

        public SubAnswer(string subanswer) : this(subanswer, Guid.NewGuid())
        {
        }

        public SubAnswer(string subanswer, Guid subanswerID)
        {
            SubAnswerText = subanswer;

            // Example: new SubAnswer("x", Guid.Empty) gets a random ID, so an empty ID is never
            // stored by a constructor.
            if (subanswerID == Guid.Empty)
            {
                subanswerID = Guid.NewGuid();
            }

            SubAnswerID = subanswerID.ToString();
        }

        /// <summary>
        /// Returns Guid.Empty for a null, empty or unparsable SubAnswerID; the setter writes the
        /// standard string form.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!String.IsNullOrEmpty(SubAnswerID))
                {
                    try
                    {
                        return new Guid(SubAnswerID);
                    }
                    catch
                    {
                    }
                }
                return Guid.Empty;
            }
            set { SubAnswerID = value.ToString(); }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("SubAnswerText: '{0}',", SubAnswerText);
                sb.AppendFormatSafe(" SubAnswerID: '{0}',", SubAnswerID);
                sb.AppendFormatSafe(" TextEditable: '{0}',", TextEditable);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
