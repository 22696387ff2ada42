using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
	/// <summary>
	/// Defines callback functions for the Viewer instance.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IDisplayServiceCallback
	{
		/// <summary>
		/// Invokes a callback in the Viewer instance to inform the viewer that the DisplayService instance has received
		/// a confirmation of a message.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ConfirmationReceivedResponse ConfirmationReceived(ConfirmationReceivedRequest request);

		/// <summary>
		/// Checks if the viewer host is alive.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		PingResponse Ping(PingRequest request);
	}
}
