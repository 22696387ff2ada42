using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The client's request to send a message; it carries the members of the dispatcher request.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class SendMessageRequest : SendDispatcherMessageRequest
    {
    }
}
