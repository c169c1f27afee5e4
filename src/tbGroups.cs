namespace PresetGUI {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbGroups")]
	public class tbGroups : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _groupID;
		
		private string _name;
		
		private byte _active;
		
		private byte _locked;
		
		private EntitySet<tbUsers> _tbUsers;
		
		private EntitySet<tbGroupsPermissions> _tbGroupsPermissions;
		
		public tbGroups()
		{
			this._tbUsers = new EntitySet<tbUsers>(new Action<tbUsers>(this.attach_tbUsers), new Action<tbUsers>(this.detach_tbUsers));
			this._tbGroupsPermissions = new EntitySet<tbGroupsPermissions>(new Action<tbGroupsPermissions>(this.attach_tbGroupsPermissions), new Action<tbGroupsPermissions>(this.detach_tbGroupsPermissions));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_groupID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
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
					this.SendPropertyChanging();
					this._groupID = value;
					this.SendPropertyChanged("groupID");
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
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
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_locked", DbType="TinyInt NOT NULL")]
		public byte locked
		{
			get
			{
				return this._locked;
			}
			set
			{
				if ((this._locked != value))
				{
					this.SendPropertyChanging();
					this._locked = value;
					this.SendPropertyChanged("locked");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbGroups_tbUsers", Storage="_tbUsers", ThisKey="groupID", OtherKey="groupID")]
		public EntitySet<tbUsers> tbUsers
		{
			get
			{
				return this._tbUsers;
			}
			set
			{
				this._tbUsers.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbGroups_tbGroupsPermissions", Storage="_tbGroupsPermissions", ThisKey="groupID", OtherKey="groupID")]
		public EntitySet<tbGroupsPermissions> tbGroupsPermissions
		{
			get
			{
				return this._tbGroupsPermissions;
			}
			set
			{
				this._tbGroupsPermissions.Assign(value);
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
		
		private void attach_tbUsers(tbUsers entity)
		{
			this.SendPropertyChanging();
			entity.tbGroups = this;
		}
		
		private void detach_tbUsers(tbUsers entity)
		{
			this.SendPropertyChanging();
			entity.tbGroups = null;
		}
		
		private void attach_tbGroupsPermissions(tbGroupsPermissions entity)
		{
			this.SendPropertyChanging();
			entity.tbGroups = this;
		}
		
		private void detach_tbGroupsPermissions(tbGroupsPermissions entity)
		{
			this.SendPropertyChanging();
			entity.tbGroups = null;
		}
	}
}
