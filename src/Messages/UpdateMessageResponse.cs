using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The reply to a client's update request; it carries the members of the dispatcher reply.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class UpdateMessageResponse : UpdateDispatcherMessageResponse
    {
    }
}
