/*
 * Carries a paged list of gates for display, along with a total count and a flag for whether
 * thumbnails apply. Each MyGate flattens one project row together with its current stage, gate,
 * gate owner and any metric values into plain properties. The outer type is a data contract; the
 * nested types carry no attributes, so contract-inferring serializers fall back on their public
 * read/write properties.
 */
using System;
using System.Collections.Generic;
using Brametix.Welvator.Models.Domain.Entities.Projects;
using System.Runtime.Serialization;

namespace Brametix.Welvator.Models.Domain.ViewModels
{
	[Serializable, DataContract]
	public class MyGatesViewModel
	{
		/// <summary>
		/// Count is stored apart from MyGates and never read from the list, so it can hold a total
		/// larger than the page returned; it defaults to zero.
		/// </summary>
		private int _count = 0;
		/// <summary>
		/// This stays null until it is assigned, so readers must check for null before they
		/// iterate.
		/// </summary>
		private List<MyGate> _myGates;
		private bool _hasThumbnails;

		[DataMember]
		public List<MyGate> MyGates
		{
			get { return _myGates; }
			set { _myGates = value; }
		}

		[DataMember]
		public int Count
		{
			get { return _count; }
			set { _count = value; }
		}

		[DataMember]
		public bool HasThumbnails
		{
			get { return _hasThumbnails; }
			set { _hasThumbnails = value; }
		}

		public class MyGate
		{
			private int _projectID;
			public int ProjectID { get { return _projectID; } set { _projectID = value; } }

			private string _projectName;
			public string ProjectName { get { return _projectName; } set { _projectName = value; } }

			private int _projectTypeID;
			public int ProjectTypeID { get { return _projectTypeID; } set { _projectTypeID = value; } }

			private bool _projectInTrouble;
			public bool ProjectInTrouble { get { return _projectInTrouble; } set { _projectInTrouble = value; } }

			private int _projectReadyStatus;
			public int ProjectReadyStatus { get { return _projectReadyStatus; } set { _projectReadyStatus = value; } }

			private string _projectIconSet;
			public string ProjectIconSet { get { return _projectIconSet; } set { _projectIconSet = value; } }

			/// <summary>
			/// The thumbnail ID, version and file type travel together, and the outer HasThumbnails
			/// flag says whether any of them matter.
			/// </summary>
			private int _projectThumbnailDocumentID;
			public int ProjectThumbnailDocumentID { get { return _projectThumbnailDocumentID; } set { _projectThumbnailDocumentID = value; } }

			private int _projectThumbnailVersion;
			public int ProjectThumbnailVersion { get { return _projectThumbnailVersion; } set { _projectThumbnailVersion = value; } }

			private string _projectThumbnailFileType;
			public string ProjectThumbnailFileType { get { return _projectThumbnailFileType; } set { _projectThumbnailFileType = value; } }

			private string _stageName;
			public string StageName { get { return _stageName; } set { _stageName = value; } }

			private string _gateName;
			public string GateName { get { return _gateName; } set { _gateName = value; } }

			/// <summary>
			/// Nullable, so a gate with no meeting scheduled keeps null rather than a default date.
			/// </summary>
			private DateTime? _gateMeetingDate;
			public DateTime? GateMeetingDate { get { return _gateMeetingDate; } set { _gateMeetingDate = value; } }

			private int _gateOwnerID;
			public int GateOwnerID { get { return _gateOwnerID; } set { _gateOwnerID = value; } }

			private string _gateOwnerName;
			public string GateOwnerName { get { return _gateOwnerName; } set { _gateOwnerName = value; } }
			
			private string _gateOwnerEmail;
			public string GateOwnerEmail { get { return _gateOwnerEmail; } set { _gateOwnerEmail = value; } }

			private string _gateOwnerVMA;
			public string GateOwnerVMA { get { return _gateOwnerVMA; } set { _gateOwnerVMA = value; } }

			/// <summary>
			/// Starts as an empty list, so Add works straight away, but the setter also accepts
			/// null.
			/// </summary>
			private List<Metric> _metrics = new List<Metric>();
			public List<Metric> Metrics { get { return _metrics; } set { _metrics = value; } }

			/// <summary>
			/// One metric value attached to a gate, keyed by ID and SystemName.
			/// </summary>
			public class Metric
			{
				public int ID { get; set; }
				public int DataTypeID { get; set; }
				public string SystemName { get; set; }
				/// <summary>
				/// Typed as object, so any value type is boxed; DataTypeID sits beside it and tells
				/// readers how to cast the value.
				/// </summary>
				public object Value { get; set; }
			}
		}
	}
}
