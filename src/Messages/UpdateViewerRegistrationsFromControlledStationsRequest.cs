/*
 * Empty request body: the operation it starts needs no input, so the message carries nothing.
 */
using System.ServiceModel;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class UpdateViewerRegistrationsFromControlledStationsRequest
    {
    }
}
