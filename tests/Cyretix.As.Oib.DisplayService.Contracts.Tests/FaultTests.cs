/*
 * Checks that SendMessage declares a single fault whose detail type is DSMessageDeliveryFault, and
 * that such a fault, put into a SOAP 1.1 fault message, reads back with its code, text and
 * delivery details.
 */
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Faults;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class FaultTests
    {
        [Fact]
        public void DeliveryFaultReachesTheClientWithItsDetails()
        {
            var details = new List<MessageDeliveryDetails> { new MessageDeliveryDetails(new ViewerRegistration("v1", "http://localhost/viewer")) { ExecptionMessage = "timeout" } };
            var fault = new DSMessageDeliveryFault((int)ErrorCodes.NonUniqueName, "name taken", details);
            // The operation is looked up in the description built from the contract's attributes,
            // so a missing or extra fault declaration fails the single-fault assertion.
            var operation = ContractDescription.GetContract(typeof(IDisplayService)).Operations.Find("SendMessage");
            var description = Assert.Single(operation.Faults);
            Assert.Equal(typeof(DSMessageDeliveryFault), description.DetailType);

            var message = System.ServiceModel.Channels.Message.CreateMessage(MessageVersion.Soap11,
                new FaultCode("DeliveryFailed"), "delivery failed", fault, description.Action);
            // int.MaxValue lets the whole fault be buffered; the detail is then deserialized as
            // DSMessageDeliveryFault.
            var arrived = MessageFault.CreateFault(message, int.MaxValue).GetDetail<DSMessageDeliveryFault>();

            // ErrorCode travels as an int, so it is cast back to the enum to compare.
            Assert.Equal(ErrorCodes.NonUniqueName, (ErrorCodes)arrived.ErrorCode);
            Assert.Equal("name taken", arrived.ExtendedMessage);
            Assert.Equal("timeout", Assert.Single(arrived.DeliveryDetails).ExecptionMessage);
            Assert.Equal("v1", arrived.DeliveryDetails[0].ViewerRegistration.ViewerGUID);
        }
    }
}
