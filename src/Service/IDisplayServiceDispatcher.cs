using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
	/// <summary>
	/// Defines service functions for the Dispatcher instance.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IDisplayServiceDispatcher
	{
		/// <summary>
		/// Checks whether the dispatcher instance is alive.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		PingResponse Ping(PingRequest request);

		/// <summary>
		/// Sends a message to all viewers registered at the dispatcher instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		SendDispatcherMessageResponse SendDispatcherMessage(SendDispatcherMessageRequest request);

		/// <summary>
		/// Revokes a message, which has been sent to all viewers registered at the dispatcher instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		RevokeDispatcherMessageResponse RevokeDispatcherMessage(RevokeDispatcherMessageRequest request);

		/// <summary>
		/// Updates the content or message state of a formerly sent message to all viewers, which
		/// are registered at the dispatcher instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		UpdateDispatcherMessageResponse UpdateDispatcherMessage(UpdateDispatcherMessageRequest request);

	}
}
