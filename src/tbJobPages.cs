/*
 * Maps rows of dbo.tbJobPages for LINQ to SQL. A row is keyed by jobID, colorID and pageNum, and
 * holds layout and file columns plus references to a color, user, page status, job, scan resume,
 * tower and tower side, and a set of ink zone rows. Scalar setters skip equal values. Otherwise
 * they run the Changing hook, PropertyChanging, the store, PropertyChanged and the Changed hook,
 * in that order. Setters for foreign-key columns throw once the matching reference has been loaded
 * or assigned, so from then on the key can change only through the reference property. Each
 * reference setter unlinks this page from the old parent's tbJobPages collection, links it to the
 * new one, and writes the parent's key straight into the backing field.
 */
namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobPages")]
	public partial class tbJobPages : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared and unnamed, so PropertyChanging never identifies the property and nothing is
		/// allocated per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _jobID;
		
		private int _colorID;
		
		private int _pageNum;
		
		private int _coupleNum;
		
		private string _fileNameEstimated;
		
		private int _pageOnFile;
		
		private int _filePart;
		
		private int _towerID;
		
		private int _sideID;
		
		private int _section;
		
		private int _plate;
		
		private int _pageStatusID;
		
		/// <summary>
		/// Together with _scanProfileID, this forms the two-column key of the tbScanResumes
		/// reference; both are null when no scan resume is linked.
		/// </summary>
		private System.Nullable<long> _fileID;
		
		private System.Nullable<int> _scanProfileID;
		
		private System.Nullable<System.DateTime> _date;
		
		private System.Nullable<int> _userID;
		
		private EntitySet<tbJobPageInkZone> _tbJobPageInkZone;
		
		/// <summary>
		/// Each EntityRef holds one parent object. The foreign-key setters read its
		/// HasLoadedOrAssignedValue flag to decide whether a raw key change is still allowed.
		/// </summary>
		private EntityRef<tbColors> _tbColors;
		
		private EntityRef<tbUsers> _tbUsers;
		
		private EntityRef<tbJobPageStatus> _tbJobPageStatus;
		
		private EntityRef<tbJobs> _tbJobs;
		
		private EntityRef<tbScanResumes> _tbScanResumes;
		
		private EntityRef<tbTowers> _tbTowers;
		
		private EntityRef<tbTowerSide> _tbTowerSide;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnjobIDChanging(int value);
    partial void OnjobIDChanged();
    partial void OncolorIDChanging(int value);
    partial void OncolorIDChanged();
    partial void OnpageNumChanging(int value);
    partial void OnpageNumChanged();
    partial void OncoupleNumChanging(int value);
    partial void OncoupleNumChanged();
    partial void OnfileNameEstimatedChanging(string value);
    partial void OnfileNameEstimatedChanged();
    partial void OnpageOnFileChanging(int value);
    partial void OnpageOnFileChanged();
    partial void OnfilePartChanging(int value);
    partial void OnfilePartChanged();
    partial void OntowerIDChanging(int value);
    partial void OntowerIDChanged();
    partial void OnsideIDChanging(int value);
    partial void OnsideIDChanged();
    partial void OnsectionChanging(int value);
    partial void OnsectionChanged();
    partial void OnplateChanging(int value);
    partial void OnplateChanged();
    partial void OnpageStatusIDChanging(int value);
    partial void OnpageStatusIDChanged();
    partial void OnfileIDChanging(System.Nullable<long> value);
    partial void OnfileIDChanged();
    partial void OnscanProfileIDChanging(System.Nullable<int> value);
    partial void OnscanProfileIDChanged();
    partial void OndateChanging(System.Nullable<System.DateTime> value);
    partial void OndateChanged();
    partial void OnuserIDChanging(System.Nullable<int> value);
    partial void OnuserIDChanged();
    #endregion
		
		public tbJobPages()
		{
			// The ink zone callbacks set each zone's tbJobPages reference to this page when the
			// zone is added, and to null when it is removed.
			this._tbJobPageInkZone = new EntitySet<tbJobPageInkZone>(new Action<tbJobPageInkZone>(this.attach_tbJobPageInkZone), new Action<tbJobPageInkZone>(this.detach_tbJobPageInkZone));
			// A default EntityRef holds no entity and has no loaded or assigned value, so the
			// foreign-key setters may change keys freely until a reference is set or loaded.
			this._tbColors = default(EntityRef<tbColors>);
			this._tbUsers = default(EntityRef<tbUsers>);
			this._tbJobPageStatus = default(EntityRef<tbJobPageStatus>);
			this._tbJobs = default(EntityRef<tbJobs>);
			this._tbScanResumes = default(EntityRef<tbScanResumes>);
			this._tbTowers = default(EntityRef<tbTowers>);
			this._tbTowerSide = default(EntityRef<tbTowerSide>);
			OnCreated();
		}
		
		/// <summary>
		/// Part of the three-column primary key with colorID and pageNum, and also the foreign key
		/// to tbJobs.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int jobID
		{
			get
			{
				return this._jobID;
			}
			set
			{
				if ((this._jobID != value))
				{
					// Example: after tbJobs is set to a job with jobID 7, setting jobID to 7 is
					// skipped by the equality check, while setting it to 8 throws. A raw key
					// change would otherwise disagree with the referenced job.
					if (this._tbJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnjobIDChanging(value);
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Key column and foreign key to tbColors; it is guarded the same way as jobID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_colorID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int colorID
		{
			get
			{
				return this._colorID;
			}
			set
			{
				if ((this._colorID != value))
				{
					if (this._tbColors.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncolorIDChanging(value);
					this.SendPropertyChanging();
					this._colorID = value;
					this.SendPropertyChanged("colorID");
					this.OncolorIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Key column with no reference attached, so only the equality check applies.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageNum", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int pageNum
		{
			get
			{
				return this._pageNum;
			}
			set
			{
				if ((this._pageNum != value))
				{
					this.OnpageNumChanging(value);
					this.SendPropertyChanging();
					this._pageNum = value;
					this.SendPropertyChanged("pageNum");
					this.OnpageNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_coupleNum", DbType="Int NOT NULL")]
		public int coupleNum
		{
			get
			{
				return this._coupleNum;
			}
			set
			{
				if ((this._coupleNum != value))
				{
					this.OncoupleNumChanging(value);
					this.SendPropertyChanging();
					this._coupleNum = value;
					this.SendPropertyChanged("coupleNum");
					this.OncoupleNumChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false is a mapping hint only; the setter accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileNameEstimated", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string fileNameEstimated
		{
			get
			{
				return this._fileNameEstimated;
			}
			set
			{
				if ((this._fileNameEstimated != value))
				{
					this.OnfileNameEstimatedChanging(value);
					this.SendPropertyChanging();
					this._fileNameEstimated = value;
					this.SendPropertyChanged("fileNameEstimated");
					this.OnfileNameEstimatedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageOnFile", DbType="Int NOT NULL")]
		public int pageOnFile
		{
			get
			{
				return this._pageOnFile;
			}
			set
			{
				if ((this._pageOnFile != value))
				{
					this.OnpageOnFileChanging(value);
					this.SendPropertyChanging();
					this._pageOnFile = value;
					this.SendPropertyChanged("pageOnFile");
					this.OnpageOnFileChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_filePart", DbType="Int NOT NULL")]
		public int filePart
		{
			get
			{
				return this._filePart;
			}
			set
			{
				if ((this._filePart != value))
				{
					this.OnfilePartChanging(value);
					this.SendPropertyChanging();
					this._filePart = value;
					this.SendPropertyChanged("filePart");
					this.OnfilePartChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_towerID", DbType="Int NOT NULL")]
		public int towerID
		{
			get
			{
				return this._towerID;
			}
			set
			{
				if ((this._towerID != value))
				{
					if (this._tbTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OntowerIDChanging(value);
					this.SendPropertyChanging();
					this._towerID = value;
					this.SendPropertyChanged("towerID");
					this.OntowerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sideID", DbType="Int NOT NULL")]
		public int sideID
		{
			get
			{
				return this._sideID;
			}
			set
			{
				if ((this._sideID != value))
				{
					if (this._tbTowerSide.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnsideIDChanging(value);
					this.SendPropertyChanging();
					this._sideID = value;
					this.SendPropertyChanged("sideID");
					this.OnsideIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_section", DbType="Int NOT NULL")]
		public int section
		{
			get
			{
				return this._section;
			}
			set
			{
				if ((this._section != value))
				{
					this.OnsectionChanging(value);
					this.SendPropertyChanging();
					this._section = value;
					this.SendPropertyChanged("section");
					this.OnsectionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_plate", DbType="Int NOT NULL")]
		public int plate
		{
			get
			{
				return this._plate;
			}
			set
			{
				if ((this._plate != value))
				{
					this.OnplateChanging(value);
					this.SendPropertyChanging();
					this._plate = value;
					this.SendPropertyChanged("plate");
					this.OnplateChanged();
				}
			}
		}
		
		/// <summary>
		/// Foreign key to tbJobPageStatus, whose primary key of the same name is shown above.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageStatusID", DbType="Int NOT NULL")]
		public int pageStatusID
		{
			get
			{
				return this._pageStatusID;
			}
			set
			{
				if ((this._pageStatusID != value))
				{
					if (this._tbJobPageStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnpageStatusIDChanging(value);
					this.SendPropertyChanging();
					this._pageStatusID = value;
					this.SendPropertyChanged("pageStatusID");
					this.OnpageStatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileID", DbType="BigInt")]
		public System.Nullable<long> fileID
		{
			get
			{
				return this._fileID;
			}
			set
			{
				// Lifted comparison treats two nulls as equal, so assigning null to an
				// already-null fileID does nothing.
				if ((this._fileID != value))
				{
					// fileID and scanProfileID are both guarded by the same tbScanResumes
					// reference, because together they form its two-column key.
					if (this._tbScanResumes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnfileIDChanging(value);
					this.SendPropertyChanging();
					this._fileID = value;
					this.SendPropertyChanged("fileID");
					this.OnfileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scanProfileID", DbType="Int")]
		public System.Nullable<int> scanProfileID
		{
			get
			{
				return this._scanProfileID;
			}
			set
			{
				if ((this._scanProfileID != value))
				{
					if (this._tbScanResumes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnscanProfileIDChanging(value);
					this.SendPropertyChanging();
					this._scanProfileID = value;
					this.SendPropertyChanged("scanProfileID");
					this.OnscanProfileIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> date
		{
			get
			{
				return this._date;
			}
			set
			{
				if ((this._date != value))
				{
					this.OndateChanging(value);
					this.SendPropertyChanging();
					this._date = value;
					this.SendPropertyChanged("date");
					this.OndateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_userID", DbType="Int")]
		public System.Nullable<int> userID
		{
			get
			{
				return this._userID;
			}
			set
			{
				if ((this._userID != value))
				{
					if (this._tbUsers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnuserIDChanging(value);
					this.SendPropertyChanging();
					this._userID = value;
					this.SendPropertyChanged("userID");
					this.OnuserIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Ink zone rows match this page on all three primary-key columns.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobPages_tbJobPageInkZone", Storage="_tbJobPageInkZone", ThisKey="jobID,pageNum,colorID", OtherKey="jobID,pageNum,colorID")]
		public EntitySet<tbJobPageInkZone> tbJobPageInkZone
		{
			get
			{
				return this._tbJobPageInkZone;
			}
			set
			{
				this._tbJobPageInkZone.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbColors_tbJobPages", Storage="_tbColors", ThisKey="colorID", OtherKey="colorID", IsForeignKey=true)]
		public tbColors tbColors
		{
			get
			{
				return this._tbColors.Entity;
			}
			set
			{
				tbColors previousValue = this._tbColors.Entity;
				// The second condition lets the first assignment through even when the value
				// equals the current one, including null on a new object. After it, the reference
				// counts as assigned, so the colorID setter throws on any different value.
				if (((previousValue != value) 
							|| (this._tbColors.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove so that a re-entrant call from
						// the parent's detach callback finds the value already set and does no
						// work.
						this._tbColors.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbColors.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						// The key is written to the backing field, not through colorID, whose
						// guard would throw now that the reference has a value.
						this._colorID = value.colorID;
					}
					else
					{
						// With no color, the non-nullable key falls back to 0.
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbColors");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbUsers_tbJobPages", Storage="_tbUsers", ThisKey="userID", OtherKey="userID", IsForeignKey=true)]
		public tbUsers tbUsers
		{
			get
			{
				return this._tbUsers.Entity;
			}
			set
			{
				tbUsers previousValue = this._tbUsers.Entity;
				if (((previousValue != value) 
							|| (this._tbUsers.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbUsers.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbUsers.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						this._userID = value.userID;
					}
					else
					{
						// userID is nullable, so clearing the user leaves it null rather than 0.
						this._userID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbUsers");
				}
			}
		}
		
		/// <summary>
		/// Counterpart of tbJobPageStatus.tbJobPages; both ends are kept in step through its attach
		/// and detach callbacks.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobPageStatus_tbJobPages", Storage="_tbJobPageStatus", ThisKey="pageStatusID", OtherKey="pageStatusID", IsForeignKey=true)]
		public tbJobPageStatus tbJobPageStatus
		{
			get
			{
				return this._tbJobPageStatus.Entity;
			}
			set
			{
				tbJobPageStatus previousValue = this._tbJobPageStatus.Entity;
				if (((previousValue != value) 
							|| (this._tbJobPageStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// previousValue.tbJobPages.Remove fires tbJobPageStatus.detach_tbJobPages,
						// which sets this property to null. Because the reference already holds
						// null and counts as assigned, that nested call does nothing.
						this._tbJobPageStatus.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbJobPageStatus.Entity = value;
					if ((value != null))
					{
						// Add fires tbJobPageStatus.attach_tbJobPages, which assigns this property
						// to value again. Entity already equals value, so the nested call is
						// skipped and no loop occurs.
						value.tbJobPages.Add(this);
						this._pageStatusID = value.pageStatusID;
					}
					else
					{
						// Clearing the status sets pageStatusID to 0.
						this._pageStatusID = default(int);
					}
					this.SendPropertyChanged("tbJobPageStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobPages", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
		public tbJobs tbJobs
		{
			get
			{
				return this._tbJobs.Entity;
			}
			set
			{
				tbJobs previousValue = this._tbJobs.Entity;
				if (((previousValue != value) 
							|| (this._tbJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobs.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						this._jobID = value.jobID;
					}
					else
					{
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobs");
				}
			}
		}
		
		/// <summary>
		/// A two-column association: fileID maps to the parent's fileID and scanProfileID to the
		/// parent's profileID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanResumes_tbJobPages", Storage="_tbScanResumes", ThisKey="fileID,scanProfileID", OtherKey="fileID,profileID", IsForeignKey=true)]
		public tbScanResumes tbScanResumes
		{
			get
			{
				return this._tbScanResumes.Entity;
			}
			set
			{
				tbScanResumes previousValue = this._tbScanResumes.Entity;
				if (((previousValue != value) 
							|| (this._tbScanResumes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbScanResumes.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbScanResumes.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						// Both key parts are copied together, so fileID and scanProfileID always
						// describe the same scan resume after this setter runs.
						this._fileID = value.fileID;
						this._scanProfileID = value.profileID;
					}
					else
					{
						// Both parts go back to null, leaving the row without a scan resume.
						this._fileID = default(Nullable<long>);
						this._scanProfileID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbScanResumes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbJobPages", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
		public tbTowers tbTowers
		{
			get
			{
				return this._tbTowers.Entity;
			}
			set
			{
				tbTowers previousValue = this._tbTowers.Entity;
				if (((previousValue != value) 
							|| (this._tbTowers.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbTowers.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						this._towerID = value.towerID;
					}
					else
					{
						this._towerID = default(int);
					}
					this.SendPropertyChanged("tbTowers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbJobPages", Storage="_tbTowerSide", ThisKey="sideID", OtherKey="sideID", IsForeignKey=true)]
		public tbTowerSide tbTowerSide
		{
			get
			{
				return this._tbTowerSide.Entity;
			}
			set
			{
				tbTowerSide previousValue = this._tbTowerSide.Entity;
				if (((previousValue != value) 
							|| (this._tbTowerSide.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbTowerSide.Entity = null;
						previousValue.tbJobPages.Remove(this);
					}
					this._tbTowerSide.Entity = value;
					if ((value != null))
					{
						value.tbJobPages.Add(this);
						this._sideID = value.sideID;
					}
					else
					{
						this._sideID = default(int);
					}
					this.SendPropertyChanged("tbTowerSide");
				}
			}
		}
		
		/// <summary>
		/// Raised before a column or reference changes, always with the shared unnamed arguments.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Only raised when there is at least one subscriber. Each setter calls it before storing,
		/// so a tracker can snapshot the original state.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Receives the changed property's name, which for reference setters is the reference
		/// property rather than the key column.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Called by the ink zone set when a zone is added. Raising PropertyChanging first marks
		/// this page as changing before the zone is re-pointed at it.
		/// </summary>
		private void attach_tbJobPageInkZone(tbJobPageInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbJobPages = this;
		}
		
		/// <summary>
		/// Called when a zone leaves the set; the zone's back-reference is cleared to match.
		/// </summary>
		private void detach_tbJobPageInkZone(tbJobPageInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbJobPages = null;
		}
	}
}
