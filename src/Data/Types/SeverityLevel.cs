using System.Runtime.Serialization;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data.Types
{
	using System.ServiceModel;

	/// <summary>
	/// Defines the severity level of a message.
	/// </summary>
	[DataContract(Name = "SeverityLevel", Namespace = Constants.NamespaceUriData)]
	public enum SeverityLevel
	{
		/// <summary>
		/// Value 0 is also what a default SeverityLevel holds.
		/// </summary>
		[EnumMember] None = 0, // None

		[EnumMember] Info = 1, // Info
		[EnumMember] Warning = 2, // Warning
		[EnumMember] Error = 3, // Error
		/// <summary>
		/// Undefined is a distinct value 4, separate from None.
		/// </summary>
		[EnumMember] Undefined = 4, // Undefined

		// reserved for future versions
		[EnumMember] Reserved1 = 5,
		[EnumMember] Reserved2 = 6,
		[EnumMember] Reserved3 = 7,
		[EnumMember] Reserved4 = 8,
		[EnumMember] Reserved5 = 9,
		[EnumMember] Reserved6 = 10,
		[EnumMember] Reserved7 = 11,
		[EnumMember] Reserved8 = 12,
		[EnumMember] Reserved9 = 13,
		/// <summary>
		/// Reserved values let newer severities be added without breaking deserialization on peers
		/// built against this contract.
		/// </summary>
		[EnumMember] Reserved10 = 14,
	}
}
