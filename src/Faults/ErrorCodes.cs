using System.Runtime.Serialization;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
	using System.ServiceModel;

	/// <summary>
	/// Defines the error code values.
	/// </summary>
	[DataContract(Name = "ErrorCodes", Namespace = Constants.NamespaceUriData)]
	public enum ErrorCodes
	{
		[EnumMember]
		Default = 0,

		/// <summary>
		/// NonUniqueName is the only specific code; all other failures report Default.
		/// </summary>
		[EnumMember]
		NonUniqueName = 1,
	}
}
