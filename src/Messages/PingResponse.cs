using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// Has no members: the reply itself is the answer.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class PingResponse
    {
    }
}
