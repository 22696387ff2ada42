using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The client's request to revoke a message; it carries the members of the dispatcher request.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class RevokeMessageRequest : RevokeDispatcherMessageRequest
    {
    }
}
