/*
 * Defines one serializable answer option for a message, holding display text, a string ID and
 * sub-answers kept in two parallel lists: the legacy list of strings and the newer list of
 * SubAnswer objects. Every constructor chains into one of two main constructors. These replace a
 * Guid.Empty ID with a fresh one, store the ID as a string, and fill both sub-answer lists from
 * the one passed in. Guid parses the stored string back, and ToString builds a log line.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.Text;

    using Cyretix.As.Oib.Common.Utilities;

    /// <summary>
    /// This is one of many possible answers to a message. 
    /// </summary>
    [DataContract(Name = "Answer", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class Answer
    {
        [DataMember]
        public string AnswerText;

        [DataMember]
        [Obsolete("Please use SubAnswersNew instead")]
        public List<string> SubAnswers = new List<string>();

        /// <summary>
        /// Order = 1 makes the serializer write this member after all members that have no Order.
        /// </summary>
        [DataMember(Order = 1)]
        public List<SubAnswer> SubAnswersNew = new List<SubAnswer>();

        [DataMember]
        public string AnswerID;

        [Obsolete("Please use constructor Answer(string answer, List<SubAnswer> subanswers) instead.")]
        public Answer(string answer, List<string> subanswers) : this(answer, subanswers, Guid.NewGuid())
        {
        }

        [Obsolete("Please use constructor Answer(string answer, List<SubAnswer> subanswers, Guid answerID) instead.")]
        public Answer(string answer, List<string> subanswers, Guid answerID)
        {
            AnswerText = answer;

            // Guid.Empty is read as "no ID given", so a caller passing it gets a new random ID.
            if (answerID == Guid.Empty)
            {
                answerID = Guid.NewGuid();
            }

            // The caller's list is kept by reference, and each string is also wrapped in a new
            // SubAnswer with its own fresh ID; a null list throws on the foreach.
            SubAnswers = subanswers;
            foreach (string subAnswer in subanswers)
            {
                SubAnswersNew.Add(new SubAnswer(subAnswer));
            }

            AnswerID = answerID.ToString();
        }

        public Answer(string answer) : this(answer, new List<SubAnswer>(), Guid.NewGuid())
        {
        }

        public Answer(string answer, Guid answerID) : this(answer, new List<SubAnswer>(), answerID)
        {
        }

        public Answer(string answer, List<SubAnswer> subanswers) : this(answer, subanswers, Guid.NewGuid())
        {
        }

        public Answer(string answer, List<SubAnswer> subanswers, Guid answerID)
        {
            AnswerText = answer;

            if (answerID == Guid.Empty)
            {
                answerID = Guid.NewGuid();
            }

            // A null list leaves both lists at their empty initial values. Otherwise the caller's
            // list becomes SubAnswersNew by reference and its texts are added to SubAnswers; for
            // example, sub-answers "Yes" and "No" give SubAnswers "Yes", "No".
            if (subanswers != null)
            {
                SubAnswersNew = subanswers;
                foreach (SubAnswer subAnswer in subanswers)
                {
                    SubAnswers.Add(subAnswer.SubAnswerText);
                }
            }

            AnswerID = answerID.ToString();
        }

        /// <summary>
        /// A null, empty or unparsable AnswerID yields Guid.Empty instead of an exception; the
        /// setter stores the Guid's standard string form.
        /// </summary>
        public Guid Guid
        {
            get
            {
                if (!String.IsNullOrEmpty(AnswerID))
                {
                    try
                    {
                        return new Guid(AnswerID);
                    }
                    catch
                    {
                    }
                }
                return Guid.Empty;
            }
            set { AnswerID = value.ToString(); }
        }

        public override string ToString()
        {
            var sb = new StringBuilder();
            try
            {
                sb.AppendFormatSafe("AnswerText: '{0}',", AnswerText);
                // The legacy list is logged only when SubAnswersNew is null, which a serializer
                // can leave when the member is absent, since it skips field initializers.
                if (SubAnswersNew != null)
                {
                    sb.AppendFormatSafe(" SubAnswersNew: '{0}',", SubAnswersNew.Log());
                }
                else
                {
                    sb.AppendFormatSafe(" SubAnswers: '{0}',", SubAnswers.Log());
                }
                sb.AppendFormatSafe(" AnswerID: '{0}',", AnswerID);
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
