/*
 * Request that names the client to unregister by its GUID, held as a string. The Guid property
 * parses that string on each read, and only ClientGUID is part of the message body.
 */
using System;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ClientUnregistrationRequest
    {
        public ClientUnregistrationRequest()
        {
        }

        public ClientUnregistrationRequest(string clientGUID)
        {
            ClientGUID = clientGUID;
        }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ClientGUID;

        /// <summary>
        /// Not a body member, so it is not serialized. It parses ClientGUID on every read and falls
        /// back to Guid.Empty when the string is null, empty or not a valid GUID; for example "abc"
        /// yields Guid.Empty rather than an exception.
        /// </summary>
        public Guid Guid
        {
            get
            {
                Guid guidRes = Guid.Empty;

                if (!string.IsNullOrEmpty(ClientGUID))
                {
                    // new Guid(string) throws on a malformed string; the catch keeps guidRes at
                    // Guid.Empty.
                    try
                    {
                        guidRes = new Guid(ClientGUID);
                    }
                    catch
                    {
                    }
                }

                return guidRes;
            }
        }

        public override string ToString()
        {
            var strRes = new StringBuilder();

            try
            {
                strRes.AppendFormatSafe("ClientGUID: '{0}'", ClientGUID);
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
