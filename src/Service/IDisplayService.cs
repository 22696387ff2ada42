using System.Collections.Generic;
using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
	/// <summary>
	/// Defines the DisplayService instance services for clients.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IDisplayService
	{
		/// <summary>
		/// Registers a client in the DisplayService instance.
		/// </summary>
		/// <param name="request"></param>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ClientRegistrationResponse RegisterClient(ClientRegistrationRequest request);

		/// <summary>
		/// Unregisters a client from the DisplayService instance.
		/// </summary>
		/// <param name="request"></param>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ClientUnregistrationResponse UnregisterClient(ClientUnregistrationRequest request);

		/// <summary>
		/// Sends a message to the DisplayService instance to update, insert, or remove message content.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DSMessageDeliveryFault))]
		SendMessageResponse SendMessage(SendMessageRequest request);

		/// <summary>
		/// Sends a message to the DisplayService instance to update the content of an existing message.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DSMessageDeliveryFault))]
		UpdateMessageResponse UpdateMessage(UpdateMessageRequest request);

		/// <summary>
		/// Revokes a formerly sent message.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DSMessageDeliveryFault))]
		RevokeMessageResponse RevokeMessage(RevokeMessageRequest request);

		/// <summary>
		/// Gets a list of all viewers, which are currently registered at the DisplayService instance.
		/// </summary>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		List<ViewerRegistration> GetAllViewers();

		/// <summary>
		/// Get all messages from DisplayService instance, whose content has been changed by a certain client
		/// or by the given message type.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		GetMessageStatesResponse GetMessageStates(GetMessageStatesRequest request);

		/// <summary>
		/// Check whether the service instance is alive.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		PingResponse Ping(PingRequest request);
	}
}
