#pragma warning disable 1591

namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobInkZone")]
	public partial class tbJobInkZone : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared PropertyChangingEventArgs with an empty name serves every property, so
		/// PropertyChanging never says which member changes.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _jobID;
		
		private int _towerID;
		
		private int _sideID;
		
		private int _colorID;
		
		private int _inkZoneID;
		
		private int _inkZoneValueTypeID;
		
		private decimal _value;
		
		private EntityRef<tbInkZone> _tbInkZone;
		
		private EntityRef<tbInkZoneValueTypes> _tbInkZoneValueTypes;
		
		private EntityRef<tbJobs> _tbJobs;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks are compiled out unless another part of this partial class implements
    /// them.
    /// </summary>
    partial void OnCreated();
    partial void OnjobIDChanging(int value);
    partial void OnjobIDChanged();
    partial void OntowerIDChanging(int value);
    partial void OntowerIDChanged();
    partial void OnsideIDChanging(int value);
    partial void OnsideIDChanged();
    partial void OncolorIDChanging(int value);
    partial void OncolorIDChanged();
    partial void OninkZoneIDChanging(int value);
    partial void OninkZoneIDChanged();
    partial void OninkZoneValueTypeIDChanging(int value);
    partial void OninkZoneValueTypeIDChanged();
    partial void OnvalueChanging(decimal value);
    partial void OnvalueChanged();
    #endregion
		
		public tbJobInkZone()
		{
			// A default EntityRef is neither loaded nor assigned. Key columns can be set directly
			// only while it stays that way.
			this._tbInkZone = default(EntityRef<tbInkZone>);
			this._tbInkZoneValueTypes = default(EntityRef<tbInkZoneValueTypes>);
			this._tbJobs = default(EntityRef<tbJobs>);
			OnCreated();
		}
		
		/// <summary>
		/// The primary key spans jobID, towerID, sideID, colorID, inkZoneID and inkZoneValueTypeID.
		/// That gives one value per job, ink zone and value type.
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
					// Once the tbJobs reference is loaded or assigned, jobID may change only
					// through that reference. Otherwise key and object could disagree, so this
					// throws.
					if (this._tbJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The Changing hook and PropertyChanging run before the write, so listeners
					// still see the old value. PropertyChanged and the Changed hook run after it.
					this.OnjobIDChanging(value);
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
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
					// towerID, sideID, colorID and inkZoneID together form the foreign key to
					// tbInkZone, so a loaded tbInkZone locks each of them.
					if (this._tbInkZone.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sideID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					if (this._tbInkZone.HasLoadedOrAssignedValue)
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
					if (this._tbInkZone.HasLoadedOrAssignedValue)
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inkZoneID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int inkZoneID
		{
			get
			{
				return this._inkZoneID;
			}
			set
			{
				if ((this._inkZoneID != value))
				{
					if (this._tbInkZone.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OninkZoneIDChanging(value);
					this.SendPropertyChanging();
					this._inkZoneID = value;
					this.SendPropertyChanged("inkZoneID");
					this.OninkZoneIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inkZoneValueTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int inkZoneValueTypeID
		{
			get
			{
				return this._inkZoneValueTypeID;
			}
			set
			{
				if ((this._inkZoneValueTypeID != value))
				{
					if (this._tbInkZoneValueTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OninkZoneValueTypeIDChanging(value);
					this.SendPropertyChanging();
					this._inkZoneValueTypeID = value;
					this.SendPropertyChanged("inkZoneValueTypeID");
					this.OninkZoneValueTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(5,2) holds two decimals, so the range is -999.99 to 999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_value", DbType="Decimal(5,2) NOT NULL")]
		public decimal value
		{
			get
			{
				return this._value;
			}
			set
			{
				if ((this._value != value))
				{
					this.OnvalueChanging(value);
					this.SendPropertyChanging();
					this._value = value;
					this.SendPropertyChanged("value");
					this.OnvalueChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbJobInkZone", Storage="_tbInkZone", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID", IsForeignKey=true)]
		public tbInkZone tbInkZone
		{
			get
			{
				return this._tbInkZone.Entity;
			}
			set
			{
				tbInkZone previousValue = this._tbInkZone.Entity;
				// This also runs on a reference never loaded or assigned. Assigning null then
				// still marks it assigned and resets the keys.
				if (((previousValue != value) 
							|| (this._tbInkZone.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove. If the old parent's detach callback
						// sets this reference to null, the nested call finds nothing to change.
						this._tbInkZone.Entity = null;
						previousValue.tbJobInkZone.Remove(this);
					}
					this._tbInkZone.Entity = value;
					if ((value != null))
					{
						// Entity is set before Add. A reentrant assignment from the parent's
						// attach callback then sees the same value, already assigned, and does
						// nothing.
						value.tbJobInkZone.Add(this);
						// The key is written to the fields, not the properties, because those
						// setters throw once the reference is assigned. Example: a zone with tower
						// 2, side 1, zone 14 and colour 3 gives this row those four values.
						this._towerID = value.towerID;
						this._sideID = value.sideID;
						this._inkZoneID = value.inkZoneID;
						this._colorID = value.colorID;
					}
					else
					{
						// With no zone assigned, all four key columns fall back to 0.
						this._towerID = default(int);
						this._sideID = default(int);
						this._inkZoneID = default(int);
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbInkZone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZoneValueTypes_tbJobInkZone", Storage="_tbInkZoneValueTypes", ThisKey="inkZoneValueTypeID", OtherKey="inkZoneValueTypeID", IsForeignKey=true)]
		public tbInkZoneValueTypes tbInkZoneValueTypes
		{
			get
			{
				return this._tbInkZoneValueTypes.Entity;
			}
			set
			{
				tbInkZoneValueTypes previousValue = this._tbInkZoneValueTypes.Entity;
				if (((previousValue != value) 
							|| (this._tbInkZoneValueTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// tbInkZoneValueTypes.detach_tbJobInkZone sets this reference back to
						// null. With Entity already null, that nested call changes nothing.
						this._tbInkZoneValueTypes.Entity = null;
						previousValue.tbJobInkZone.Remove(this);
					}
					this._tbInkZoneValueTypes.Entity = value;
					if ((value != null))
					{
						// attach_tbJobInkZone assigns this same parent again. Because Entity
						// already holds it, the nested call is a no-op.
						value.tbJobInkZone.Add(this);
						this._inkZoneValueTypeID = value.inkZoneValueTypeID;
					}
					else
					{
						this._inkZoneValueTypeID = default(int);
					}
					this.SendPropertyChanged("tbInkZoneValueTypes");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobInkZone", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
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
						previousValue.tbJobInkZone.Remove(this);
					}
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobInkZone.Add(this);
						this._jobID = value.jobID;
					}
					else
					{
						// jobID returns to 0 when the job is cleared.
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobs");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
