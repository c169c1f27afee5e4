/*
 * Maps dbo.tbFoldersTowers for LINQ to SQL: each row links one folder to one tower. The two
 * foreign keys together are the whole primary key, so a given pair can be stored only once.
 * Setting tbFolders or tbTowers moves the row between the parents' tbFoldersTowers sets and copies
 * the parent's ID into the key. Setting a key ID directly throws once its reference is loaded or
 * assigned. The class is not partial and has no change hooks.
 */
namespace PresetGUI {
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbFoldersTowers")]
	public class tbFoldersTowers : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _folderID;
		
		private int _towerID;
		
		private EntityRef<tbFolders> _tbFolders;
		
		private EntityRef<tbTowers> _tbTowers;
		
		public tbFoldersTowers()
		{
			// Both references start unloaded, which is what lets folderID and towerID be set
			// directly on a new link.
			this._tbFolders = default(EntityRef<tbFolders>);
			this._tbTowers = default(EntityRef<tbTowers>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folderID", DbType="Int NOT NULL", IsPrimaryKey=true)]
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
					// After a folder is attached, the ID may change only through tbFolders, which
					// keeps the ID and the object in agreement.
					if (this._tbFolders.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._folderID = value;
					this.SendPropertyChanged("folderID");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbFolders_tbFoldersTowers", Storage="_tbFolders", ThisKey="folderID", OtherKey="folderID", IsForeignKey=true)]
		public tbFolders tbFolders
		{
			get
			{
				return this._tbFolders.Entity;
			}
			set
			{
				tbFolders previousValue = this._tbFolders.Entity;
				// Passes on a real change, or on the first assignment even of null, so the
				// reference is marked assigned afterwards.
				if (((previousValue != value) 
							|| (this._tbFolders.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing the reference before removing the row from the old folder's set
						// means that a call back into this setter during Remove sees no change and
						// stops.
						this._tbFolders.Entity = null;
						previousValue.tbFoldersTowers.Remove(this);
					}
					this._tbFolders.Entity = value;
					if ((value != null))
					{
						value.tbFoldersTowers.Add(this);
						// Written to the field rather than the folderID property, whose guard
						// would throw now that the reference is assigned.
						this._folderID = value.folderID;
					}
					else
					{
						// Clearing the folder leaves folderID at 0.
						this._folderID = default(int);
					}
					this.SendPropertyChanged("tbFolders");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbFoldersTowers", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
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
						previousValue.tbFoldersTowers.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbFoldersTowers.Add(this);
						// The tower side works the same way: towerID is taken from the new tower,
						// or becomes 0 when the tower is cleared.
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
