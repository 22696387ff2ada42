using System.ServiceModel;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;

namespace Cyretix.As.Oib.DisplayService.Contracts.Service
{
	/// <summary>
	/// Defines service functions for administration purposes.
	/// </summary>
	[ServiceContract(Namespace = Constants.NamespaceUriService)]
	public interface IDisplayServiceAdmin
	{
		/// <summary>
		/// Registers a new viewer on the service instance.
		/// </summary>
		/// <param name="request"></param>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ViewerRegistrationResponse RegisterViewer(ViewerRegistrationRequest request);

		/// <summary>
		/// Unregisters a viewer from the service instance.
		/// </summary>
		/// <param name="request"></param>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ViewerUnregistrationResponse UnregisterViewer(ViewerUnregistrationRequest request);

		/// <summary>
		/// Updates the information of an existing viewer registered on the service instance.
		/// </summary>
		/// <param name="request"></param>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ViewerUpdateResponse UpdateViewerRegistration(ViewerUpdateRequest request);

		/// <summary>
		/// Gets a list of all viewers, which are registered on the service instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		GetViewersResponse GetViewers(GetViewersRequest request);

		/// <summary>
		/// Gets a list of all clients, which are registered the service instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		GetClientsResponse GetClients(GetClientsRequest request);

		/// <summary>
		/// Unregisters a client from the service instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		ClientUnregistrationResponse UnregisterClient(ClientUnregistrationRequest request);

		/// <summary>
		/// Checks whether the service instance is alive.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		PingResponse Ping(PingRequest request);

		/// <summary>
		/// Gets all messages from the service instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		GetAllMessagesResponse GetAllMessages(GetAllMessagesRequest request);

		/// <summary>
		/// Gets the states of all messages stored in the database of the service instance.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		GetMessageStatesResponse GetMessageStates(GetMessageStatesRequest request);

		/// <summary>
		/// Updates the viewer registrations, which are controlled by any DisplayService clients.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		UpdateViewerRegistrationsFromControlledStationsResponse UpdateViewerRegistrationsFromControlledStations(UpdateViewerRegistrationsFromControlledStationsRequest request);

		/// <summary>
		/// Checks whether a specified viewer is registered.
		/// </summary>
		/// <param name="request"></param>
		/// <returns></returns>
		[OperationContract(IsOneWay = false)]
		[FaultContract(typeof(DisplayServiceFault))]
		IsViewerRegisteredResponse IsViewerRegistered(IsViewerRegisteredRequest request);
	}
}
