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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbGroupsPermissions")]
	public class tbGroupsPermissions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _permissionID;
		
		private int _groupID;
		
		private EntityRef<tbGroups> _tbGroups;
		
		private EntityRef<tbPermissions> _tbPermissions;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		public tbGroupsPermissions()
		{
			this._tbGroups = default(EntityRef<tbGroups>);
			this._tbPermissions = default(EntityRef<tbPermissions>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_permissionID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int permissionID
		{
			get
			{
				return this._permissionID;
			}
			set
			{
				if ((this._permissionID != value))
				{
					if (this._tbPermissions.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._permissionID = value;
					this.SendPropertyChanged("permissionID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int groupID
		{
			get
			{
				return this._groupID;
			}
			set
			{
				if ((this._groupID != value))
				{
					if (this._tbGroups.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbGroups_tbGroupsPermissions", Storage="_tbGroups", ThisKey="groupID", OtherKey="groupID", IsForeignKey=true)]
		public tbGroups tbGroups
		{
			get
			{
				return this._tbGroups.Entity;
			}
			set
			{
				tbGroups previousValue = this._tbGroups.Entity;
				if (((previousValue != value) 
							|| (this._tbGroups.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbGroups.Entity = null;
						previousValue.tbGroupsPermissions.Remove(this);
					}
					this._tbGroups.Entity = value;
					if ((value != null))
					{
						value.tbGroupsPermissions.Add(this);
						this._groupID = value.groupID;
					}
					else
					{
						this._groupID = default(int);
					}
					this.SendPropertyChanged("tbGroups");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPermissions_tbGroupsPermissions", Storage="_tbPermissions", ThisKey="permissionID", OtherKey="permissionID", IsForeignKey=true)]
		public tbPermissions tbPermissions
		{
			get
			{
				return this._tbPermissions.Entity;
			}
			set
			{
				tbPermissions previousValue = this._tbPermissions.Entity;
				if (((previousValue != value) 
							|| (this._tbPermissions.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbPermissions.Entity = null;
						previousValue.tbGroupsPermissions.Remove(this);
					}
					this._tbPermissions.Entity = value;
					if ((value != null))
					{
						value.tbGroupsPermissions.Add(this);
						this._permissionID = value.permissionID;
					}
					else
					{
						this._permissionID = default(int);
					}
					this.SendPropertyChanged("tbPermissions");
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbInfoProduct")]
	public class tbInfoProduct
	{
		private System.Nullable<decimal> _version;
		
		private string _comments;
		
		private string _client;
		
		public tbInfoProduct()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="Decimal(4,2)")]
		public System.Nullable<decimal> version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this._version = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comments", DbType="VarChar(100)")]
		public string comments
		{
			get
			{
				return this._comments;
			}
			set
			{
				if ((this._comments != value))
				{
					this._comments = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_client", DbType="VarChar(100)")]
		public string client
		{
			get
			{
				return this._client;
			}
			set
			{
				if ((this._client != value))
				{
					this._client = value;
				}
			}
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbInkZone")]
	public class tbInkZone : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _towerID;
		
		private int _sideID;
		
		private int _colorID;
		
		private int _inkZoneID;

		private int _section;
		
		private EntitySet<tbCurveCurrent> _tbCurveCurrent;
		
		private EntitySet<tbJobInkZone> _tbJobInkZone;
		
		private EntitySet<tbJobPageInkZone> _tbJobPageInkZone;
		
		private EntityRef<tbColors> _tbColors;
		
		private EntityRef<tbTowers> _tbTowers;
		
		private EntityRef<tbTowerSide> _tbTowerSide;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public tbInkZone()
		{
			this._tbCurveCurrent = new EntitySet<tbCurveCurrent>(new Action<tbCurveCurrent>(this.attach_tbCurveCurrent), new Action<tbCurveCurrent>(this.detach_tbCurveCurrent));
			this._tbJobInkZone = new EntitySet<tbJobInkZone>(new Action<tbJobInkZone>(this.attach_tbJobInkZone), new Action<tbJobInkZone>(this.detach_tbJobInkZone));
			this._tbJobPageInkZone = new EntitySet<tbJobPageInkZone>(new Action<tbJobPageInkZone>(this.attach_tbJobPageInkZone), new Action<tbJobPageInkZone>(this.detach_tbJobPageInkZone));
			this._tbColors = default(EntityRef<tbColors>);
			this._tbTowers = default(EntityRef<tbTowers>);
			this._tbTowerSide = default(EntityRef<tbTowerSide>);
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
					if (this._tbTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._towerID = value;
					this.SendPropertyChanged("towerID");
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
					if (this._tbTowerSide.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._sideID = value;
					this.SendPropertyChanged("sideID");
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
					if (this._tbColors.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._colorID = value;
					this.SendPropertyChanged("colorID");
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
					this.SendPropertyChanging();
					this._inkZoneID = value;
					this.SendPropertyChanged("inkZoneID");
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
					this.SendPropertyChanging();
					this._section = value;
					this.SendPropertyChanged("section");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbCurveCurrent", Storage="_tbCurveCurrent", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbJobInkZone", Storage="_tbJobInkZone", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID")]
		public EntitySet<tbJobInkZone> tbJobInkZone
		{
			get
			{
				return this._tbJobInkZone;
			}
			set
			{
				this._tbJobInkZone.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbJobPageInkZone", Storage="_tbJobPageInkZone", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbColors_tbInkZone", Storage="_tbColors", ThisKey="colorID", OtherKey="colorID", IsForeignKey=true)]
		public tbColors tbColors
		{
			get
			{
				return this._tbColors.Entity;
			}
			set
			{
				tbColors previousValue = this._tbColors.Entity;
				if (((previousValue != value) 
							|| (this._tbColors.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbColors.Entity = null;
						previousValue.tbInkZone.Remove(this);
					}
					this._tbColors.Entity = value;
					if ((value != null))
					{
						value.tbInkZone.Add(this);
						this._colorID = value.colorID;
					}
					else
					{
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbColors");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbInkZone", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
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
						previousValue.tbInkZone.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbInkZone.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbInkZone", Storage="_tbTowerSide", ThisKey="sideID", OtherKey="sideID", IsForeignKey=true)]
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
						previousValue.tbInkZone.Remove(this);
					}
					this._tbTowerSide.Entity = value;
					if ((value != null))
					{
						value.tbInkZone.Add(this);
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
			entity.tbInkZone = this;
		}
		
		private void detach_tbCurveCurrent(tbCurveCurrent entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZone = null;
		}
		
		private void attach_tbJobInkZone(tbJobInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZone = this;
		}
		
		private void detach_tbJobInkZone(tbJobInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZone = null;
		}
		
		private void attach_tbJobPageInkZone(tbJobPageInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZone = this;
		}
		
		private void detach_tbJobPageInkZone(tbJobPageInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZone = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbInkZoneValueTypes")]
	public class tbInkZoneValueTypes : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _inkZoneValueTypeID;
		
		private string _name;
		
		private EntitySet<tbJobInkZone> _tbJobInkZone;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public tbInkZoneValueTypes()
		{
			this._tbJobInkZone = new EntitySet<tbJobInkZone>(new Action<tbJobInkZone>(this.attach_tbJobInkZone), new Action<tbJobInkZone>(this.detach_tbJobInkZone));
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
					this.SendPropertyChanging();
					this._inkZoneValueTypeID = value;
					this.SendPropertyChanged("inkZoneValueTypeID");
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}

		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZoneValueTypes_tbJobInkZone", Storage="_tbJobInkZone", ThisKey="inkZoneValueTypeID", OtherKey="inkZoneValueTypeID")]
		public EntitySet<tbJobInkZone> tbJobInkZone
		{
			get
			{
				return this._tbJobInkZone;
			}
			set
			{
				this._tbJobInkZone.Assign(value);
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
		
		private void attach_tbJobInkZone(tbJobInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZoneValueTypes = this;
		}
		
		private void detach_tbJobInkZone(tbJobInkZone entity)
		{
			this.SendPropertyChanging();
			entity.tbInkZoneValueTypes = null;
		}
	}
}

#pragma warning restore 1591
