/*
 * Maps dbo.tbJobsTowSecs, holding one row per job, tower and section number, which together form
 * the primary key, with sectModeID naming a section mode. Three foreign-key associations reach out
 * from it: tbJobs over jobID, tbJobsTowers over towerID and jobID, and tbSectionMode over
 * sectModeID, so jobID is shared by two of them. Assigning an association copies the parent's key
 * values into the fields and moves this row between the parents' tbJobsTowSecs collections. A key
 * column that belongs to a loaded or assigned association cannot be set directly.
 */
#pragma warning disable 1591

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsTowSecs")]
	public partial class tbJobsTowSecs : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _towerID;
		
		private int _jobID;
		
		private int _sectNum;
		
		private int _sectModeID;
		
		/// <summary>
		/// The three references start with HasLoadedOrAssignedValue false, which is what lets the
		/// key setters write directly until an association is loaded or set.
		/// </summary>
		private System.Data.Linq.EntityRef<tbJobs> _tbJobs;
		
		private System.Data.Linq.EntityRef<tbJobsTowers> _tbJobsTowers;
		
		private System.Data.Linq.EntityRef<tbSectionMode> _tbSectionMode;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnjobIDChanging(int value);
		partial void OnjobIDChanged();
		partial void OnsectNumChanging(int value);
		partial void OnsectNumChanged();
		partial void OnsectModeIDChanging(int value);
		partial void OnsectModeIDChanged();
		#endregion
		
		public tbJobsTowSecs()
		{
			this._tbJobs = default(System.Data.Linq.EntityRef<tbJobs>);
			this._tbJobsTowers = default(System.Data.Linq.EntityRef<tbJobsTowers>);
			this._tbSectionMode = default(System.Data.Linq.EntityRef<tbSectionMode>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_towerID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// towerID is part of the job-tower foreign key, so it is frozen once
					// tbJobsTowers is loaded or assigned; change it by assigning another job-tower
					// row.
					if (this._tbJobsTowers.HasLoadedOrAssignedValue)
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
					// jobID belongs to both the job and the job-tower foreign keys, so a direct
					// write throws if either reference is loaded or assigned.
					if (this._tbJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					if (this._tbJobsTowers.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectNum", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int sectNum
		{
			get
			{
				return this._sectNum;
			}
			set
			{
				if ((this._sectNum != value))
				{
					// sectNum is in the primary key but in no foreign key, so it has no reference
					// check and can always be set.
					this.OnsectNumChanging(value);
					this.SendPropertyChanging();
					this._sectNum = value;
					this.SendPropertyChanged("sectNum");
					this.OnsectNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectModeID", DbType="Int NOT NULL")]
		public int sectModeID
		{
			get
			{
				return this._sectModeID;
			}
			set
			{
				if ((this._sectModeID != value))
				{
					// sectModeID is outside the primary key but is the foreign key to
					// tbSectionMode, so the same lock applies once that reference is loaded or
					// assigned.
					if (this._tbSectionMode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnsectModeIDChanging(value);
					this.SendPropertyChanging();
					this._sectModeID = value;
					this.SendPropertyChanged("sectModeID");
					this.OnsectModeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowSecs", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
		public tbJobs tbJobs
		{
			get
			{
				return this._tbJobs.Entity;
			}
			set
			{
				tbJobs previousValue = this._tbJobs.Entity;
				// The setter runs when the entity differs or the reference has never been
				// assigned, so a first assignment of null still marks it assigned and locks jobID.
				if (((previousValue != value) 
							|| (this._tbJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before the removal means that a detach handler on
						// the old job that sets this property to null finds nothing to change and
						// returns.
						this._tbJobs.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						// Writes the field directly because the jobID setter would throw now. The
						// tbJobsTowers setter also writes _jobID, so the association assigned last
						// decides it: a job with jobID 10 followed by a tower row with jobID 12
						// leaves jobID at 12.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsTowers_tbJobsTowSecs", Storage="_tbJobsTowers", ThisKey="towerID,jobID", OtherKey="towerID,jobID", IsForeignKey=true)]
		public tbJobsTowers tbJobsTowers
		{
			get
			{
				return this._tbJobsTowers.Entity;
			}
			set
			{
				tbJobsTowers previousValue = this._tbJobsTowers.Entity;
				if (((previousValue != value) 
							|| (this._tbJobsTowers.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobsTowers.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbJobsTowers.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						// Copies both parts of the composite key. For example, a tower row with
						// towerID 3 and jobID 10 sets those two fields, and assigning null resets
						// both to 0.
						this._towerID = value.towerID;
						this._jobID = value.jobID;
					}
					else
					{
						this._towerID = default(int);
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobsTowers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbSectionMode_tbJobsTowSecs", Storage="_tbSectionMode", ThisKey="sectModeID", OtherKey="sectModeID", IsForeignKey=true)]
		public tbSectionMode tbSectionMode
		{
			get
			{
				return this._tbSectionMode.Entity;
			}
			set
			{
				tbSectionMode previousValue = this._tbSectionMode.Entity;
				if (((previousValue != value) 
							|| (this._tbSectionMode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbSectionMode.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbSectionMode.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						// Only sectModeID follows the section mode; the primary-key columns stay
						// untouched.
						this._sectModeID = value.sectModeID;
					}
					else
					{
						this._sectModeID = default(int);
					}
					this.SendPropertyChanged("tbSectionMode");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks the delegate for null before invoking, so raising the event with no subscribers
		/// does nothing.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
