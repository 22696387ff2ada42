using System.Runtime.Serialization;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data.Types
{
	using System.ServiceModel;

	/// <summary>
	/// Defines the acknowledgement type.
	/// </summary>
	[DataContract(Name = "AcknowledgementType", Namespace = Constants.NamespaceUriData)]
	public enum AcknowledgementType
	{
		/// <summary>
		/// Defines that confirmation is only sent to the sender.
		/// </summary>
		[EnumMember] Originator = 0,

		/// <summary>
		/// Defines that confirmation is only sent to receiver, which has confirmed the message first.
		/// </summary>
		[EnumMember] OneReceiver = 1,

		/// <summary>
		/// Defines that confirmation is sent to all receivers, which have confirmed the message.
		/// </summary>
		[EnumMember] AllReceivers = 2,

		// reserved for future versions
		[EnumMember] Reserved1 = 3,
		/// <summary>
		/// Reserved values are already enum members so peers built against this contract can accept
		/// them once they are given a meaning.
		/// </summary>
		[EnumMember] Reserved2 = 4,
		[EnumMember] Reserved3 = 5,
		[EnumMember] Reserved4 = 6,
		[EnumMember] Reserved5 = 7,
		[EnumMember] Reserved6 = 8,
		[EnumMember] Reserved7 = 9,
		[EnumMember] Reserved8 = 10,
		[EnumMember] Reserved9 = 11,
		/// <summary>
		/// Numeric values are part of the serialized contract and must not be renumbered.
		/// </summary>
		[EnumMember] Reserved10 = 12,
	}
}
