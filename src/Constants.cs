/*
 * Holds the XML namespace strings that the contracts declare, so that each contract in one group
 * serializes under the same namespace.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts
{
	public static class Constants
	{
		/// <summary>
		/// The data contracts and enums shown, including the fault error codes, declare this
		/// namespace.
		/// </summary>
		public const string NamespaceUriData = "http://www.valvirio.com/OIB/2012/05/DisplayService/Contracts/Data";
		public const string NamespaceUriService = "http://www.valvirio.com/OIB/2012/05/DisplayService/Contracts/Service";
		public const string NamespaceUriMessage = "http://www.valvirio.com/OIB/2012/05/DisplayService/Contracts/Message";
	}
}
