/*
 * Checks the two ways to build a viewer update request, a single station or object rename and a
 * whole line with its stations, through their fields and log text, and the replies that return
 * updated registrations.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Cyretix.As.Oib.DisplayService.Contracts.Data;
using Cyretix.As.Oib.DisplayService.Contracts.Messages;
using Cyretix.As.Oib.DisplayService.Contracts.Service;
using Xunit;

namespace Cyretix.As.Oib.DisplayService.Contracts.Tests
{
    public class ViewerUpdateTests
    {
        [Fact]
        public void StationDataUpdatesViewerRegistrations()
        {
            var admin = typeof(IDisplayServiceAdmin);
            // The single-object constructor sets IsObjectNameChange and IsStation, both shown as
            // True in the log text below, whose entries run together without separators.
            var rename = Wire.Request(admin, "UpdateViewerRegistration", new ViewerUpdateRequest(true, "Line1/Station2", 5, "db", 2));
            Assert.Equal("IsObjectNameChange: 'True'IsStation: 'True'ObjectPath: 'Line1/Station2'ObjectOID: '5'DatabaseId: 'db'StationType: '2'",
                rename.ToString());

            // Each row is an untyped ArrayList; position 1 holds the station path and position 2
            // the station OID, as the assertions below show.
            var stations = new List<ArrayList> { new ArrayList { 0, "Line1/Station1", 21, 0 }, new ArrayList { 1, "Line1/Printer", 22, 1 } };
            var line = Wire.Request(admin, "UpdateViewerRegistration", new ViewerUpdateRequest("Line1", 7, "db", stations));
            // The line constructor leaves IsObjectNameChange false.
            Assert.False(line.IsObjectNameChange);
            Assert.Equal(new[] { "Line1/Station1", "Line1/Printer" }, line.StationInLines.Select(s => s.StationPath));
            Assert.Equal(new[] { 22, 1, 1 }, new[] { line.StationInLines[1].StationOID, line.StationInLines[1].StationType, line.StationInLines[1].IndexInLine });
            Assert.StartsWith("IsObjectNameChange: 'False'Line Path: 'Line1'Line OID: '7'DatabaseId: 'db'StationInLines: '[", line.ToString());

            var viewer = new ViewerRegistration(Guid.NewGuid().ToString(), "http://localhost/viewer") { VALVIRIOProStationPath = "Line1/Station2" };
            // ViewerUpdateResponse wraps the single registration in UpdatedViewerRegistrations.
            var updated = Wire.Reply(admin, "UpdateViewerRegistration", new ViewerUpdateResponse(viewer)).UpdatedViewerRegistrations;
            Assert.Equal("Line1/Station2", Assert.Single(updated).VALVIRIOProStationPath);

            // The request has no fields, so only its arrival is checked.
            Assert.NotNull(Wire.Request(admin, "UpdateViewerRegistrationsFromControlledStations", new UpdateViewerRegistrationsFromControlledStationsRequest()));
            var fromStations = Wire.Reply(admin, "UpdateViewerRegistrationsFromControlledStations",
                new UpdateViewerRegistrationsFromControlledStationsResponse { UpdatedViewerRegistrations = new List<ViewerRegistration> { viewer } });
            Assert.Equal(viewer.Guid, Assert.Single(fromStations.UpdatedViewerRegistrations).Guid);
        }
    }
}
