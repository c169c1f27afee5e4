namespace PresetGUI {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// The class is not declared partial and has no extensibility hooks, so any change hook for
	/// this entity has to be written in this class.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbFolders")]
	public class tbFolders : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _folderID;
		
		private string _name;
		
		private byte _active;
		
		private System.Nullable<int> _lineID;

		private int _layout_order;
		
		private EntitySet<tbFoldersTowers> _tbFoldersTowers;
		
		private EntitySet<tbJobs> _tbJobs;
		
		private EntityRef<tbLines> _tbLines;
		
		public tbFolders()
		{
			this._tbFoldersTowers = new EntitySet<tbFoldersTowers>(new Action<tbFoldersTowers>(this.attach_tbFoldersTowers), new Action<tbFoldersTowers>(this.detach_tbFoldersTowers));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			// A default EntityRef holds no entity and reports HasLoadedOrAssignedValue as false
			// until the line is loaded or assigned.
			this._tbLines = default(EntityRef<tbLines>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folderID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int folderID
		{
			get
			{
				return this._folderID;
			}
			set
			{
				if ((this._folderID != value))
				{
					this.SendPropertyChanging();
					this._folderID = value;
					this.SendPropertyChanged("folderID");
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
					// Once tbLines has been loaded or assigned, the raw key is locked. To move the
					// folder to another line, set tbLines, which rewrites _lineID itself.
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
					this.SendPropertyChanging();
					this._layout_order = value;
					this.SendPropertyChanged("layout_order");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbFolders_tbFoldersTowers", Storage="_tbFoldersTowers", ThisKey="folderID", OtherKey="folderID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbFolders_tbJobs", Storage="_tbJobs", ThisKey="folderID", OtherKey="folderID")]
		public EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				this._tbJobs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbFolders", Storage="_tbLines", ThisKey="lineID", OtherKey="lineID", IsForeignKey=true)]
		public tbLines tbLines
		{
			get
			{
				return this._tbLines.Entity;
			}
			set
			{
				tbLines previousValue = this._tbLines.Entity;
				// The second test lets a first assignment through even when both the old and new
				// values are null, so the reference becomes marked as assigned.
				if (((previousValue != value) 
							|| (this._tbLines.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, so a nested set of this property during
						// Remove sees null equal to null and returns instead of recursing.
						this._tbLines.Entity = null;
						previousValue.tbFolders.Remove(this);
					}
					this._tbLines.Entity = value;
					if ((value != null))
					{
						// Entity already holds value, so a nested assignment back to this folder
						// during Add finds no change and stops.
						value.tbFolders.Add(this);
						this._lineID = value.lineID;
					}
					else
					{
						// The column is nullable, so clearing the line leaves lineID null rather
						// than 0.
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
		
		private void attach_tbFoldersTowers(tbFoldersTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbFolders = this;
		}
		
		private void detach_tbFoldersTowers(tbFoldersTowers entity)
		{
			this.SendPropertyChanging();
			entity.tbFolders = null;
		}
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbFolders = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbFolders = null;
		}
	}
}
