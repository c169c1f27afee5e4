/*
 * Maps the dbo.tbTowerSide table, a parent keyed by sideID that owns three child collections:
 * tbCurveCurrent, tbInkZone and tbJobPages, each matched on sideID. All three sets are built in
 * the constructor with their own attach and detach callbacks, and OnCreated runs only after that.
 * Column setters run the partial hooks around the PropertyChanging and PropertyChanged events and
 * do nothing when the value is unchanged. The callbacks set each child's tbTowerSide reference
 * when the child is added and clear it when the child is removed. The same child types are also
 * linked to tbTowers through a separate reference.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbTowerSide")]
	public partial class tbTowerSide : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every PropertyChanging event; its empty name tells listeners only that
		/// something on this row is about to change.
		/// </summary>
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
			// Each set is paired with callbacks for its own child type, so adding a tbInkZone row
			// sets that row's tbTowerSide and touches no other set.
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
		
		/// <summary>
		/// name is required in the mapping, while langResName below may be null.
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
				// An equal string, even a different instance, skips the hooks and both events.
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
				// Assign clears the set, detaching each old child, then adds the given rows,
				// attaching each one.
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
			// Raising PropertyChanging on the side row first lets a tracker listening here record
			// the edit before the child's reference is reassigned.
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
		
		/// <summary>
		/// Runs when a zone leaves this set, so the zone no longer points at this side.
		/// </summary>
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
