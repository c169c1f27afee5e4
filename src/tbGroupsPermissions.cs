/*
 * Maps each row of dbo.tbGroupsPermissions, a pairing of a group key and a permission key that
 * together form the primary key, to an object LINQ to SQL can track. Both key columns are also
 * foreign keys. The tbGroups and tbPermissions properties hold the related entities. When set,
 * they copy those entities' keys into the key fields and keep the parents' tbGroupsPermissions
 * collections in step. Every change raises PropertyChanging before the write and PropertyChanged
 * after it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbGroupsPermissions")]
	public class tbGroupsPermissions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _permissionID;
		
		private int _groupID;
		
		private EntityRef<tbGroups> _tbGroups;
		
		private EntityRef<tbPermissions> _tbPermissions;

		/// <summary>
		/// One shared instance with an empty property name is reused for every PropertyChanging
		/// event, so raising it allocates nothing, and listeners cannot tell which property is
		/// about to change.
		/// </summary>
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
					// Once the related permission is loaded or assigned, the key must follow it,
					// so a direct change throws and the caller has to set tbPermissions instead.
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
				// The HasLoadedOrAssignedValue test lets the first assignment run even when the
				// value equals the current null entity, so setting null on a fresh object still
				// marks the reference as assigned.
				if (((previousValue != value) 
							|| (this._tbGroups.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this row from the old parent's
						// collection. If that collection's detach handler sets this property back
						// to null, the setter finds nothing to change and returns instead of
						// looping.
						this._tbGroups.Entity = null;
						previousValue.tbGroupsPermissions.Remove(this);
					}
					this._tbGroups.Entity = value;
					if ((value != null))
					{
						value.tbGroupsPermissions.Add(this);
						// The key is copied straight into the field because the groupID setter
						// would throw now that the reference is assigned; assigning null resets it
						// to 0.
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
}

#pragma warning restore 1591
