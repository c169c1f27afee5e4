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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanStatus")]
	public partial class tbScanStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _statusID;
		
		private string _name;
		
		private string _description;
		
		private string _langResName;
		
		private EntitySet<tbScanFiles> _tbScanFiles;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnstatusIDChanging(int value);
		partial void OnstatusIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		
		public tbScanStatus()
		{
			this._tbScanFiles = new EntitySet<tbScanFiles>(new Action<tbScanFiles>(this.attach_tbScanFiles), new Action<tbScanFiles>(this.detach_tbScanFiles));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnstatusIDChanging(value);
					this.SendPropertyChanging();
					this._statusID = value;
					this.SendPropertyChanged("statusID");
					this.OnstatusIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(300)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_langResName", DbType="VarChar(50)")]
		public string langResName
		{
			get
			{
				return this._langResName;
			}
			set
			{
				if ((this._langResName != value))
				{
					this.OnlangResNameChanging(value);
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
					this.OnlangResNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanStatus_tbScanFiles", Storage="_tbScanFiles", ThisKey="statusID", OtherKey="statusID")]
		public EntitySet<tbScanFiles> tbScanFiles
		{
			get
			{
				return this._tbScanFiles;
			}
			set
			{
				this._tbScanFiles.Assign(value);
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
		
		private void attach_tbScanFiles(tbScanFiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanStatus = this;
		}
		
		private void detach_tbScanFiles(tbScanFiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanStatus = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbSectionMode")]
	public partial class tbSectionMode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _sectModeID;
		
		private string _description;
		
		private string _langResName;
		
		private EntitySet<tbJobsTowSecs> _tbJobsTowSecs;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnsectModeIDChanging(int value);
		partial void OnsectModeIDChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		
		public tbSectionMode()
		{
			this._tbJobsTowSecs = new EntitySet<tbJobsTowSecs>(new Action<tbJobsTowSecs>(this.attach_tbJobsTowSecs), new Action<tbJobsTowSecs>(this.detach_tbJobsTowSecs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectModeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					this.OnsectModeIDChanging(value);
					this.SendPropertyChanging();
					this._sectModeID = value;
					this.SendPropertyChanged("sectModeID");
					this.OnsectModeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_langResName", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string langResName
		{
			get
			{
				return this._langResName;
			}
			set
			{
				if ((this._langResName != value))
				{
					this.OnlangResNameChanging(value);
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
					this.OnlangResNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbSectionMode_tbJobsTowSecs", Storage="_tbJobsTowSecs", ThisKey="sectModeID", OtherKey="sectModeID")]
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
		
		private void attach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbSectionMode = this;
		}
		
		private void detach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbSectionMode = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbTowers")]
	public partial class tbTowers : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _towerID;
		
		private string _name;
		
		private int _formerNum;
		
		private int _sectionNum;
		
		private int _inkZoneNum;
		
		private decimal _inkZoneLenght;
		
		private byte _active;
		
		private int _layout_order;
		
		private System.Nullable<int> _lineID;
		
		private EntitySet<tbCurveCurrent> _tbCurveCurrent;
		
		private EntitySet<tbFoldersTowers> _tbFoldersTowers;
		
		private EntitySet<tbInkZone> _tbInkZone;
		
		private EntitySet<tbJobPages> _tbJobPages;
		
		private EntitySet<tbJobsTowers> _tbJobsTowers;
		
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inkZoneLenght", DbType="Decimal(8,2) NOT NULL")]
		public decimal inkZoneLenght
		{
			get
			{
				return this._inkZoneLenght;
			}
			set
			{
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbCurveCurrent", Storage="_tbCurveCurrent", ThisKey="towerID", OtherKey="towerID")]
		public EntitySet<tbCurveCurrent> tbCurveCurrent
		{
			get
			{
				return this._tbCurveCurrent;
			}
			set
			{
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
				tbLines previousValue = this._tbLines.Entity;
				if (((previousValue != value) 
							|| (this._tbLines.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbLines.Entity = null;
						previousValue.tbTowers.Remove(this);
					}
					this._tbLines.Entity = value;
					if ((value != null))
					{
						value.tbTowers.Add(this);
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
			this.SendPropertyChanging();
			entity.tbTowers = this;
		}
		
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
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbTowerSide")]
	public partial class tbTowerSide : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _sideID;
		
		private string _name;
		
		private string _langResName;
		
		private EntitySet<tbCurveCurrent> _tbCurveCurrent;
		
		private EntitySet<tbInkZone> _tbInkZone;
		
		private EntitySet<tbJobPages> _tbJobPages;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnsideIDChanging(int value);
		partial void OnsideIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		
		public tbTowerSide()
		{
			this._tbCurveCurrent = new EntitySet<tbCurveCurrent>(new Action<tbCurveCurrent>(this.attach_tbCurveCurrent), new Action<tbCurveCurrent>(this.detach_tbCurveCurrent));
			this._tbInkZone = new EntitySet<tbInkZone>(new Action<tbInkZone>(this.attach_tbInkZone), new Action<tbInkZone>(this.detach_tbInkZone));
			this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
			OnCreated();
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
					this.OnsideIDChanging(value);
					this.SendPropertyChanging();
					this._sideID = value;
					this.SendPropertyChanged("sideID");
					this.OnsideIDChanged();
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_langResName", DbType="VarChar(50)")]
		public string langResName
		{
			get
			{
				return this._langResName;
			}
			set
			{
				if ((this._langResName != value))
				{
					this.OnlangResNameChanging(value);
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
					this.OnlangResNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbCurveCurrent", Storage="_tbCurveCurrent", ThisKey="sideID", OtherKey="sideID")]
		public EntitySet<tbCurveCurrent> tbCurveCurrent
		{
			get
			{
				return this._tbCurveCurrent;
			}
			set
			{
				this._tbCurveCurrent.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbInkZone", Storage="_tbInkZone", ThisKey="sideID", OtherKey="sideID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbJobPages", Storage="_tbJobPages", ThisKey="sideID", OtherKey="sideID")]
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
			this.SendPropertyChanging();
			entity.tbTowerSide = this;
		}
		
		private void detach_tbCurveCurrent(tbCurveCurrent entity)
		{
			this.SendPropertyChanging();
			entity.tbTowerSide = null;
		}
		
		private void attach_tbInkZone(tbInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbTowerSide = this;
		}
		
		private void detach_tbInkZone(tbInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbTowerSide = null;
		}
		
		private void attach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbTowerSide = this;
		}
		
		private void detach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbTowerSide = null;
		}
	}
}
#pragma warning restore 1591
