/*
 * Maps one row of the dbo.tbScanProfiles table to an object that LINQ to SQL can track, with each
 * column kept in a private field behind a property. Every column setter does nothing when the
 * value is unchanged; otherwise it raises PropertyChanging, stores the value, then raises
 * PropertyChanged, so the change tracker sees the object before and after the edit. The three
 * foreign-key references (tbLines, tbScanPolarity, tbScanRotation) and the child set tbScanResumes
 * keep both ends of each relation in step with the matching ID field. Once a reference has been
 * loaded or assigned, its ID can only change through the reference property.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanProfiles")]
	public class tbScanProfiles : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance serves every PropertyChanging event, so handlers are never told
		/// which property is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _profileID;
		
		private string _name;
		
		private int _lineID;
		
		private int _tiff_width_px;
		
		private int _tiff_height_px;
		
		private decimal _scan_ini_x_mm;
		
		private decimal _scan_ini_y_mm;
		
		private decimal _scan_width_mm;
		
		private decimal _scan_height_mm;
		
		private int _scan_number_strips;
		
		private int _polarityID;
		
		private short _mirror;
		
		private int _rotationID;
		
		private short _active;
		
		/// <summary>
		/// Child rows whose profileID equals this profile's profileID; the attach and detach
		/// callbacks passed in the constructor run as rows enter or leave the set.
		/// </summary>
		private EntitySet<tbScanResumes> _tbScanResumes;
		
		/// <summary>
		/// Holds the related parent row, kept in step with _lineID by the tbLines setter.
		/// </summary>
		private EntityRef<tbLines> _tbLines;
		
		private EntityRef<tbScanPolarity> _tbScanPolarity;
		
		private EntityRef<tbScanRotation> _tbScanRotation;

        /// <summary>
        /// The set gets its callbacks here, so every add or remove points the child's
        /// back-reference at this profile or clears it. The references start empty, which leaves
        /// HasLoadedOrAssignedValue false until one is loaded or assigned.
        /// </summary>
        public tbScanProfiles()
		{
			this._tbScanResumes = new EntitySet<tbScanResumes>(new Action<tbScanResumes>(this.attach_tbScanResumes), new Action<tbScanResumes>(this.detach_tbScanResumes));
			this._tbLines = default(EntityRef<tbLines>);
			this._tbScanPolarity = default(EntityRef<tbScanPolarity>);
			this._tbScanRotation = default(EntityRef<tbScanRotation>);
		}
		
		/// <summary>
		/// The database assigns this key on insert, and AutoSync.OnInsert copies the new value back
		/// into the object after the insert.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int profileID
		{
			get
			{
				return this._profileID;
			}
			set
			{
				if ((this._profileID != value))
				{
					this.SendPropertyChanging();
					this._profileID = value;
					this.SendPropertyChanged("profileID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column, which holds at most 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string name
		{
			get
			{
				return this._name;
			}
			set
			{
				if ((this._name != value))
				{
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineID", DbType="Int NOT NULL")]
		public int lineID
		{
			get
			{
				return this._lineID;
			}
			set
			{
				if ((this._lineID != value))
				{
					// While tbLines is loaded or assigned, the ID can only be changed through that
					// reference; setting the ID directly would leave the two out of step, so the
					// setter throws instead.
					if (this._tbLines.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._lineID = value;
					this.SendPropertyChanged("lineID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiff_width_px", DbType="Int NOT NULL")]
		public int tiff_width_px
		{
			get
			{
				return this._tiff_width_px;
			}
			set
			{
				if ((this._tiff_width_px != value))
				{
					this.SendPropertyChanging();
					this._tiff_width_px = value;
					this.SendPropertyChanged("tiff_width_px");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_tiff_height_px", DbType="Int NOT NULL")]
		public int tiff_height_px
		{
			get
			{
				return this._tiff_height_px;
			}
			set
			{
				if ((this._tiff_height_px != value))
				{
					this.SendPropertyChanging();
					this._tiff_height_px = value;
					this.SendPropertyChanged("tiff_height_px");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,2) keeps two places after the point, so a value such as 12.345 is stored with
		/// only two decimals.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scan_ini_x_mm", DbType="Decimal(8,2) NOT NULL")]
		public decimal scan_ini_x_mm
		{
			get
			{
				return this._scan_ini_x_mm;
			}
			set
			{
				if ((this._scan_ini_x_mm != value))
				{
					this.SendPropertyChanging();
					this._scan_ini_x_mm = value;
					this.SendPropertyChanged("scan_ini_x_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scan_ini_y_mm", DbType="Decimal(8,2) NOT NULL")]
		public decimal scan_ini_y_mm
		{
			get
			{
				return this._scan_ini_y_mm;
			}
			set
			{
				if ((this._scan_ini_y_mm != value))
				{
					this.SendPropertyChanging();
					this._scan_ini_y_mm = value;
					this.SendPropertyChanged("scan_ini_y_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scan_width_mm", DbType="Decimal(8,2) NOT NULL")]
		public decimal scan_width_mm
		{
			get
			{
				return this._scan_width_mm;
			}
			set
			{
				if ((this._scan_width_mm != value))
				{
					this.SendPropertyChanging();
					this._scan_width_mm = value;
					this.SendPropertyChanged("scan_width_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scan_height_mm", DbType="Decimal(8,2) NOT NULL")]
		public decimal scan_height_mm
		{
			get
			{
				return this._scan_height_mm;
			}
			set
			{
				if ((this._scan_height_mm != value))
				{
					this.SendPropertyChanging();
					this._scan_height_mm = value;
					this.SendPropertyChanged("scan_height_mm");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_scan_number_strips", DbType="Int NOT NULL")]
		public int scan_number_strips
		{
			get
			{
				return this._scan_number_strips;
			}
			set
			{
				if ((this._scan_number_strips != value))
				{
					this.SendPropertyChanging();
					this._scan_number_strips = value;
					this.SendPropertyChanged("scan_number_strips");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_polarityID", DbType="Int NOT NULL")]
		public int polarityID
		{
			get
			{
				return this._polarityID;
			}
			set
			{
				if ((this._polarityID != value))
				{
					// Same rule as lineID: change the polarity through tbScanPolarity once that
					// reference holds a value.
					if (this._tbScanPolarity.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._polarityID = value;
					this.SendPropertyChanged("polarityID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_mirror", DbType="SmallInt NOT NULL")]
		public short mirror
		{
			get
			{
				return this._mirror;
			}
			set
			{
				if ((this._mirror != value))
				{
					this.SendPropertyChanging();
					this._mirror = value;
					this.SendPropertyChanged("mirror");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rotationID", DbType="Int NOT NULL")]
		public int rotationID
		{
			get
			{
				return this._rotationID;
			}
			set
			{
				if ((this._rotationID != value))
				{
					// Same rule as lineID: change the rotation through tbScanRotation once that
					// reference holds a value.
					if (this._tbScanRotation.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._rotationID = value;
					this.SendPropertyChanged("rotationID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="SmallInt NOT NULL")]
		public short active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}
		
		/// <summary>
		/// Joins this profile's profileID to tbScanResumes.profileID, giving the resume rows that
		/// belong to this profile.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanProfiles_tbScanResumes", Storage="_tbScanResumes", ThisKey="profileID", OtherKey="profileID")]
		public EntitySet<tbScanResumes> tbScanResumes
		{
			get
			{
				return this._tbScanResumes;
			}
			set
			{
				// Assign replaces the set's contents, and the attach and detach callbacks run for
				// the rows that go in and come out.
				this._tbScanResumes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbScanProfiles", Storage="_tbLines", ThisKey="lineID", OtherKey="lineID", IsForeignKey=true)]
		public tbLines tbLines
		{
			get
			{
				return this._tbLines.Entity;
			}
			set
			{
				tbLines previousValue = this._tbLines.Entity;
				// The second test lets the first assignment go through even when it is null. It
				// also stops the setter from running again when the parent set's callback assigns
				// the same value back.
				if (((previousValue != value) 
							|| (this._tbLines.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					// Entity is cleared before Remove, so any callback that sets this reference to
					// null during the removal finds nothing changed and returns.
					if ((previousValue != null))
					{
						this._tbLines.Entity = null;
						previousValue.tbScanProfiles.Remove(this);
					}
					this._tbLines.Entity = value;
					if ((value != null))
					{
						value.tbScanProfiles.Add(this);
						// Copies the parent's key into _lineID so the foreign-key column matches
						// the new reference.
						this._lineID = value.lineID;
					}
					else
					{
						// With no parent, the key falls back to 0.
						this._lineID = default(int);
					}
					this.SendPropertyChanged("tbLines");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanPolarity_tbScanProfiles", Storage="_tbScanPolarity", ThisKey="polarityID", OtherKey="polarityID", IsForeignKey=true)]
		public tbScanPolarity tbScanPolarity
		{
			get
			{
				return this._tbScanPolarity.Entity;
			}
			set
			{
				tbScanPolarity previousValue = this._tbScanPolarity.Entity;
				if (((previousValue != value) 
							|| (this._tbScanPolarity.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbScanPolarity.Entity = null;
						previousValue.tbScanProfiles.Remove(this);
					}
					this._tbScanPolarity.Entity = value;
					if ((value != null))
					{
						value.tbScanProfiles.Add(this);
						this._polarityID = value.polarityID;
					}
					else
					{
						this._polarityID = default(int);
					}
					this.SendPropertyChanged("tbScanPolarity");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanRotation_tbScanProfiles", Storage="_tbScanRotation", ThisKey="rotationID", OtherKey="rotationID", IsForeignKey=true)]
		public tbScanRotation tbScanRotation
		{
			get
			{
				return this._tbScanRotation.Entity;
			}
			set
			{
				tbScanRotation previousValue = this._tbScanRotation.Entity;
				if (((previousValue != value) 
							|| (this._tbScanRotation.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbScanRotation.Entity = null;
						previousValue.tbScanProfiles.Remove(this);
					}
					this._tbScanRotation.Entity = value;
					if ((value != null))
					{
						value.tbScanProfiles.Add(this);
						this._rotationID = value.rotationID;
					}
					else
					{
						this._rotationID = default(int);
					}
					this.SendPropertyChanged("tbScanRotation");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every change so that a tracking context can note the old state.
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
		
		/// <summary>
		/// Runs when a resume is added to tbScanResumes. Setting its reference here calls
		/// tbScanResumes.tbScanProfiles, which adds the row to this set again; that second call
		/// stops at the setter's guard because the value is already assigned.
		/// </summary>
		private void attach_tbScanResumes(tbScanResumes entity)
		{
			this.SendPropertyChanging();
			entity.tbScanProfiles = this;
		}
		
		/// <summary>
		/// Runs when a resume leaves the set. That setter has already cleared its Entity, so
		/// assigning null here changes nothing further.
		/// </summary>
		private void detach_tbScanResumes(tbScanResumes entity)
		{
			this.SendPropertyChanging();
			entity.tbScanProfiles = null;
		}
	}
}
