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

	/// <summary>
	/// The zone is keyed by four columns: towerID, sideID, colorID and inkZoneID. The first three
	/// are also foreign keys to towers, sides and colors, while inkZoneID and section are plain
	/// values.
	/// </summary>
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

		/// <summary>
		/// One empty-named args instance serves every Changing event, so listeners cannot tell
		/// which key column is about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public tbInkZone()
		{
			// Each child set gets attach and detach callbacks that set or clear the child's
			// tbInkZone reference.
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
					// towerID is locked once tbTowers is loaded or assigned. Set tbTowers to move
					// the zone to another tower.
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
					// The same lock applies to sideID once tbTowerSide is loaded or assigned.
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
					// The same lock applies to colorID once tbColors is loaded or assigned.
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
				// inkZoneID has no reference behind it, so this setter has no lock and accepts any
				// value.
				if ((this._inkZoneID != value))
				{
					this.SendPropertyChanging();
					this._inkZoneID = value;
					this.SendPropertyChanged("inkZoneID");
				}
			}
		}

		/// <summary>
		/// section is not part of the key, so it can change without altering the zone's identity.
		/// </summary>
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
		
		/// <summary>
		/// Children join on all four key columns. ThisKey and OtherKey are paired by position, so
		/// both lists must keep the same order.
		/// </summary>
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
				// The second test lets the first assignment through even for null, marking the
				// reference as assigned.
				if (((previousValue != value) 
							|| (this._tbColors.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove, so a nested set of this property during
						// Remove sees null and returns instead of recursing.
						this._tbColors.Entity = null;
						previousValue.tbInkZone.Remove(this);
					}
					this._tbColors.Entity = value;
					if ((value != null))
					{
						// Entity already holds value, so a nested assignment back to this zone
						// during Add finds no change.
						value.tbInkZone.Add(this);
						this._colorID = value.colorID;
					}
					else
					{
						// colorID is a non-nullable int, so clearing the color stores 0.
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
			// Raising Changing first marks this zone as modified before the child's reference is
			// moved.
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
}

#pragma warning restore 1591
