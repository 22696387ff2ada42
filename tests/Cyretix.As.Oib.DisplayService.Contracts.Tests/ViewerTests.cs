/*
 * Exercises viewer registration end to end on the admin contract, then pins the rules of
 * ViewerRegistration: filter log text, station type names, the station viewer flag and its
 * default, IP address handling, and data contract serialization of the flag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Serialization;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class ViewerTests
    {
        /// <summary>
        /// Builds a fully populated registration; isStationViewer and the new Guid are the only
        /// parts that differ between calls.
        /// </summary>
        private static ViewerRegistration Printer(bool isStationViewer)
        {
            return new ViewerRegistration(Guid.NewGuid(), "http://localhost/viewer", "http://localhost/dispatcher", "PC-7",
                new List<string> { "127.0.0.1", "::1" }, "Line1/Printer", "Line1", "db", 11, 12, 3, isStationViewer, 1);
        }

        [Fact]
        public void ViewerRegistersIsFoundListedAndUnregisters()
        {
            var admin = typeof(IDisplayServiceAdmin);
            var viewer = Printer(true);

            var register = Wire.Request(admin, "RegisterViewer", new ViewerRegistrationRequest { Viewer = viewer });
            var registered = Wire.Reply(admin, "RegisterViewer", new ViewerRegistrationResponse { ViewerRegistration = register.Viewer }).ViewerRegistration;
            Assert.Equal(viewer.Guid, registered.Guid);
            Assert.Equal(viewer.ToString(), registered.ToString());
            Assert.Equal("Printer", registered.StationTypeString);

            // The lookup request carries just the viewer's Guid text, with a null endpoint.
            var lookup = Wire.Request(admin, "IsViewerRegistered", new IsViewerRegisteredRequest { Viewer = new ViewerRegistration(viewer.ViewerGUID, null) });
            // IsViewerRegisteredResponse takes the registration in its constructor; the Guid read
            // back must match the original viewer.
            Assert.Equal(viewer.Guid, Wire.Reply(admin, "IsViewerRegistered", new IsViewerRegisteredResponse(lookup.Viewer)).ViewerRegistration.Guid);

            var filter = Wire.Request(admin, "GetViewers", new GetViewersRequest { ComputerName = "PC-7", StationType = 1 });
            // Only the two fields that were set are printed, with no separator between entries.
            Assert.Equal("ComputerName: 'PC-7'StationType: '1'", filter.ToString());
            var viewers = Wire.Reply(admin, "GetViewers", new GetViewersResponse(new List<ViewerRegistration> { registered })).Viewers;
            // Each address is followed by an asterisk, the last one included.
            Assert.Equal("127.0.0.1*::1*", Assert.Single(viewers).IPAddressesString);

            // A direct DataContractSerializer pass over a list holding one station viewer and one
            // non-station viewer shows the flag keeps both values and the log text is unchanged.
            var serializer = new DataContractSerializer(typeof(List<ViewerRegistration>));
            var stream = new MemoryStream();
            serializer.WriteObject(stream, new List<ViewerRegistration> { viewer, Printer(false) });
            // The stream must be rewound before reading, or ReadObject would start at the end of
            // what was written.
            stream.Position = 0;
            var all = (List<ViewerRegistration>)serializer.ReadObject(stream);
            Assert.Equal(new[] { true, false }, all.Select(v => v.IsStationViewerValue));
            Assert.Equal(viewer.ToString(), all[0].ToString());

            var unregister = Wire.Request(admin, "UnregisterViewer", new ViewerUnregistrationRequest { ViewerGUID = viewer.ViewerGUID });
            Assert.Equal(viewer.ViewerGUID, unregister.ViewerGUID);
            Assert.True(Wire.Reply(admin, "UnregisterViewer", new ViewerUnregistrationResponse { Unregistered = true }).Unregistered);
        }

        [Fact]
        public void GetViewersFilterTextUsesEachFieldsNotSetValue()
        {
            Assert.Equal("No Filter applied!", new GetViewersRequest().ToString());
            // Zero counts as set for the station index and the station type but not for the line
            // OID, which is left out of the text; each field has its own unset value.
            var filter = new GetViewersRequest { SIPLACEProStationIndexInLine = 0, SIPLACEProLineOID = 0, StationType = 0 };
            Assert.Equal("SIPLACEProStationIndexInLine: '0'StationType: '0'", filter.ToString());
        }

        [Fact]
        public void StationTypeAndStationViewerFlagHaveTheirDefaults()
        {
            var viewer = new ViewerRegistration();
            // Null and 3 both map to Station, 1 to Printer and 2 to Generic Device; the same
            // viewer is reused, so each step overwrites StationType.
            Assert.Equal(new[] { "Station", "Printer", "Generic Device", "Station" },
                new int?[] { null, 1, 2, 3 }.Select(type => { viewer.StationType = type; return viewer.StationTypeString; }));

            viewer.IsStationViewer = null;
            // A null flag reads as true through IsStationViewerValue.
            Assert.True(viewer.IsStationViewerValue);
            Assert.Contains("StationType: Station, ", viewer.ToString());
            viewer.IsStationViewer = false;
            // With the flag false, the log text leaves out StationType entirely.
            Assert.DoesNotContain("StationType", viewer.ToString());

            // Shorter constructors without the trailing flag and value also give Station.
            var legacy = new ViewerRegistration(Guid.NewGuid(), "http://localhost/viewer", null, "PC-1", new List<string>(), "Line1/Station1", "Line1", "db", 1, 2, 0);
            Assert.Equal("Station", legacy.StationTypeString);
            Assert.Equal("Station", new ViewerRegistration(Guid.NewGuid(), "http://localhost/viewer", null, "PC-1", new List<string>(), "Line1/Station1", "Line1", "db", 1, 2, 0, true).StationTypeString);
        }

        [Fact]
        public void AddressesKeepTheirOrderAndDropUnparsableOnes()
        {
            var viewer = new ViewerRegistration { IPAddresses = { "127.0.0.2", "printer-7", "fe80::1" } };
            Assert.Equal("127.0.0.2*printer-7*fe80::1*", viewer.IPAddressesString);
            // RealIPAddresses keeps only entries that parse as IP addresses, in their original
            // order, while IPAddressesString keeps every entry, the host name included.
            Assert.Equal(new[] { IPAddress.Parse("127.0.0.2"), IPAddress.Parse("fe80::1") }, viewer.RealIPAddresses);
            // With no addresses the joined text is empty.
            Assert.Equal("", new ViewerRegistration().IPAddressesString);
        }

        [Fact]
        public void RegistrationWithoutTheStationViewerFlagReadsBackAsStationViewer()
        {
            var serializer = new DataContractSerializer(typeof(ViewerRegistration));
            var stream = new MemoryStream();
            // The flag is null when written; reading it back yields true, so a registration
            // without the flag comes back as a station viewer.
            serializer.WriteObject(stream, new ViewerRegistration(Guid.NewGuid().ToString(), "http://localhost/viewer") { IsStationViewer = null });
            stream.Position = 0;
            Assert.True(((ViewerRegistration)serializer.ReadObject(stream)).IsStationViewer);
        }
    }
}
