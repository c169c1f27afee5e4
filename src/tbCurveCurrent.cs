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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbCurveCurrent")]
	public partial class tbCurveCurrent : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every Changing event of this type; it carries no property name.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		/// <summary>
		/// Six columns form the primary key: towerID, sideID, colorID, inkZoneID, curveProfID and
		/// valueReaded. Four of them are also the key of tbInkZone.
		/// </summary>
		private int _towerID;

		private int _sideID;

		private int _colorID;

		private int _inkZoneID;

		private int _curveProfID;

		private decimal _valueReaded;

		private System.Nullable<decimal> _valueCurrent;

		private System.Nullable<System.DateTime> _modifyDate;

		private EntityRef<tbColors> _tbColors;

		private EntityRef<tbCurveProfile> _tbCurveProfile;

		private EntityRef<tbInkZone> _tbInkZone;

		private EntityRef<tbTowers> _tbTowers;

		private EntityRef<tbTowerSide> _tbTowerSide;

		#region Extensibility Method Declarations
		/// <summary>
		/// These hooks have no body here. A partial method left unimplemented is removed together
		/// with its calls, so they cost nothing until another part of the class defines them.
		/// </summary>
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnsideIDChanging(int value);
		partial void OnsideIDChanged();
		partial void OncolorIDChanging(int value);
		partial void OncolorIDChanged();
		partial void OninkZoneIDChanging(int value);
		partial void OninkZoneIDChanged();
		partial void OncurveProfIDChanging(int value);
		partial void OncurveProfIDChanged();
		partial void OnvalueReadedChanging(decimal value);
		partial void OnvalueReadedChanged();
		partial void OnvalueCurrentChanging(System.Nullable<decimal> value);
		partial void OnvalueCurrentChanged();
		partial void OnmodifyDateChanging(System.Nullable<System.DateTime> value);
		partial void OnmodifyDateChanged();
		#endregion
	
		public tbCurveCurrent()
		{
			this._tbColors = default(EntityRef<tbColors>);
			this._tbCurveProfile = default(EntityRef<tbCurveProfile>);
			this._tbInkZone = default(EntityRef<tbInkZone>);
			this._tbTowers = default(EntityRef<tbTowers>);
			this._tbTowerSide = default(EntityRef<tbTowerSide>);
			// OnCreated runs last, after every reference holds its default empty state.
			OnCreated();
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
					// towerID is shared by two references, tbInkZone and tbTowers; once either
					// holds a value the ID must change through it.
					if (this._tbInkZone.HasLoadedOrAssignedValue || this._tbTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					// The order is hook, Changing event, write, Changed event, hook; the Changing
					// hook gets the new value while the field still holds the old one.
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
					// sideID belongs to both tbInkZone and tbTowerSide, so either one being set
					// blocks a direct change.
					if (this._tbInkZone.HasLoadedOrAssignedValue || this._tbTowerSide.HasLoadedOrAssignedValue)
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
					// colorID is covered by tbColors and by tbInkZone.
					if (this._tbColors.HasLoadedOrAssignedValue || this._tbInkZone.HasLoadedOrAssignedValue)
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
					// Only tbInkZone covers inkZoneID.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curveProfID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int curveProfID
		{
			get
			{
				return this._curveProfID;
			}
			set
			{
				if ((this._curveProfID != value))
				{
					if (this._tbCurveProfile.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OncurveProfIDChanging(value);
					this.SendPropertyChanging();
					this._curveProfID = value;
					this.SendPropertyChanged("curveProfID");
					this.OncurveProfIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valueReaded", DbType="Decimal(5,2) NOT NULL", IsPrimaryKey=true)]
		public decimal valueReaded
		{
			get
			{
				return this._valueReaded;
			}
			set
			{
				// valueReaded is in no association, so nothing blocks changing it, yet it still
				// changes the row's key. Equal decimals such as 2.5 and 2.50 count as no change.
				if ((this._valueReaded != value))
				{
					this.OnvalueReadedChanging(value);
					this.SendPropertyChanging();
					this._valueReaded = value;
					this.SendPropertyChanged("valueReaded");
					this.OnvalueReadedChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_valueCurrent", DbType="Decimal(5,2)")]
		public System.Nullable<decimal> valueCurrent
		{
			get
			{
				return this._valueCurrent;
			}
			set
			{
				if ((this._valueCurrent != value))
				{
					this.OnvalueCurrentChanging(value);
					this.SendPropertyChanging();
					this._valueCurrent = value;
					this.SendPropertyChanged("valueCurrent");
					this.OnvalueCurrentChanged();
				}
			}
		}
		
		/// <summary>
		/// No setter here fills modifyDate; it stays null unless a caller sets it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modifyDate", DbType="DateTime")]
		public System.Nullable<System.DateTime> modifyDate
		{
			get
			{
				return this._modifyDate;
			}
			set
			{
				if ((this._modifyDate != value))
				{
					this.OnmodifyDateChanging(value);
					this.SendPropertyChanging();
					this._modifyDate = value;
					this.SendPropertyChanged("modifyDate");
					this.OnmodifyDateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbColors_tbCurveCurrent", Storage="_tbColors", ThisKey="colorID", OtherKey="colorID", IsForeignKey=true)]
		public tbColors tbColors
		{
			get
			{
				return this._tbColors.Entity;
			}
			set
			{
				tbColors previousValue = this._tbColors.Entity;
				// The first assignment always runs, even with null. Clearing Entity before Remove
				// and setting it before Add turns the reverse callbacks into no-ops.
				if (((previousValue != value) 
							|| (this._tbColors.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbColors.Entity = null;
						previousValue.tbCurveCurrent.Remove(this);
					}
					this._tbColors.Entity = value;
					if ((value != null))
					{
						value.tbCurveCurrent.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveProfile_tbCurveCurrent", Storage="_tbCurveProfile", ThisKey="curveProfID", OtherKey="curveProfID", IsForeignKey=true)]
		public tbCurveProfile tbCurveProfile
		{
			get
			{
				return this._tbCurveProfile.Entity;
			}
			set
			{
				tbCurveProfile previousValue = this._tbCurveProfile.Entity;
				if (((previousValue != value) 
							|| (this._tbCurveProfile.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbCurveProfile.Entity = null;
						previousValue.tbCurveCurrent.Remove(this);
					}
					this._tbCurveProfile.Entity = value;
					if ((value != null))
					{
						value.tbCurveCurrent.Add(this);
						// The ID is copied at assignment; a later change to the profile's ID is
						// not followed.
						this._curveProfID = value.curveProfID;
					}
					else
					{
						this._curveProfID = default(int);
					}
					this.SendPropertyChanged("tbCurveProfile");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbInkZone_tbCurveCurrent", Storage="_tbInkZone", ThisKey="towerID,sideID,inkZoneID,colorID", OtherKey="towerID,sideID,inkZoneID,colorID", IsForeignKey=true)]
		public tbInkZone tbInkZone
		{
			get
			{
				return this._tbInkZone.Entity;
			}
			set
			{
				// Assigning an ink zone rewrites four key columns at once. tbTowers, tbTowerSide
				// and tbColors keep their own entities, so whichever reference is assigned last
				// decides the shared values.
				tbInkZone previousValue = this._tbInkZone.Entity;
				if (((previousValue != value) 
							|| (this._tbInkZone.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbInkZone.Entity = null;
						previousValue.tbCurveCurrent.Remove(this);
					}
					this._tbInkZone.Entity = value;
					if ((value != null))
					{
						value.tbCurveCurrent.Add(this);
						this._towerID = value.towerID;
						this._sideID = value.sideID;
						this._inkZoneID = value.inkZoneID;
						this._colorID = value.colorID;
					}
					else
					{
						// Clearing the ink zone sets all four columns to 0, including the tower,
						// side and color keys that other references also use.
						this._towerID = default(int);
						this._sideID = default(int);
						this._inkZoneID = default(int);
						this._colorID = default(int);
					}
					this.SendPropertyChanged("tbInkZone");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbCurveCurrent", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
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
						previousValue.tbCurveCurrent.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbCurveCurrent.Add(this);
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowerSide_tbCurveCurrent", Storage="_tbTowerSide", ThisKey="sideID", OtherKey="sideID", IsForeignKey=true)]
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
						previousValue.tbCurveCurrent.Remove(this);
					}
					this._tbTowerSide.Entity = value;
					if ((value != null))
					{
						value.tbCurveCurrent.Add(this);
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
				// Unlike Changing, Changed names the property and allocates new arguments on every
				// call.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
