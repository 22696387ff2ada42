using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    /// <summary>
    /// Sends a request or reply through WCF's own message formatting for an operation of a
    /// service contract, as a client and a service would, and reads it back.
    /// </summary>
    internal static class Wire
    {
        public static T Request<T>(Type contract, string operation, T request) =>
            RoundTrip(Action(contract, operation, 0), request);

        public static T Reply<T>(Type contract, string operation, T reply) =>
            RoundTrip(Action(contract, operation, 1), reply);

        public static string Action(Type contract, string operation, int direction) =>
            ContractDescription.GetContract(contract).Operations.Find(operation).Messages[direction].Action;

        private static T RoundTrip<T>(string action, T value)
        {
            var converter = TypedMessageConverter.Create(typeof(T), action);
            var message = converter.ToMessage(value, MessageVersion.Soap11);
            var copy = message.CreateBufferedCopy(int.MaxValue);
            return (T)converter.FromMessage(copy.CreateMessage());
        }
    }
}
