/*
 * Filter request for registered viewers, built from many optional criteria about a viewer's
 * identity, network addresses, station and line. ToString checks each criterion for a set value,
 * using a different unset value per type, and logs only the set ones, or a note when none is set.
 * The Guid property parses ViewerGUID for callers and is not serialized.
 */
using System;
using System.ComponentModel;
using System.ServiceModel;
using System.Text;
using Cyretix.As.Oib.Common.Utilities;

namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    [MessageContract(WrapperNamespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class GetViewersRequest
    {
        /// <summary>
        /// Nullable so that "no station type" (null) is distinct from every numeric type, including
        /// 0. It is the only criterion whose unset state is null rather than an empty string or a
        /// sentinel number.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public int? StationType { get; set; }

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ComputerName;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string IPAddress;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string EndpointAddress;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string DispatcherEndpointAddress;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ViewerGUID;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string SIPLACEProStationPath;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string SIPLACEProLinePath;

        /// <summary>
        /// ToString treats 0 as unset for both OIDs, so an OID of 0 is never logged as a filter
        /// value.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public int SIPLACEProStationOID;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public int SIPLACEProLineOID;

        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string SIPLACEProDatabaseId;

        /// <summary>
        /// The initializer sets -1, and the DefaultValue attribute only records it as metadata.
        /// ToString logs the index only when it differs from -1, so index 0 counts as set.
        /// </summary>
        [MessageBodyMember(Namespace = "http://www.vendor.example/OIB/2012/05/DisplayService/Contracts/Message")]
        [DefaultValue(-1)]
        public int SIPLACEProStationIndexInLine = -1;

        /// <summary>
        /// Not a body member. It parses ViewerGUID on every read and returns Guid.Empty when the
        /// string is null, empty or malformed.
        /// </summary>
        public Guid Guid
        {
            get
            {
                Guid guidRes = Guid.Empty;

                if (!string.IsNullOrEmpty(ViewerGUID))
                {
                    try
                    {
                        // new Guid throws a FormatException for a malformed string; the catch
                        // leaves guidRes at Guid.Empty.
                        guidRes = new Guid(ViewerGUID);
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
                // Strings count as set when non-null and non-empty, OIDs when non-zero, the
                // station index when not -1, and StationType when it has a value.
                var bViewerGUIDisSet = !string.IsNullOrEmpty(ViewerGUID);
                var bComputerNameSet = !string.IsNullOrEmpty(ComputerName);
                var bDispatcherEndpointAddressSet = !string.IsNullOrEmpty(DispatcherEndpointAddress);
                var bEndpointAddressSet = !string.IsNullOrEmpty(EndpointAddress);
                var bIPAddressSet = !string.IsNullOrEmpty(IPAddress);
                var bSIPLACEProDatabaseIdSet = !string.IsNullOrEmpty(SIPLACEProDatabaseId);
                var bSIPLACEProLinePathSet = !string.IsNullOrEmpty(SIPLACEProLinePath);
                var bSIPLACEProStationPathSet = !string.IsNullOrEmpty(SIPLACEProStationPath);
                var bSIPLACEProLineOIDSet = SIPLACEProLineOID != 0;
                var bSIPLACEProStationOIDSet = SIPLACEProStationOID != 0;
                var bSIPLACEProStationIndexInLineSet = SIPLACEProStationIndexInLine != -1;
                var bStationTypeSet = StationType.HasValue;

                // True only when all twelve criteria are unset, which is the state of a newly
                // constructed request.
                var bNoFilterDefined = !bViewerGUIDisSet && !bComputerNameSet && !bDispatcherEndpointAddressSet &&
                                       !bEndpointAddressSet && !bIPAddressSet && !bSIPLACEProDatabaseIdSet &&
                                       !bSIPLACEProLinePathSet &&
                                       !bSIPLACEProStationPathSet && !bSIPLACEProLineOIDSet &&
                                       !bSIPLACEProStationOIDSet && !bSIPLACEProStationIndexInLineSet &&
                                       !bStationTypeSet;

                // Set criteria are appended in a fixed order with no separator; for example,
                // ComputerName "PC1" with SIPLACEProLineOID 7 logs ComputerName:
                // 'PC1'SIPLACEProLineOID: '7'.
                if (bViewerGUIDisSet)
                    strRes.AppendFormatSafe("ViewerGUID: '{0}'", ViewerGUID);

                if (bComputerNameSet)
                    strRes.AppendFormatSafe("ComputerName: '{0}'", ComputerName);

                if (bDispatcherEndpointAddressSet)
                    strRes.AppendFormatSafe("DispatcherEndpointAddress: '{0}'", DispatcherEndpointAddress);

                if (bEndpointAddressSet)
                    strRes.AppendFormatSafe("EndpointAddress: '{0}'", EndpointAddress);

                if (bIPAddressSet)
                    strRes.AppendFormatSafe("IPAddress: '{0}'", IPAddress);

                if (bSIPLACEProDatabaseIdSet)
                    strRes.AppendFormatSafe("SIPLACEProDatabaseId: '{0}'", SIPLACEProDatabaseId);

                if (bSIPLACEProLinePathSet)
                    strRes.AppendFormatSafe("SIPLACEProLinePath: '{0}'", SIPLACEProLinePath);

                if (bSIPLACEProStationPathSet)
                    strRes.AppendFormatSafe("SIPLACEProStationPath: '{0}'", SIPLACEProStationPath);

                if (bSIPLACEProLineOIDSet)
                    strRes.AppendFormatSafe("SIPLACEProLineOID: '{0}'", SIPLACEProLineOID);

                if (bSIPLACEProStationOIDSet)
                    strRes.AppendFormatSafe("SIPLACEProStationOID: '{0}'", SIPLACEProStationOID);

                if (bSIPLACEProStationIndexInLineSet)
                    strRes.AppendFormatSafe("SIPLACEProStationIndexInLine: '{0}'", SIPLACEProStationIndexInLine);

                // A set int? is boxed as its underlying int, so the number itself is formatted.
                if (bStationTypeSet)
                    strRes.AppendFormatSafe("StationType: '{0}'", StationType);

                // Appended only when nothing above was, so the output is empty only if formatting
                // throws.
                if (bNoFilterDefined)
                {
                    strRes.AppendFormatSafe("No Filter applied!");
                }
            }
            catch
            {
            }

            return strRes.ToString();
        }
    }
}
