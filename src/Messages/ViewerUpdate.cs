/*
 * Message contracts for updating viewers. ViewerUpdateRequest has two forms, chosen by
 * IsObjectNameChange. One is a change to a single object or station, with path, OID, database ID
 * and station type. The other is a line update carrying StationInLine entries built from untyped
 * ArrayList rows. ToString logs only the fields of the form in use. ViewerUpdateResponse carries a
 * list of viewer registrations, given whole or as a single viewer.
 */
namespace Cyretix.As.Oib.DisplayService.Contracts.Messages
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System;
using Cyretix.As.Oib.Common.Utilities;
using Cyretix.As.Oib.DisplayService.Contracts.Data;

    /// <summary>
    /// A serializable row giving one station's type, OID, path and position in a line. StationType
    /// is a property while the rest are fields, and all are serialized.
    /// </summary>
    [DataContract(Name = "StationInLine", Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Data")]
    public class StationInLine
    {
       [DataMember] 
        public int StationType { get; set; }

       [DataMember]
        public int StationOID;

       [DataMember]
        public string StationPath;

       [DataMember]
        public int IndexInLine;
    }

    [MessageContract(WrapperNamespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerUpdateRequest
    {
        /// <summary>
        /// Leaves every member at its default, including IsObjectNameChange false.
        /// </summary>
        public ViewerUpdateRequest()
        {
            
        }

        /// <summary>
        /// Sets only ViewerRegistration. IsObjectNameChange stays false, so ToString reports this
        /// request in the line-update form.
        /// </summary>
        public ViewerUpdateRequest(ViewerRegistration viewerRegistration)
        {
            ViewerRegistration = viewerRegistration;
        }

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public bool IsObjectNameChange;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public bool IsStation;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public int ObjectOID;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string DatabaseId;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public string ObjectPath;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<StationInLine> StationInLines;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public ViewerRegistration ViewerRegistration;

        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public int StationType { get; set; }

        /// <summary>
        /// Same as the next constructor except StationType stays 0.
        /// </summary>
        [Obsolete]
        public ViewerUpdateRequest(bool isStation, string objectPath, int OID, string dbID)
        {
            IsObjectNameChange = true;
            IsStation = isStation;
            ObjectPath = objectPath;
            ObjectOID = OID;
            DatabaseId = dbID;
        }

        /// <summary>
        /// Builds the single-object form: IsObjectNameChange is true and StationInLines stays null.
        /// </summary>
        public ViewerUpdateRequest(bool isStation, string objectPath, int OID, string dbID, int stationType)
        {
            IsObjectNameChange = true;
            IsStation = isStation;
            ObjectPath = objectPath;
            ObjectOID = OID;
            DatabaseId = dbID;
            StationType = stationType;
        }


        /// <summary>
        /// Each ArrayList must hold, in order, the index (int), path (string), OID (int) and
        /// station type (int). For example, row {2, "A/B", 17, 3} gives IndexInLine 2, StationPath
        /// "A/B", StationOID 17 and StationType 3. A wrong element type fails its cast, a row
        /// shorter than four elements throws, and a null list throws.
        /// </summary>
        public ViewerUpdateRequest(string objectPath, int OID, string dbID, IEnumerable<System.Collections.ArrayList> list)
        {
            StationInLines = new List<StationInLine>();
            foreach (var arrayList in list)
            {
                var newStationInLine = new StationInLine();
                newStationInLine.IndexInLine = (int)arrayList[0];
                newStationInLine.StationPath = (string)arrayList[1];
                newStationInLine.StationOID = (int)arrayList[2];
                newStationInLine.StationType = (int)arrayList[3];
                StationInLines.Add(newStationInLine);
            }
            // False selects the line-update form that ToString reports.
            IsObjectNameChange = false;

            ObjectPath = objectPath;
            ObjectOID = OID;
            DatabaseId = dbID;
        }


        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("IsObjectNameChange: '{0}'", IsObjectNameChange.Log());
                // Only the fields of the chosen form are logged; in the line form, ObjectPath and
                // ObjectOID are labelled as the line's path and OID.
                if (IsObjectNameChange)
                {
                    sb.AppendFormatSafe("IsStation: '{0}'", IsStation.Log());
                    sb.AppendFormatSafe("ObjectPath: '{0}'", ObjectPath.Log());
                    sb.AppendFormatSafe("ObjectOID: '{0}'", ObjectOID.Log());
                    sb.AppendFormatSafe("DatabaseId: '{0}'", DatabaseId.Log());
                    sb.AppendFormatSafe("StationType: '{0}'", StationType.Log());
                }
                else
                {
                    sb.AppendFormatSafe("Line Path: '{0}'", ObjectPath.Log());
                    sb.AppendFormatSafe("Line OID: '{0}'", ObjectOID.Log());
                    sb.AppendFormatSafe("DatabaseId: '{0}'", DatabaseId.Log());
                    sb.AppendFormatSafe("StationInLines: '{0}'", StationInLines.Log());
                }
            }
            catch
            {
            }
            return sb.ToString();
        }
    }

  
    [MessageContract(WrapperNamespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
    public class ViewerUpdateResponse
    {
        public ViewerUpdateResponse()
        {
        }

        /// <summary>
        /// Keeps the caller's list by reference.
        /// </summary>
        public ViewerUpdateResponse(List<ViewerRegistration> viewers)
        {
            UpdatedViewerRegistrations = viewers;
        }

        /// <summary>
        /// Wraps the single viewer in a new one-element list.
        /// </summary>
        public ViewerUpdateResponse(ViewerRegistration viewer)
        {
            UpdatedViewerRegistrations = new List<ViewerRegistration>();
            UpdatedViewerRegistrations.Add(viewer);
        }
         
        [MessageBodyMember(Namespace = "http://www.displaycontracts.example/OIB/2012/05/DisplayService/Contracts/Message")]
        public List<ViewerRegistration> UpdatedViewerRegistrations;

        public override string ToString()
        {
            var sb = new System.Text.StringBuilder();
            try
            {
                sb.AppendFormatSafe("UpdatedViewerRegistrations: '{0}'", UpdatedViewerRegistrations.Log());
            }
            catch
            {
            }
            return sb.ToString();
        }
    }
}
