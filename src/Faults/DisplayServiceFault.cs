/*
 * Base fault carrying a numeric error code and a free-text message as data members, so both travel
 * with the fault. It implements IOIBFault and is the base of DSMessageDeliveryFault.
 */
using System;
using System.Runtime.Serialization;
using Cyretix.As.Oib.Common.Contracts.Faults;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class DisplayServiceFault : IOIBFault
    {
        public DisplayServiceFault()
        {
        }

        /// <summary>
        /// Sets both members directly; the parameterless constructor leaves ErrorCode at 0 and
        /// ExtendedMessage null.
        /// </summary>
        public DisplayServiceFault(int errorCode, string strExtendedMessage)
        {
            ErrorCode = errorCode;
            ExtendedMessage = strExtendedMessage;
        }

        [DataMember]
        public int ErrorCode { get; set; }

        [DataMember]
        public string ExtendedMessage { get; set; }
    }
}
