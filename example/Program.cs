// What a client program of the display service does with these contracts, with no server: it
// builds a SendMessage request for two viewers, makes the SOAP message a WCF client sends for it,
// and reads the request back from that XML text.
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Data.Types;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Message = Cyretix.As.Oib.DisplayService.Contracts.Data.Message;

var message = new Message
{
    MessageText = "Feeder empty at station 2",
    SeverityLevel = SeverityLevel.Warning,
    AcknowledgementType = AcknowledgementType.OneReceiver,
    CreationTimeUTC = DateTime.UtcNow,
    Guid = Guid.NewGuid(),
};
message.Answers.Add(new Answer("Refill", new List<SubAnswer> { new SubAnswer("Left track"), new SubAnswer("Right track") }));
message.Answers.Add(new Answer("Ignore"));

var request = new SendMessageRequest
{
    ClientRegistration = new ClientRegistration("Line monitor", Guid.NewGuid().ToString(), "http://localhost:8080/client"),
    Message = message,
};
foreach (var (computer, address, station) in new[] { ("PC-1", "127.0.0.1", "Line1/Station1"), ("PC-2", "::1", "Line1/Station2") })
{
    request.Viewers.Add(new ViewerRegistration(Guid.NewGuid(), "http://localhost:8081/" + computer, null, computer,
        new List<string> { address }, station, "Line1", null, 0, 0, 0, true, null));
}

// The SOAP 1.1 envelope that a client on BasicHttpBinding sends for IDisplayService.SendMessage.
var action = ContractDescription.GetContract(typeof(IDisplayService)).Operations.Find("SendMessage").Messages[0].Action;
var converter = TypedMessageConverter.Create(typeof(SendMessageRequest), action);
var text = new StringWriter();
using (var writer = XmlWriter.Create(text, new XmlWriterSettings { Indent = true, OmitXmlDeclaration = true }))
{
    converter.ToMessage(request, MessageVersion.Soap11).WriteMessage(writer);
}
Console.WriteLine(text);
Console.WriteLine();

var envelope = System.ServiceModel.Channels.Message.CreateMessage(XmlReader.Create(new StringReader(text.ToString())), int.MaxValue, MessageVersion.Soap11);
Console.WriteLine(converter.FromMessage(envelope));
