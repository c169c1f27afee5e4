#pragma warning disable 1591

namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;

	/// <summary>
	/// Names the database as Preset3T; LINQ to SQL uses this name when the connection does not name
	/// a database itself, for example in CreateDatabase.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="Preset3T")]
	public class Preset3TDBDataContext : System.Data.Linq.DataContext
	{
		/// <summary>
		/// Static, so the mapping metadata built from the entity attributes is shared by all
		/// contexts of this type instead of being rebuilt for each new context.
		/// </summary>
		private static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();

		/// <summary>
		/// Reads the setting on every construction, so a changed Preset3TDSN value applies to
		/// contexts created afterwards but not to ones already alive.
		/// </summary>
		public Preset3TDBDataContext() : base(global::PresetGUI.Properties.Settings.Default.Preset3TDSN, mappingSource)
		{
		}

		public Preset3TDBDataContext(string connection) : base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Uses a connection that the caller created and remains responsible for.
		/// </summary>
		public Preset3TDBDataContext(System.Data.IDbConnection connection) : base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Lets a caller replace the attribute mapping, for example with an XmlMappingSource; the
		/// parameter hides the static field of the same name inside this constructor.
		/// </summary>
		public Preset3TDBDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
		{
		}

		public Preset3TDBDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : base(connection, mappingSource)
		{
		}

		/// <summary>
		/// Each property calls GetTable on every access instead of keeping a field; the returned
		/// table is bound to this context, so queries through it run on this context's connection
		/// and entities read or inserted through it are tracked by it until SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<tbColors> tbColors
		{
			get
			{
				return this.GetTable<tbColors>();
			}
		}

		public System.Data.Linq.Table<tbUsers> tbUsers
		{
			get
			{
				return this.GetTable<tbUsers>();
			}
		}

		public System.Data.Linq.Table<tbCurveCommon> tbCurveCommon
		{
			get
			{
				return this.GetTable<tbCurveCommon>();
			}
		}

		public System.Data.Linq.Table<tbCurveCurrent> tbCurveCurrent
		{
			get
			{
				return this.GetTable<tbCurveCurrent>();
			}
		}

		public System.Data.Linq.Table<tbCurveProfile> tbCurveProfile
		{
			get
			{
				return this.GetTable<tbCurveProfile>();
			}
		}

		public System.Data.Linq.Table<tbCurveType> tbCurveType
		{
			get
			{
				return this.GetTable<tbCurveType>();
			}
		}

		public System.Data.Linq.Table<tbEdition> tbEdition
		{
			get
			{
				return this.GetTable<tbEdition>();
			}
		}

		public System.Data.Linq.Table<tbFolders> tbFolders
		{
			get
			{
				return this.GetTable<tbFolders>();
			}
		}

		public System.Data.Linq.Table<tbFoldersTowers> tbFoldersTowers
		{
			get
			{
				return this.GetTable<tbFoldersTowers>();
			}
		}

		public System.Data.Linq.Table<tbGroups> tbGroups
		{
			get
			{
				return this.GetTable<tbGroups>();
			}
		}

		public System.Data.Linq.Table<tbGroupsPermissions> tbGroupsPermissions
		{
			get
			{
				return this.GetTable<tbGroupsPermissions>();
			}
		}

		public System.Data.Linq.Table<tbInfoProduct> tbInfoProduct
		{
			get
			{
				return this.GetTable<tbInfoProduct>();
			}
		}

		public System.Data.Linq.Table<tbInkZone> tbInkZone
		{
			get
			{
				return this.GetTable<tbInkZone>();
			}
		}

		public System.Data.Linq.Table<tbInkZoneValueTypes> tbInkZoneValueTypes
		{
			get
			{
				return this.GetTable<tbInkZoneValueTypes>();
			}
		}

		public System.Data.Linq.Table<tbJobInkZone> tbJobInkZone
		{
			get
			{
				return this.GetTable<tbJobInkZone>();
			}
		}

		public System.Data.Linq.Table<tbJobPageInkZone> tbJobPageInkZone
		{
			get
			{
				return this.GetTable<tbJobPageInkZone>();
			}
		}

		public System.Data.Linq.Table<tbJobPages> tbJobPages
		{
			get
			{
				return this.GetTable<tbJobPages>();
			}
		}

		public System.Data.Linq.Table<tbJobPageStatus> tbJobPageStatus
		{
			get
			{
				return this.GetTable<tbJobPageStatus>();
			}
		}

		public System.Data.Linq.Table<tbJobs> tbJobs
		{
			get
			{
				return this.GetTable<tbJobs>();
			}
		}

		public System.Data.Linq.Table<tbJobsFormat> tbJobsFormat
		{
			get
			{
				return this.GetTable<tbJobsFormat>();
			}
		}

		public System.Data.Linq.Table<tbJobsPrintModes> tbJobsPrintModes
		{
			get
			{
				return this.GetTable<tbJobsPrintModes>();
			}
		}

		public System.Data.Linq.Table<tbJobsStatus> tbJobsStatus
		{
			get
			{
				return this.GetTable<tbJobsStatus>();
			}
		}

		public System.Data.Linq.Table<tbJobsTowers> tbJobsTowers
		{
			get
			{
				return this.GetTable<tbJobsTowers>();
			}
		}

		public System.Data.Linq.Table<tbJobsTowSecs> tbJobsTowSecs
		{
			get
			{
				return this.GetTable<tbJobsTowSecs>();
			}
		}

		/// <summary>
		/// Enumerated directly as the item source of the line combo in the scan-profile editor,
		/// which sends a query each time the combo re-reads it.
		/// </summary>
		public System.Data.Linq.Table<tbLines> tbLines
		{
			get
			{
				return this.GetTable<tbLines>();
			}
		}

		public System.Data.Linq.Table<tbMiscParams> tbMiscParams
		{
			get
			{
				return this.GetTable<tbMiscParams>();
			}
		}

		public System.Data.Linq.Table<tbPermissions> tbPermissions
		{
			get
			{
				return this.GetTable<tbPermissions>();
			}
		}

		public System.Data.Linq.Table<tbPublications> tbPublications
		{
			get
			{
				return this.GetTable<tbPublications>();
			}
		}

		public System.Data.Linq.Table<tbScanFiles> tbScanFiles
		{
			get
			{
				return this.GetTable<tbScanFiles>();
			}
		}

		public System.Data.Linq.Table<tbScanParams> tbScanParams
		{
			get
			{
				return this.GetTable<tbScanParams>();
			}
		}

		public System.Data.Linq.Table<tbScanParser> tbScanParser
		{
			get
			{
				return this.GetTable<tbScanParser>();
			}
		}

		public System.Data.Linq.Table<tbScanParserTypes> tbScanParserTypes
		{
			get
			{
				return this.GetTable<tbScanParserTypes>();
			}
		}

		/// <summary>
		/// Read in full by the scan-profile editor to build its polarity list with localized names.
		/// </summary>
		public System.Data.Linq.Table<tbScanPolarity> tbScanPolarity
		{
			get
			{
				return this.GetTable<tbScanPolarity>();
			}
		}

		/// <summary>
		/// The scan-profile editor queries this table for one profile by ID and for name and
		/// pixel-size clashes, and inserts new profiles through InsertOnSubmit.
		/// </summary>
		public System.Data.Linq.Table<tbScanProfiles> tbScanProfiles
		{
			get
			{
				return this.GetTable<tbScanProfiles>();
			}
		}

		public System.Data.Linq.Table<tbScanResumes> tbScanResumes
		{
			get
			{
				return this.GetTable<tbScanResumes>();
			}
		}

		public System.Data.Linq.Table<tbScanRotation> tbScanRotation
		{
			get
			{
				return this.GetTable<tbScanRotation>();
			}
		}

		public System.Data.Linq.Table<tbScanStatus> tbScanStatus
		{
			get
			{
				return this.GetTable<tbScanStatus>();
			}
		}

		public System.Data.Linq.Table<tbSectionMode> tbSectionMode
		{
			get
			{
				return this.GetTable<tbSectionMode>();
			}
		}

		public System.Data.Linq.Table<tbTowers> tbTowers
		{
			get
			{
				return this.GetTable<tbTowers>();
			}
		}

		public System.Data.Linq.Table<tbTowerSide> tbTowerSide
		{
			get
			{
				return this.GetTable<tbTowerSide>();
			}
		}
	}
}
#pragma warning restore 1591
