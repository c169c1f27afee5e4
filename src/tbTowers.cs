/*
 * Maps the dbo.tbTowers table: one tower row with its numeric layout columns, five child
 * collections keyed on towerID, and an optional parent tbLines reached through the nullable
 * lineID. Column setters act only on a real change, running OnXChanging, PropertyChanging, the
 * store, PropertyChanged and OnXChanged in that order. The constructor wires the child sets to
 * callbacks that set or clear each child's tbTowers reference. Assigning tbLines moves this tower
 * between the old and new line's tbTowers sets and copies the line's key into _lineID. Because of
 * that, lineID cannot be set directly once the reference has a value.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbTowers")]
	public partial class tbTowers : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One PropertyChangingEventArgs with an empty name is shared by all instances, so change
		/// notifications allocate nothing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _towerID;
		
		private string _name;
		
		private int _formerNum;
		
		private int _sectionNum;
		
		private int _inkZoneNum;
		
		private decimal _inkZoneLenght;
		
		private byte _active;
		
		private int _layout_order;
		
		/// <summary>
		/// Nullable, matching the nullable Int column; it mirrors _tbLines and is rewritten
		/// whenever that reference is assigned.
		/// </summary>
		private System.Nullable<int> _lineID;
		
		private EntitySet<tbCurveCurrent> _tbCurveCurrent;
		
		private EntitySet<tbFoldersTowers> _tbFoldersTowers;
		
		private EntitySet<tbInkZone> _tbInkZone;
		
		private EntitySet<tbJobPages> _tbJobPages;
		
		private EntitySet<tbJobsTowers> _tbJobsTowers;
		
		/// <summary>
		/// Starts neither loaded nor assigned; until a load or an assignment to tbLines happens,
		/// lineID may be set directly.
		/// </summary>
		private EntityRef<tbLines> _tbLines;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnformerNumChanging(int value);
		partial void OnformerNumChanged();
		partial void OnsectionNumChanging(int value);
		partial void OnsectionNumChanged();
		partial void OninkZoneNumChanging(int value);
		partial void OninkZoneNumChanged();
		partial void OninkZoneLenghtChanging(decimal value);
		partial void OninkZoneLenghtChanged();
		partial void OnactiveChanging(byte value);
		partial void OnactiveChanged();
		partial void Onlayout_orderChanging(int value);
		partial void Onlayout_orderChanged();
		partial void OnlineIDChanging(System.Nullable<int> value);
		partial void OnlineIDChanged();
		#endregion

		
		public tbTowers()
		{
			this._tbCurveCurrent = new EntitySet<tbCurveCurrent>(new Action<tbCurveCurrent>(this.attach_tbCurveCurrent), new Action<tbCurveCurrent>(this.detach_tbCurveCurrent));
			this._tbFoldersTowers = new EntitySet<tbFoldersTowers>(new Action<tbFoldersTowers>(this.attach_tbFoldersTowers), new Action<tbFoldersTowers>(this.detach_tbFoldersTowers));
			this._tbInkZone = new EntitySet<tbInkZone>(new Action<tbInkZone>(this.attach_tbInkZone), new Action<tbInkZone>(this.detach_tbInkZone));
			this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
			this._tbJobsTowers = new EntitySet<tbJobsTowers>(new Action<tbJobsTowers>(this.attach_tbJobsTowers), new Action<tbJobsTowers>(this.detach_tbJobsTowers));
			this._tbLines = default(EntityRef<tbLines>);
			OnCreated();
		}
		
		/// <summary>
		/// With IsDbGenerated on an IDENTITY column, the database picks towerID on insert and
		/// AutoSync.OnInsert reads it back into _towerID afterwards. A value set before insert is
		/// not sent.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_towerID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.OntowerIDChanging(value);
					this.SendPropertyChanging();
					this._towerID = value;
					this.SendPropertyChanged("towerID");
					this.OntowerIDChanged();
				}
			}
		}
		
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		/// <summary>
		/// None of the count columns checks its range here; 0 or a negative number is stored and
		/// announced like any other value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_formerNum", DbType="Int NOT NULL")]
		public int formerNum
		{
			get
			{
				return this._formerNum;
			}
			set
			{
				if ((this._formerNum != value))
				{
					this.OnformerNumChanging(value);
					this.SendPropertyChanging();
					this._formerNum = value;
					this.SendPropertyChanged("formerNum");
					this.OnformerNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectionNum", DbType="Int NOT NULL")]
		public int sectionNum
		{
			get
			{
				return this._sectionNum;
			}
			set
			{
				if ((this._sectionNum != value))
				{
					this.OnsectionNumChanging(value);
					this.SendPropertyChanging();
					this._sectionNum = value;
					this.SendPropertyChanged("sectionNum");
					this.OnsectionNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inkZoneNum", DbType="Int NOT NULL")]
		public int inkZoneNum
		{
			get
			{
				return this._inkZoneNum;
			}
			set
			{
				if ((this._inkZoneNum != value))
				{
					this.OninkZoneNumChanging(value);
					this.SendPropertyChanging();
					this._inkZoneNum = value;
					this.SendPropertyChanged("inkZoneNum");
					this.OninkZoneNumChanged();
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,2) holds at most 6 digits before the point and 2 after, so 999999.99 is the
		/// largest value the column fits; the property itself accepts any decimal.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inkZoneLenght", DbType="Decimal(8,2) NOT NULL")]
		public decimal inkZoneLenght
		{
			get
			{
				return this._inkZoneLenght;
			}
			set
			{
				// Decimal equality ignores trailing zeros. With 12.5 stored, assigning 12.50
				// compares equal, so nothing fires and the stored value keeps its scale of one.
				if ((this._inkZoneLenght != value))
				{
					this.OninkZoneLenghtChanging(value);
					this.SendPropertyChanging();
					this._inkZoneLenght = value;
					this.SendPropertyChanged("inkZoneLenght");
					this.OninkZoneLenghtChanged();
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so only 0 to 255 fits; the code does not restrict it further.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="TinyInt NOT NULL")]
		public byte active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.OnactiveChanging(value);
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
					this.OnactiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_layout_order", DbType="Int NOT NULL")]
		public int layout_order
		{
			get
			{
				return this._layout_order;
			}
			set
			{
				if ((this._layout_order != value))
				{
					this.Onlayout_orderChanging(value);
					this.SendPropertyChanging();
					this._layout_order = value;
					this.SendPropertyChanged("layout_order");
					this.Onlayout_orderChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineID", DbType="Int")]
		public System.Nullable<int> lineID
		{
			get
			{
				return this._lineID;
			}
			set
			{
				// Nullable comparison is lifted: null to 3 counts as a change, while null to null
				// does not.
				if ((this._lineID != value))
				{
					// Once tbLines holds a loaded or assigned line, a direct key change would
					// disagree with it, so this throws; assign tbLines instead, or assign null to
					// clear both.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbCurveCurrent", Storage="_tbCurveCurrent", ThisKey="towerID", OtherKey="towerID")]
		public EntitySet<tbCurveCurrent> tbCurveCurrent
		{
			get
			{
				return this._tbCurveCurrent;
			}
			set
			{
				// Assign clears the set, detaching every current child, then adds each supplied
				// row through attach_tbCurveCurrent.
				this._tbCurveCurrent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbFoldersTowers", Storage="_tbFoldersTowers", ThisKey="towerID", OtherKey="towerID")]
		public EntitySet<tbFoldersTowers> tbFoldersTowers
		{
			get
			{
				return this._tbFoldersTowers;
			}
			set
			{
				this._tbFoldersTowers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbInkZone", Storage="_tbInkZone", ThisKey="towerID", OtherKey="towerID")]
		public EntitySet<tbInkZone> tbInkZone
		{
			get
			{
				return this._tbInkZone;
			}
			set
			{
				this._tbInkZone.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbJobPages", Storage="_tbJobPages", ThisKey="towerID", OtherKey="towerID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbJobsTowers", Storage="_tbJobsTowers", ThisKey="towerID", OtherKey="towerID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbTowers", Storage="_tbLines", ThisKey="lineID", OtherKey="lineID", IsForeignKey=true)]
		public tbLines tbLines
		{
			get
			{
				return this._tbLines.Entity;
			}
			set
			{
				// Reading Entity here may load the line if it was deferred and not yet fetched.
				tbLines previousValue = this._tbLines.Entity;
				// The second test lets assigning null to an unloaded reference still mark it
				// assigned and clear _lineID.
				if (((previousValue != value) 
							|| (this._tbLines.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that a callback from the old line's
						// set that sets this property to null finds null equal to null on an
						// assigned reference and returns without recursing.
						this._tbLines.Entity = null;
						previousValue.tbTowers.Remove(this);
					}
					this._tbLines.Entity = value;
					if ((value != null))
					{
						// Add runs after Entity is set, so a callback that sets this property to
						// the same line changes nothing. The key is then copied: a line with
						// lineID 7 leaves _lineID at 7.
						value.tbTowers.Add(this);
						this._lineID = value.lineID;
					}
					else
					{
						// With no line, the key becomes null rather than 0, because the column is
						// nullable.
						this._lineID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbLines");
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
		
		private void attach_tbCurveCurrent(tbCurveCurrent entity)
		{
			// Each attach raises PropertyChanging on the tower before pointing the child at it, so
			// a tracker on this row hears of the edit first.
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
		/// <summary>
		/// Detach sets only the child's tbTowers property; the same child type's tbTowerSide link
		/// is handled from tbTowerSide.
		/// </summary>
		private void detach_tbCurveCurrent(tbCurveCurrent entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = null;
		}
		
		private void attach_tbFoldersTowers(tbFoldersTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
		private void detach_tbFoldersTowers(tbFoldersTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = null;
		}
		
		private void attach_tbInkZone(tbInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
		private void detach_tbInkZone(tbInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = null;
		}
		
		private void attach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
		private void detach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = null;
		}
		
		/// <summary>
		/// The five attach and detach pairs differ only in child type, so a new child collection
		/// needs its own pair wired in the constructor.
		/// </summary>
		private void attach_tbJobsTowers(tbJobsTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
		private void detach_tbJobsTowers(tbJobsTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbTowers = null;
		}
	}
}
#pragma warning restore 1591
