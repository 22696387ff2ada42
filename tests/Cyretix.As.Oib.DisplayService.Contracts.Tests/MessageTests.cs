/*
 * Checks that a message with answers and sub-answers keeps its Guids, severity, default answer and
 * texts when sent to the dispatcher, that Guid properties return Guid.Empty for missing or
 * malformed ID text, and how answers and messages are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class MessageTests
    {
        [Fact]
        public void MessageWithAnswersArrivesWhole()
        {
            // Right is given Guid.Empty explicitly, while Left uses the constructor without a
            // Guid.
            var subAnswers = new List<SubAnswer> { new SubAnswer("Left"), new SubAnswer("Right", Guid.Empty) };
            var message = new Message { MessageText = "Feeder empty", SeverityLevel = SeverityLevel.Warning, DefaultAnswerIndex = 1 };
            message.Guid = Guid.NewGuid();
            message.Answers.Add(new Answer("Refill", subAnswers));
            // Built with a null sub-answer list and Guid.Empty; the list still arrives empty
            // rather than null, and the answer still has a non-empty Guid.
            message.Answers.Add(new Answer("Ignore", (List<SubAnswer>)null, Guid.Empty));
            // This overload takes plain strings and builds a SubAnswer object for each of them.
            message.Answers.Add(new Answer("Later", new List<string> { "Today", "Tomorrow" }));

            var arrived = Wire.Request(typeof(IDisplayServiceDispatcher), "SendDispatcherMessage",
                new SendDispatcherMessageRequest { Message = message }).Message;

            Assert.Equal(message.Guid, arrived.Guid);
            Assert.Equal(SeverityLevel.Warning, arrived.SeverityLevel);
            Assert.Equal(1, arrived.DefaultAnswerIndex);
            Assert.Equal(message.Answers.Select(a => a.Guid), arrived.Answers.Select(a => a.Guid));
            // Guid.Empty given to the Answer constructor does not end up as the answer's Guid,
            // since no arrived answer carries an empty one.
            Assert.DoesNotContain(Guid.Empty, arrived.Answers.Select(a => a.Guid));
            Assert.Equal(subAnswers.Select(s => s.Guid), arrived.Answers[0].SubAnswersNew.Select(s => s.Guid));
            // SubAnswers mirrors the texts of SubAnswersNew as plain strings.
            Assert.Equal(new[] { "Left", "Right" }, arrived.Answers[0].SubAnswers);
            Assert.Empty(arrived.Answers[1].SubAnswers);
            Assert.Empty(arrived.Answers[1].SubAnswersNew);
            Assert.Equal(new[] { "Today", "Tomorrow" }, arrived.Answers[2].SubAnswersNew.Select(s => s.SubAnswerText));
            // Each string-built sub-answer gets its own non-empty Guid: two texts give two
            // distinct Guids.
            Assert.Equal(2, arrived.Answers[2].SubAnswersNew.Select(s => s.Guid).Where(g => g != Guid.Empty).Distinct().Count());
        }

        [Fact]
        public void GuidPropertiesGiveEmptyForMissingOrMalformedText()
        {
            // Each Guid property parses the matching ID text; text that is not a Guid, empty, null
            // or unset gives Guid.Empty instead of throwing.
            var guid = Guid.NewGuid();
            Assert.Equal(guid, new SubAnswer("s") { SubAnswerID = guid.ToString() }.Guid);
            Assert.Equal(Guid.Empty, new SubAnswer("s") { SubAnswerID = "not a guid" }.Guid);
            Assert.Equal(Guid.Empty, new Answer("a") { AnswerID = "" }.Guid);
            Assert.Equal(Guid.Empty, new Message { MessageGUID = "1234" }.Guid);
            Assert.Equal(Guid.Empty, new Message().Guid);
            Assert.Equal(Guid.Empty, new ClientRegistration("n", "not a guid", "cb").Guid);
            Assert.Equal(Guid.Empty, new ClientUnregistrationRequest("12345").Guid);
            Assert.Equal(Guid.Empty, new ViewerRegistration("{bad}", "ep").Guid);
            Assert.Equal(Guid.Empty, new GetAllMessagesRequest(null).Guid);
            Assert.Equal(Guid.Empty, new GetViewersRequest { ViewerGUID = "x" }.Guid);
        }

        [Fact]
        public void LogTextNamesAnswersAndSubAnswers()
        {
            var subAnswer = new SubAnswer("Left", Guid.NewGuid());
            var answer = new Answer("Refill", new List<SubAnswer> { subAnswer });
            var message = new Message { MessageText = "Feeder empty" };
            message.Answers.Add(answer);

            // A sub-answer logs its text, its ID and the TextEditable flag, which defaults to
            // False.
            var subAnswerText = "SubAnswerText: 'Left', SubAnswerID: '" + subAnswer.SubAnswerID + "', TextEditable: 'False',";
            Assert.Equal("AnswerText: 'Refill', SubAnswersNew: '[" + subAnswerText + "]', AnswerID: '" + answer.AnswerID + "',",
                answer.ToString());
            // An unset ClientRegistration prints as empty quotes at the start of the message log.
            Assert.StartsWith("ClientRegistration: '', MessageText: 'Feeder empty',", message.ToString());
            // DefaultAnswerIndex is 0 when not set and closes the text without a trailing comma.
            Assert.EndsWith(" Answers: '[" + answer + "]' DefaultAnswerIndex: '0'", message.ToString());

            // A peer that does not send SubAnswersNew leaves it null: the plain strings are logged.
            answer.SubAnswersNew = null;
            // SubAnswers was filled when the answer was built, so it still holds Left after
            // SubAnswersNew is cleared.
            Assert.Contains(" SubAnswers: '[Left]',", answer.ToString());
        }
    }
}
