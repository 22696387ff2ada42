/*
 * Fault payload that extends DisplayServiceFault's error code and extended message with a list of
 * delivery details. The base constructor fills the two inherited members, and only the
 * three-argument constructor sets DeliveryDetails.
 */
using System;
using System.Collections.Generic;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.DisplayService.Contracts.Faults
{
    [Serializable]
    [DataContract(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class DSMessageDeliveryFault : DisplayServiceFault
    {
        public DSMessageDeliveryFault()
        {
        }

        public DSMessageDeliveryFault(int errorCode, string strExtendedMessage) : base(errorCode, strExtendedMessage)
        {
        }

        public DSMessageDeliveryFault(int errorCode, string strExtendedMessage, List<MessageDeliveryDetails> details) :
            base(errorCode, strExtendedMessage)
        {
            // The caller's list is stored by reference, not copied, so later changes the caller
            // makes to it show up in the fault.
            DeliveryDetails = details;
        }

        /// <summary>
        /// Stays null when the fault is built with the parameterless or the two-argument
        /// constructor.
        /// </summary>
        [DataMember]
        public List<MessageDeliveryDetails> DeliveryDetails { get; set; }
    }
}
