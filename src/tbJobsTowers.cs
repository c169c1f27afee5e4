/*
 * Maps rows of the dbo.tbJobsTowers table, keyed by the pair towerID and jobID, to objects that
 * LINQ to SQL can track. It keeps them in step with the tbJobs and tbTowers rows they point at and
 * with the tbJobsTowSecs rows that point at them. Each setter checks for a real change, then
 * raises PropertyChanging, writes the field and raises PropertyChanged, which is how a tracking
 * context learns the entity is dirty. Once a reference is loaded or assigned, the matching key
 * setter refuses changes, so from then on the key moves only through the reference setters.
 */
#pragma warning disable 1591

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsTowers")]
	public partial class tbJobsTowers : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance and carrying an empty property name, so PropertyChanging
		/// listeners learn that something will change but not which property.
		/// </summary>
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _towerID;
		
		private int _jobID;
		
		private int _former;
		
		private System.Data.Linq.EntitySet<tbJobsTowSecs> _tbJobsTowSecs;
		
		private System.Data.Linq.EntityRef<tbJobs> _tbJobs;
		
		private System.Data.Linq.EntityRef<tbTowers> _tbTowers;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnjobIDChanging(int value);
		partial void OnjobIDChanged();
		partial void OnformerChanging(int value);
		partial void OnformerChanged();
		#endregion
		
		public tbJobsTowers()
		{
			// The two callbacks run when an entity is added to or removed from the set, and they
			// point that entity's tbJobsTowers back at this row or clear it.
			this._tbJobsTowSecs = new System.Data.Linq.EntitySet<tbJobsTowSecs>(new System.Action<tbJobsTowSecs>(this.attach_tbJobsTowSecs), new System.Action<tbJobsTowSecs>(this.detach_tbJobsTowSecs));
			// A default EntityRef reports no loaded or assigned value, so towerID and jobID can be
			// set freely on a new object until a reference is assigned.
			this._tbJobs = default(System.Data.Linq.EntityRef<tbJobs>);
			this._tbTowers = default(System.Data.Linq.EntityRef<tbTowers>);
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
					// Once the tbTowers reference holds a value, the key must follow that entity,
					// so a direct change would let the two disagree and the setter throws instead.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_former", DbType="Int NOT NULL")]
		public int former
		{
			get
			{
				return this._former;
			}
			set
			{
				if ((this._former != value))
				{
					this.OnformerChanging(value);
					this.SendPropertyChanging();
					this._former = value;
					this.SendPropertyChanged("former");
					this.OnformerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsTowers_tbJobsTowSecs", Storage="_tbJobsTowSecs", ThisKey="towerID,jobID", OtherKey="towerID,jobID")]
		public System.Data.Linq.EntitySet<tbJobsTowSecs> tbJobsTowSecs
		{
			get
			{
				return this._tbJobsTowSecs;
			}
			set
			{
				// Assign replaces the contents of the existing set rather than the set itself, so
				// the attach and detach callbacks stay wired.
				this._tbJobsTowSecs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowers", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
		public tbJobs tbJobs
		{
			get
			{
				return this._tbJobs.Entity;
			}
			set
			{
				tbJobs previousValue = this._tbJobs.Entity;
				// The second test lets a first assignment through even when it repeats the current
				// Entity, for example null on a fresh object, so the reference gets marked as
				// assigned.
				if (((previousValue != value) 
							|| (this._tbJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before the old job's collection removes this
						// row, so if its remove callback sets tbJobs to null, the guard above sees
						// an assigned null and stops there.
						this._tbJobs.Entity = null;
						previousValue.tbJobsTowers.Remove(this);
					}
					// The new job is stored before Add, so a callback that sets tbJobs to the same
					// job returns at the guard instead of looping.
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowers.Add(this);
						// The key is written to the field rather than through jobID, whose setter
						// would throw now that the reference has a value, and only "tbJobs" is
						// reported. For a job with jobID 7, _jobID becomes 7.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbJobsTowers", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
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
						previousValue.tbJobsTowers.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowers.Add(this);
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
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsTowers = this;
		}
		
		private void detach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsTowers = null;
		}
	}
}
#pragma warning restore 1591
