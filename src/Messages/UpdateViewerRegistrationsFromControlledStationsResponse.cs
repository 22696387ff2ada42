using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    /// <summary>
    /// The viewer registrations that the update from the controlled stations touched.
    /// </summary>
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class UpdateViewerRegistrationsFromControlledStationsResponse : ViewerUpdateResponse
    {
    }
}
