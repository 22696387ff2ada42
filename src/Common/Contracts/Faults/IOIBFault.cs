namespace Cyretix.As.Oib.Common.Contracts.Faults
{
    /// <summary>
    /// The members every OIB fault carries back to its caller.
    /// </summary>
    public interface IOIBFault
    {
        int ErrorCode { get; set; }

        string ExtendedMessage { get; set; }
    }
}
