/*
 * Maps each row of the dbo.tbJobs table to a LINQ to SQL entity that keeps itself and its related
 * rows consistent in memory. Scalar properties store column values and raise change notifications.
 * Foreign-key columns refuse direct edits once their matching reference is loaded or assigned, so
 * keys then change through the reference properties. Those reference properties also move this job
 * between the parents' tbJobs sets and copy the parent's key. Four child collections point back to
 * this job through attach and detach callbacks, and a DataContext tracking the entity relies on
 * the PropertyChanging event raised before each write through a property.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobs")]
	public partial class tbJobs : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name serves every PropertyChanging raise, so
		/// no new args are allocated per write, and listeners learn only that this entity is about
		/// to change, not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _jobID;
		
		private int _statusID;
		
		private System.DateTime _date;
		
		private string _pubCode;
		
		private string _editionCode;
		
		private int _subproduct;
		
		private System.Nullable<int> _lineID;
		
		private System.Nullable<int> _folderID;
		
		private System.Nullable<int> _formatID;
		
		private System.Nullable<int> _pageNum;
		
		private System.Nullable<int> _curveProfID;
		
		private System.Nullable<int> _modeID;
		
		/// <summary>
		/// Rows of four child tables whose jobID matches this job's key; each set is built in the
		/// constructor with callbacks that keep the child's back-reference to this job in step.
		/// </summary>
		private EntitySet<tbJobInkZone> _tbJobInkZone;
		
		private EntitySet<tbJobPages> _tbJobPages;
		
		private EntitySet<tbJobsTowers> _tbJobsTowers;
		
		private EntitySet<tbJobsTowSecs> _tbJobsTowSecs;
		
		/// <summary>
		/// Parent rows tied to one or more key fields; once a reference has a loaded or assigned
		/// value, the matching key setter throws instead of changing the key.
		/// </summary>
		private EntityRef<tbCurveProfile> _tbCurveProfile;
		
		private EntityRef<tbEdition> _tbEdition;
		
		private EntityRef<tbFolders> _tbFolders;
		
		private EntityRef<tbJobsFormat> _tbJobsFormat;
		
		private EntityRef<tbJobsPrintModes> _tbJobsPrintModes;
		
		private EntityRef<tbJobsStatus> _tbJobsStatus;
		
		private EntityRef<tbLines> _tbLines;
		
		private EntityRef<tbPublications> _tbPublications;

		#region Extensibility Method Definitions
		/// <summary>
		/// A partial method with no implementation is dropped together with its calls, so these
		/// hooks cost nothing unless implemented. Changing hooks get the new value before the field
		/// is written; Changed hooks run after the PropertyChanged event.
		/// </summary>
		partial void OnCreated();
		partial void OnjobIDChanging(int value);
		partial void OnjobIDChanged();
		partial void OnstatusIDChanging(int value);
		partial void OnstatusIDChanged();
		partial void OndateChanging(System.DateTime value);
		partial void OndateChanged();
		partial void OnpubCodeChanging(string value);
		partial void OnpubCodeChanged();
		partial void OneditionCodeChanging(string value);
		partial void OneditionCodeChanged();
		partial void OnsubproductChanging(int value);
		partial void OnsubproductChanged();
		partial void OnlineIDChanging(System.Nullable<int> value);
		partial void OnlineIDChanged();
		partial void OnfolderIDChanging(System.Nullable<int> value);
		partial void OnfolderIDChanged();
		partial void OnformatIDChanging(System.Nullable<int> value);
		partial void OnformatIDChanged();
		partial void OnpageNumChanging(System.Nullable<int> value);
		partial void OnpageNumChanged();
		partial void OncurveProfIDChanging(System.Nullable<int> value);
		partial void OncurveProfIDChanged();
		partial void OnmodeIDChanging(System.Nullable<int> value);
		partial void OnmodeIDChanged();
		#endregion
		
		public tbJobs()
		{
			// Passing attach and detach callbacks lets each EntitySet update the child's tbJobs
			// reference whenever items are added to it or removed from it.
			this._tbJobInkZone = new EntitySet<tbJobInkZone>(new Action<tbJobInkZone>(this.attach_tbJobInkZone), new Action<tbJobInkZone>(this.detach_tbJobInkZone));
			this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
			this._tbJobsTowers = new EntitySet<tbJobsTowers>(new Action<tbJobsTowers>(this.attach_tbJobsTowers), new Action<tbJobsTowers>(this.detach_tbJobsTowers));
			this._tbJobsTowSecs = new EntitySet<tbJobsTowSecs>(new Action<tbJobsTowSecs>(this.attach_tbJobsTowSecs), new Action<tbJobsTowSecs>(this.detach_tbJobsTowSecs));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false,
			// so the key setters below accept changes until a parent is loaded or assigned.
			this._tbCurveProfile = default(EntityRef<tbCurveProfile>);
			this._tbEdition = default(EntityRef<tbEdition>);
			this._tbFolders = default(EntityRef<tbFolders>);
			this._tbJobsFormat = default(EntityRef<tbJobsFormat>);
			this._tbJobsPrintModes = default(EntityRef<tbJobsPrintModes>);
			this._tbJobsStatus = default(EntityRef<tbJobsStatus>);
			this._tbLines = default(EntityRef<tbLines>);
			this._tbPublications = default(EntityRef<tbPublications>);
			// Runs last so an implementation sees the collections already created.
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity value, and AutoSync on insert reads it back into
		/// the entity after the row is inserted; until then the field holds whatever was set, 0 by
		/// default.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int jobID
		{
			get
			{
				return this._jobID;
			}
			set
			{
				// Writing the current value again runs no hooks and raises no events, so only real
				// changes reach the change tracker.
				if ((this._jobID != value))
				{
					this.OnjobIDChanging(value);
					// The Changing event fires before the field is written so a tracker can note
					// the entity as about to change; the Changed event afterwards names the
					// property.
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusID", DbType="Int NOT NULL")]
		public int statusID
		{
			get
			{
				return this._statusID;
			}
			set
			{
				if ((this._statusID != value))
				{
					// Once the status row is loaded or assigned, the key can change only through
					// the tbJobsStatus property, which keeps the reference and the key in
					// agreement; writing the same value does not throw, because the equality check
					// comes first.
					if (this._tbJobsStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnstatusIDChanging(value);
					this.SendPropertyChanging();
					this._statusID = value;
					this.SendPropertyChanged("statusID");
					this.OnstatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_date", DbType="DateTime NOT NULL")]
		public System.DateTime date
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pubCode", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string pubCode
		{
			get
			{
				return this._pubCode;
			}
			set
			{
				if ((this._pubCode != value))
				{
					// pubCode belongs to two foreign keys, the composite key to tbEdition and the
					// single key to tbPublications, so either reference being loaded or assigned
					// blocks a direct change.
					if (this._tbEdition.HasLoadedOrAssignedValue || this._tbPublications.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnpubCodeChanging(value);
					this.SendPropertyChanging();
					this._pubCode = value;
					this.SendPropertyChanged("pubCode");
					this.OnpubCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_editionCode", DbType="VarChar(5) NOT NULL", CanBeNull=false)]
		public string editionCode
		{
			get
			{
				return this._editionCode;
			}
			set
			{
				if ((this._editionCode != value))
				{
					// Only the tbEdition link uses editionCode, so only that reference blocks this
					// setter.
					if (this._tbEdition.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OneditionCodeChanging(value);
					this.SendPropertyChanging();
					this._editionCode = value;
					this.SendPropertyChanged("editionCode");
					this.OneditionCodeChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_subproduct", DbType="Int NOT NULL")]
		public int subproduct
		{
			get
			{
				return this._subproduct;
			}
			set
			{
				if ((this._subproduct != value))
				{
					this.OnsubproductChanging(value);
					this.SendPropertyChanging();
					this._subproduct = value;
					this.SendPropertyChanged("subproduct");
					this.OnsubproductChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineID", DbType="Int")]
		public Nullable<int> lineID
		{
			get
			{
				return this._lineID;
			}
			set
			{
				// Nullable comparison treats two nulls as equal and null versus a number as
				// different, so clearing a key that is already null does nothing.
				if ((this._lineID != value))
				{
					if (this._tbLines.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnlineIDChanging(value);
					this.SendPropertyChanging();
					this._lineID = value;
					this.SendPropertyChanged("lineID");
					this.OnlineIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folderID", DbType="Int")]
		public Nullable<int> folderID
		{
			get
			{
				return this._folderID;
			}
			set
			{
				if ((this._folderID != value))
				{
					if (this._tbFolders.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnfolderIDChanging(value);
					this.SendPropertyChanging();
					this._folderID = value;
					this.SendPropertyChanged("folderID");
					this.OnfolderIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_formatID", DbType="Int")]
		public Nullable<int> formatID
		{
			get
			{
				return this._formatID;
			}
			set
			{
				if ((this._formatID != value))
				{
					if (this._tbJobsFormat.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnformatIDChanging(value);
					this.SendPropertyChanging();
					this._formatID = value;
					this.SendPropertyChanged("formatID");
					this.OnformatIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageNum", DbType="Int")]
		public Nullable<int> pageNum
		{
			get
			{
				return this._pageNum;
			}
			set
			{
				// pageNum is part of no association, so it has no reference guard; date and
				// subproduct are likewise unguarded.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curveProfID", DbType="Int")]
		public Nullable<int> curveProfID
		{
			get
			{
				return this._curveProfID;
			}
			set
			{
				if ((this._curveProfID != value))
				{
					if (this._tbCurveProfile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncurveProfIDChanging(value);
					this.SendPropertyChanging();
					this._curveProfID = value;
					this.SendPropertyChanged("curveProfID");
					this.OncurveProfIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modeID", DbType="Int")]
		public Nullable<int> modeID
		{
			get
			{
				return this._modeID;
			}
			set
			{
				if ((this._modeID != value))
				{
					if (this._tbJobsPrintModes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnmodeIDChanging(value);
					this.SendPropertyChanging();
					this._modeID = value;
					this.SendPropertyChanged("modeID");
					this.OnmodeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// One-to-many link from this job's jobID to the jobID of tbJobInkZone rows; IsForeignKey
		/// is absent, marking this table as the parent side.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobInkZone", Storage="_tbJobInkZone", ThisKey="jobID", OtherKey="jobID")]
		public EntitySet<tbJobInkZone> tbJobInkZone
		{
			get
			{
				return this._tbJobInkZone;
			}
			set
			{
				// Assign replaces the contents of the existing set with the given items instead of
				// swapping the instance, so the attach and detach callbacks stay in effect.
				this._tbJobInkZone.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobPages", Storage="_tbJobPages", ThisKey="jobID", OtherKey="jobID")]
		public EntitySet<tbJobPages> tbJobPages
		{
			get
			{
				return this._tbJobPages;
			}
			set
			{
				this._tbJobPages.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowers", Storage="_tbJobsTowers", ThisKey="jobID", OtherKey="jobID")]
		public EntitySet<tbJobsTowers> tbJobsTowers
		{
			get
			{
				return this._tbJobsTowers;
			}
			set
			{
				this._tbJobsTowers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowSecs", Storage="_tbJobsTowSecs", ThisKey="jobID", OtherKey="jobID")]
		public EntitySet<tbJobsTowSecs> tbJobsTowSecs
		{
			get
			{
				return this._tbJobsTowSecs;
			}
			set
			{
				this._tbJobsTowSecs.Assign(value);
			}
		}
		
		/// <summary>
		/// Reference to the curve profile whose curveProfID equals this job's curveProfID. Setting
		/// it moves this job from the old profile's tbJobs set to the new one and copies the key;
		/// once the reference is loaded, this is the only way to change curveProfID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveProfile_tbJobs", Storage="_tbCurveProfile", ThisKey="curveProfID", OtherKey="curveProfID", IsForeignKey=true)]
		public tbCurveProfile tbCurveProfile
		{
			get
			{
				return this._tbCurveProfile.Entity;
			}
			set
			{
				tbCurveProfile previousValue = this._tbCurveProfile.Entity;
				// The second test lets the first assignment run even when it equals the current
				// value. Example: null on a fresh job still enters the branch and marks the
				// reference as assigned, which from then on locks curveProfID against direct
				// writes.
				if (((previousValue != value) 
							|| (this._tbCurveProfile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before Remove matters: Remove runs the parent's
						// detach callback, which sets this property to null again
						// (tbJobsFormat.detach_tbJobs does so). With the reference already null
						// and marked assigned, that nested call finds no change and returns
						// instead of recursing.
						this._tbCurveProfile.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					// Setting the reference before Add serves the same purpose: the parent's
					// attach callback assigns this property the same entity, and the nested call
					// sees no change.
					this._tbCurveProfile.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						// The key field is written directly because the curveProfID setter would
						// throw now that the reference holds a value; no key hook or key-named
						// event runs, only the tbCurveProfile event below.
						this._curveProfID = value.curveProfID;
					}
					else
					{
						// Removing the profile leaves the key null, so the job no longer points at
						// any profile row.
						this._curveProfID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbCurveProfile");
				}
			}
		}
		
		/// <summary>
		/// Edition rows are matched on editionCode and pubCode together, so this setter copies and
		/// clears both keys, and it also changes the pubCode that the tbPublications link uses.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbEdition_tbJobs", Storage="_tbEdition", ThisKey="editionCode,pubCode", OtherKey="editionCode,pubCode", IsForeignKey=true)]
		public tbEdition tbEdition
		{
			get
			{
				return this._tbEdition.Entity;
			}
			set
			{
				tbEdition previousValue = this._tbEdition.Entity;
				if (((previousValue != value) 
							|| (this._tbEdition.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbEdition.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbEdition.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						// Example: assigning an edition with editionCode E and pubCode P sets both
						// fields here; if tbPublications is assigned afterwards to a publication
						// with another pubCode, that later assignment overwrites pubCode, so the
						// last assignment wins.
						this._editionCode = value.editionCode;
						this._pubCode = value.pubCode;
					}
					else
					{
						this._editionCode = default(string);
						this._pubCode = default(string);
					}
					this.SendPropertyChanged("tbEdition");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbFolders_tbJobs", Storage="_tbFolders", ThisKey="folderID", OtherKey="folderID", IsForeignKey=true)]
		public tbFolders tbFolders
		{
			get
			{
				return this._tbFolders.Entity;
			}
			set
			{
				tbFolders previousValue = this._tbFolders.Entity;
				if (((previousValue != value) 
							|| (this._tbFolders.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbFolders.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbFolders.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._folderID = value.folderID;
					}
					else
					{
						this._folderID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbFolders");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsFormat_tbJobs", Storage="_tbJobsFormat", ThisKey="formatID", OtherKey="formatID", IsForeignKey=true)]
		public tbJobsFormat tbJobsFormat
		{
			get
			{
				return this._tbJobsFormat.Entity;
			}
			set
			{
				tbJobsFormat previousValue = this._tbJobsFormat.Entity;
				if (((previousValue != value) 
							|| (this._tbJobsFormat.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobsFormat.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbJobsFormat.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._formatID = value.formatID;
					}
					else
					{
						this._formatID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbJobsFormat");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsPrintModes_tbJobs", Storage="_tbJobsPrintModes", ThisKey="modeID", OtherKey="modeID", IsForeignKey=true)]
		public tbJobsPrintModes tbJobsPrintModes
		{
			get
			{
				return this._tbJobsPrintModes.Entity;
			}
			set
			{
				tbJobsPrintModes previousValue = this._tbJobsPrintModes.Entity;
				if (((previousValue != value) 
							|| (this._tbJobsPrintModes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobsPrintModes.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbJobsPrintModes.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._modeID = value.modeID;
					}
					else
					{
						this._modeID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbJobsPrintModes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsStatus_tbJobs", Storage="_tbJobsStatus", ThisKey="statusID", OtherKey="statusID", IsForeignKey=true)]
		public tbJobsStatus tbJobsStatus
		{
			get
			{
				return this._tbJobsStatus.Entity;
			}
			set
			{
				tbJobsStatus previousValue = this._tbJobsStatus.Entity;
				if (((previousValue != value) 
							|| (this._tbJobsStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobsStatus.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbJobsStatus.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._statusID = value.statusID;
					}
					else
					{
						// statusID is a non-nullable int, so clearing the status sets it to 0
						// rather than null.
						this._statusID = default(int);
					}
					this.SendPropertyChanged("tbJobsStatus");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbJobs", Storage="_tbLines", ThisKey="lineID", OtherKey="lineID", IsForeignKey=true)]
		public tbLines tbLines
		{
			get
			{
				return this._tbLines.Entity;
			}
			set
			{
				tbLines previousValue = this._tbLines.Entity;
				if (((previousValue != value) 
							|| (this._tbLines.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbLines.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbLines.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._lineID = value.lineID;
					}
					else
					{
						this._lineID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbLines");
				}
			}
		}
		
		/// <summary>
		/// Publication link over pubCode alone; it shares that key field with the tbEdition link.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPublications_tbJobs", Storage="_tbPublications", ThisKey="pubCode", OtherKey="pubCode", IsForeignKey=true)]
		public tbPublications tbPublications
		{
			get
			{
				return this._tbPublications.Entity;
			}
			set
			{
				tbPublications previousValue = this._tbPublications.Entity;
				if (((previousValue != value) 
							|| (this._tbPublications.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbPublications.Entity = null;
						previousValue.tbJobs.Remove(this);
					}
					this._tbPublications.Entity = value;
					if ((value != null))
					{
						value.tbJobs.Add(this);
						this._pubCode = value.pubCode;
					}
					else
					{
						// Clearing the publication also clears the pubCode half of the edition
						// key, even while tbEdition still holds an entity.
						this._pubCode = default(string);
					}
					this.SendPropertyChanged("tbPublications");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Virtual so a subclass can change how notice is given; with no subscribers the event
		/// field is null and the call does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Unlike the Changing event, each call allocates fresh args carrying the property
				// name, e.g. "jobID", or "tbEdition" for a reference.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		private void attach_tbJobInkZone(tbJobInkZone entity)
		{
			// Called by the tbJobInkZone set when an item is added: it raises PropertyChanging on
			// this job, then points the child's tbJobs reference at this job, so both ends of the
			// link agree.
			this.SendPropertyChanging();
			entity.tbJobs = this;
		}
		
		private void detach_tbJobInkZone(tbJobInkZone entity)
		{
			// Mirror of the attach callback for removal: it clears the child's tbJobs reference so
			// the removed item no longer names this job.
			this.SendPropertyChanging();
			entity.tbJobs = null;
		}
		
		/// <summary>
		/// The three pairs below follow the same pattern for their own child sets.
		/// </summary>
		private void attach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = this;
		}
		
		private void detach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = null;
		}
		
		private void attach_tbJobsTowers(tbJobsTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = this;
		}
		
		private void detach_tbJobsTowers(tbJobsTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = null;
		}
		
		private void attach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = this;
		}
		
		private void detach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobs = null;
		}
		
		/// <summary>
		/// Id of the tbJobsStatus row of a printing job, whose pages take scanned files. This is the
		/// id VcJobsModify and VcJobsList use for it; App.JobStatus names 3 Confirmed.
		/// </summary>
		public enum jobStatus
		{
			INSERTING = 3,
		}
	}
}
