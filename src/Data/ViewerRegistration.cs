using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace Cyretix.As.Oib.DisplayService.Contracts.Data
{
	using Cyretix.As.Oib.Common.Utilities;

	/// <summary>
	/// IsStationViewer and StationType carry Order = 1 so they serialize after the unordered
	/// members, keeping older data readable.
	/// </summary>
	[DataContract(Name = "ViewerRegistration", Namespace = Constants.NamespaceUriData)]
	public class ViewerRegistration
	{
		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether the viewer is used as station viewer.
		/// </summary>
		/// <remarks>
		/// For downward compatibility, this property value may be NULL. In this case, the value of property IsStationViewerValue is considered.
		/// </remarks>
		[DataMember(Order = 1)]
		public bool? IsStationViewer;
		
		[DataMember]
		public string ComputerName { get; set; }

		[DataMember]
		public string EndpointAddress { get; set; }

		[DataMember]
		public string DispatcherEndpointAddress { get; set; }

		[DataMember]
		public string ViewerGUID { get; set; }

		[DataMember]
		public List<string> IPAddresses = new List<string>();

		[DataMember]
		public string VALVIRIOProStationPath { get; set; }

		[DataMember]
		public string VALVIRIOProLinePath { get; set; }

		[DataMember]
		public int VALVIRIOProStationIndexInLine { get; set; }

		[DataMember]
		public int VALVIRIOProStationOID { get; set; }

		[DataMember]
		public int VALVIRIOProLineOID { get; set; }

		[DataMember]
		public string VALVIRIOProDatabaseId { get; set; }

		/// <summary>
		/// Gets or sets the type of the station.
		/// </summary>
		[DataMember(Order = 1)]
		public int? StationType { get; set; }

		/// <summary>
		/// Gets the type of the station.
		/// </summary>
		public string StationTypeString
		{
			get
			{
				// Any value other than 1 or 2, including 0 for a missing type, falls to the
				// default text.
				switch (this.StationTypeValue)
				{
					case 1:
						return "Printer";

					case 2:
						return "Generic Device";

					default:
						return "Station";
				}
			}
		}

		/// <summary>
		/// Gets a value indicating whether the viewer is used as station viewer. This is true,
		/// except if it is applied for generic devices viewers, which have defined property <see cref="StationType" />.
		/// </summary>
		public bool IsStationViewerValue
		{
			get
			{
				// A missing flag counts as true, so registrations from older senders are treated
				// as station viewers.
				return !this.IsStationViewer.HasValue || this.IsStationViewer.Value;
			}
		}

		/// <summary>
		/// Gets the station type as primitive data type.
		/// </summary>
		public int StationTypeValue
		{
			// A missing station type maps to 0, which StationTypeString reports as "Station".
			get { return !this.StationType.HasValue ? 0 : this.StationType.Value; }
		}

		public string IPAddressesString
		{
			get
			{
				string sIPAddresses = string.Empty;
				foreach (string ipAddress in this.IPAddresses)
				{
					// Each address is followed by '*', so two addresses give "a*b*" and an empty
					// list gives an empty string.
					sIPAddresses = sIPAddresses + ipAddress + "*";
				}
				return sIPAddresses;
			}
		}

		/// <summary>
		/// Gets the viewer IP addresses as list of parsed, correctly formatted <see cref="System.Net.IPAddress" /> instances.
		/// </summary>
		public List<System.Net.IPAddress> RealIPAddresses
		{
			get
			{
				List<System.Net.IPAddress> realIPAddresses = new List<System.Net.IPAddress>();
				foreach (string ipAddressString in this.IPAddresses)
				{
					System.Net.IPAddress ipAddress;
					// Entries that do not parse as an IP address are dropped silently, so this
					// list can be shorter than IPAddresses.
					if (System.Net.IPAddress.TryParse(ipAddressString, out ipAddress))
					{
						realIPAddresses.Add(ipAddress);
					}
				}
				return realIPAddresses;
			}
		}

		/// <summary>
		/// Gets the viewer GUID instance.
		/// </summary>
		public Guid Guid
		{
			get
			{
				// A null, empty or malformed GUID string yields Guid.Empty instead of an
				// exception, so callers must check for Guid.Empty.
				if (!string.IsNullOrEmpty(this.ViewerGUID))
				{
					try
					{
						return new Guid(this.ViewerGUID);
					}
					catch
					{
					}
				}

				return Guid.Empty;
			}
		}

		/// <summary>
		/// This property has no DataMember, so it is never sent over the wire and stays false after
		/// deserialization.
		/// </summary>
		public bool MessagesDeliveredSuccessfully { get; set; }

		#endregion

		#region Constructor(s)

		// obsolete: for downward compatibility only
		[Obsolete("Please use new constructror instead!")]
		public ViewerRegistration(
			Guid viewerGUID,
			string viewerAddress,
			string dispatcherAddress,
			string computerName,
			List<string> ipAddresses,
			string valvirioProStationPath,
			string valvirioProLinePath,
			string valvirioProDatabaseId,
			int valvirioProStationOID,
			int valvirioProLineOID,
			int indexInLine) :
			this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
				valvirioProStationPath, valvirioProLinePath, valvirioProDatabaseId,
				valvirioProStationOID, valvirioProLineOID, indexInLine, true, null)
		{
		}

		// obsolete: for downward compatibility only
		[Obsolete("Please use new constructror instead!")]
		public ViewerRegistration(
			Guid viewerGUID, 
			string viewerAddress, 
			string dispatcherAddress, 
			string computerName,
			List<string> ipAddresses, 
			string valvirioProStationPath, 
			string valvirioProLinePath, 
			string valvirioProDatabaseId, 
			int valvirioProStationOID, 
			int valvirioProLineOID, 
			int indexInLine,
			bool isStationViewer) :
			this(viewerGUID, viewerAddress, dispatcherAddress, computerName, ipAddresses,
				valvirioProStationPath, valvirioProLinePath, valvirioProDatabaseId,
				valvirioProStationOID, valvirioProLineOID, indexInLine, isStationViewer, null)
		{
		}

		public ViewerRegistration(
			Guid viewerGUID,
			string viewerAddress,
			string dispatcherAddress,
			string computerName,
			List<string> ipAddresses,
			string valvirioProStationPath,
			string valvirioProLinePath,
			string valvirioProDatabaseId,
			int valvirioProStationOID,
			int valvirioProLineOID,
			int indexInLine,
			bool isStationViewer,
			int? stationType)
		{
			// The GUID is stored as its string form; the Guid property parses it back.
			this.ViewerGUID = viewerGUID.ToString();
			this.EndpointAddress = viewerAddress;
			this.DispatcherEndpointAddress = dispatcherAddress;
			this.ComputerName = computerName;
			// The caller's list is kept by reference, so later changes to it show up in this
			// registration.
			this.IPAddresses = ipAddresses;
			this.VALVIRIOProStationPath = valvirioProStationPath;
			this.VALVIRIOProLinePath = valvirioProLinePath;
			this.VALVIRIOProDatabaseId = valvirioProDatabaseId;
			this.VALVIRIOProStationOID = valvirioProStationOID;
			this.VALVIRIOProLineOID = valvirioProLineOID;
			this.VALVIRIOProStationIndexInLine = indexInLine;
			this.IsStationViewer = isStationViewer;
			this.StationType = stationType;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerRegistration"/> class.
		/// </summary>
		public ViewerRegistration()
		{
			this.IsStationViewer = true;
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ViewerRegistration"/> class.
		/// </summary>
		public ViewerRegistration(string viewerGUID, string viewerAddress)
		{
			this.ViewerGUID = viewerGUID;
			this.EndpointAddress = viewerAddress;
			this.IsStationViewer = true;
		}

		/// <summary>
		/// Runs after the serializer has filled the members, when a missing IsStationViewer would
		/// otherwise still be null.
		/// </summary>
		[OnDeserialized()]
		private void OnDeserialized(StreamingContext c)
		{
			// For older client/registration data, we need to ensure that the corresponding flag is true,
			// because the client with old version does only support to be a station, but it does not know the new flag
			// StationType. For this reason, we have to assume a valid StationType == OibStation.
			this.IsStationViewer = this.IsStationViewer ?? true;
		}

		#endregion

		/// <summary>
		/// Formatting errors are swallowed so logging never throws; the text may then be cut short.
		/// </summary>
		public override string ToString()
		{
			StringBuilder builder = new StringBuilder();
			try
			{
				builder.AppendFormatSafe("ComputerName: {0}, ", this.ComputerName);
				builder.AppendFormatSafe("IPAddress: {0}, ", this.IPAddresses.Log());
				builder.AppendFormatSafe("EndpointAddress: {0}, ", this.EndpointAddress);
				builder.AppendFormatSafe("DispatcherEndpointAddress: {0}, ", this.DispatcherEndpointAddress);
				builder.AppendFormatSafe("ViewerGUID: {0}, ", this.ViewerGUID);
				builder.AppendFormatSafe("VALVIRIOProStationPath: {0}, ", this.VALVIRIOProStationPath);
				builder.AppendFormatSafe("VALVIRIOProLinePath: {0}, ", this.VALVIRIOProLinePath);
				builder.AppendFormatSafe("VALVIRIOProStationIndexInLine: {0}, ", this.VALVIRIOProStationIndexInLine);
				builder.AppendFormatSafe("VALVIRIOProStationOID: {0}, ", this.VALVIRIOProStationOID);
				builder.AppendFormatSafe("VALVIRIOProLineOID: {0}, ", this.VALVIRIOProLineOID);
				builder.AppendFormatSafe("VALVIRIOProDatabaseId: {0}, ", this.VALVIRIOProDatabaseId);

				builder.AppendFormatSafe("IsStationViewer: {0}, ", this.IsStationViewer);
				// The station type is only logged for station viewers.
				if (this.IsStationViewerValue)
				{
					builder.AppendFormatSafe("StationType: {0}, ", this.StationTypeString);
				}
			}
			catch
			{
			}
			return builder.ToString();
		}
	}
}
