/*
 * Maps dbo.tbJobPageInkZone, holding one scanned value per job, page, tower, side, color and ink
 * zone; those six integer columns together form the primary key. Two composite foreign keys
 * overlap in it. tbInkZone ties towerID, sideID, inkZoneID and colorID to an ink zone, and
 * tbJobPages ties jobID, pageNum and colorID to a job page, so colorID belongs to both. Setting
 * either association copies that parent's key values into the fields and updates the parent's
 * tbJobPageInkZone collection.
 */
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobPageInkZone")]
	public partial class tbJobPageInkZone : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _jobID;
		
		private int _pageNum;
		
		private int _towerID;
		
		private int _sideID;
		
		private int _colorID;
		
		private int _inkZoneID;
		
		private decimal _valueScanned;
		
		private EntityRef<tbInkZone> _tbInkZone;
		
		private EntityRef<tbJobPages> _tbJobPages;
		
    #region Extensibility Method Definitions
    /// <summary>
    /// These partial hooks have no body unless another part of the class supplies one; calls to a
    /// partial method with no implementing part are dropped by the language, so they cost nothing.
    /// </summary>
    partial void OnCreated();
    partial void OnjobIDChanging(int value);
    partial void OnjobIDChanged();
    partial void OnpageNumChanging(int value);
    partial void OnpageNumChanged();
    partial void OntowerIDChanging(int value);
    partial void OntowerIDChanged();
    partial void OnsideIDChanging(int value);
    partial void OnsideIDChanged();
    partial void OncolorIDChanging(int value);
    partial void OncolorIDChanged();
    partial void OninkZoneIDChanging(int value);
    partial void OninkZoneIDChanged();
    partial void OnvalueScannedChanging(decimal value);
    partial void OnvalueScannedChanged();
    #endregion
		
		public tbJobPageInkZone()
		{
			this._tbInkZone = default(EntityRef<tbInkZone>);
			this._tbJobPages = default(EntityRef<tbJobPages>);
			// OnCreated runs last, after both references are reset, so an implementation sees them
			// unassigned.
			OnCreated();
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
					// jobID is part of the job-page foreign key, so it is frozen once tbJobPages
					// is loaded or assigned; change it by assigning another job page.
					if (this._tbJobPages.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The Changing hook receives the new value while the field still holds the old
					// one, and it runs before PropertyChanging is raised.
					this.OnjobIDChanging(value);
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
		}
		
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
					if (this._tbJobPages.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnpageNumChanging(value);
					this.SendPropertyChanging();
					this._pageNum = value;
					this.SendPropertyChanged("pageNum");
					this.OnpageNumChanged();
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
					// colorID is shared by both foreign keys, so a direct write throws if either
					// the ink zone or the job page reference is loaded or assigned.
					if (this._tbInkZone.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					if (this._tbJobPages.HasLoadedOrAssignedValue)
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
		
		/// <summary>
		/// This column is in no key, so it has no reference check; Decimal(5,2) holds values up to
		/// 999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valueScanned", DbType="Decimal(5,2) NOT NULL")]
		public decimal valueScanned
		{
			get
			{
				return this._valueScanned;
			}
			set
			{
				if ((this._valueScanned != value))
				{
					this.OnvalueScannedChanging(value);
					this.SendPropertyChanging();
					this._valueScanned = value;
					this.SendPropertyChanged("valueScanned");
					this.OnvalueScannedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbJobPageInkZone", Storage="_tbInkZone", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID", IsForeignKey=true)]
		public tbInkZone tbInkZone
		{
			get
			{
				return this._tbInkZone.Entity;
			}
			set
			{
				tbInkZone previousValue = this._tbInkZone.Entity;
				// The setter runs when the entity differs or the reference was never assigned, so
				// even a first assignment of null marks it assigned and locks the four key
				// columns.
				if (((previousValue != value) 
							|| (this._tbInkZone.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbInkZone.Entity = null;
						previousValue.tbJobPageInkZone.Remove(this);
					}
					this._tbInkZone.Entity = value;
					if ((value != null))
					{
						value.tbJobPageInkZone.Add(this);
						// All four key parts come from the ink zone and bypass the setters that
						// would now throw. For example, a zone with towerID 2, sideID 1, inkZoneID
						// 7 and colorID 3 sets those four fields, and assigning null resets them
						// all to 0.
						this._towerID = value.towerID;
						this._sideID = value.sideID;
						this._inkZoneID = value.inkZoneID;
						this._colorID = value.colorID;
					}
					else
					{
						this._towerID = default(int);
						this._sideID = default(int);
						this._inkZoneID = default(int);
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbInkZone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobPages_tbJobPageInkZone", Storage="_tbJobPages", ThisKey="jobID,pageNum,colorID", OtherKey="jobID,pageNum,colorID", IsForeignKey=true)]
		public tbJobPages tbJobPages
		{
			get
			{
				return this._tbJobPages.Entity;
			}
			set
			{
				tbJobPages previousValue = this._tbJobPages.Entity;
				if (((previousValue != value) 
							|| (this._tbJobPages.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobPages.Entity = null;
						previousValue.tbJobPageInkZone.Remove(this);
					}
					this._tbJobPages.Entity = value;
					if ((value != null))
					{
						value.tbJobPageInkZone.Add(this);
						this._jobID = value.jobID;
						this._pageNum = value.pageNum;
						// colorID is also written by the tbInkZone setter, so the association
						// assigned last decides it. For example, a page with colorID 3 followed by
						// a zone with colorID 4 leaves colorID at 4.
						this._colorID = value.colorID;
					}
					else
					{
						this._jobID = default(int);
						this._pageNum = default(int);
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbJobPages");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Passes the shared empty-name arguments, so listeners learn only that something on this
		/// row is about to change.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
