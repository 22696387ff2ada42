/*
 * Lists the ways a viewer can be identified as a data contract enum. Each member, including the
 * reserved ones, carries EnumMember, so values cross service calls by member name.
 */
using System.Runtime.Serialization;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data.Types
{
    [DataContract(Name = "ViewerIdentification", Namespace = Constants.NamespaceUriData)]
    public enum ViewerIdentification 
    {
        [EnumMember] 
        Explicit = 0,

        [EnumMember] 
        StationPath = 1,

        [EnumMember] 
        LinePathFirstStation = 2,

        [EnumMember] 
        LinePathAllStations = 3,

        // reserved for future versions
        [EnumMember] Reserved1 = 4,
        /// <summary>
        /// The reserved values 4 to 13 are all members, so each one serializes by its name just
        /// like the defined values.
        /// </summary>
        [EnumMember] Reserved2 = 5,
        [EnumMember] Reserved3 = 6,
        [EnumMember] Reserved4 = 7,
        [EnumMember] Reserved5 = 8,
        [EnumMember] Reserved6 = 9,
        [EnumMember] Reserved7 = 10,
        [EnumMember] Reserved8 = 11,
        [EnumMember] Reserved9 = 12,
        [EnumMember] Reserved10 = 13,
    }
}
