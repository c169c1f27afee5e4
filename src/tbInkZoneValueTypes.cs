/*
 * Maps dbo.tbInkZoneValueTypes, a lookup of named value types keyed by inkZoneValueTypeID, and
 * exposes the tbJobInkZone rows that refer to each type. The collection's attach and detach
 * handlers set or clear each child's back-reference. Adding or removing a child through the set
 * therefore keeps both sides consistent.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbInkZoneValueTypes")]
	public class tbInkZoneValueTypes : INotifyPropertyChanging, INotifyPropertyChanged
	{	
		private int _inkZoneValueTypeID;
		
		private string _name;
		
		private EntitySet<tbJobInkZone> _tbJobInkZone;

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		public tbInkZoneValueTypes()
		{
			// The set is built with handlers that run whenever an entity enters or leaves it; this
			// is how each child's tbInkZoneValueTypes property gets updated.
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
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach handlers stay wired.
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
		
		/// <summary>
		/// Raises PropertyChanging on this parent before pointing the child's reference here, so
		/// this object is recorded as changing too.
		/// </summary>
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
