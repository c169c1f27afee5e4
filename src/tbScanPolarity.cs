/*
 * Maps the dbo.tbScanPolarity lookup table, a parent whose polarityID is matched by the polarityID
 * of tbScanProfiles rows. Column setters fire PropertyChanging before a real change and
 * PropertyChanged after it, and stay silent when the value is equal. The tbScanProfiles collection
 * is wired in the constructor to attach and detach callbacks. These point each added child back at
 * this row and clear that link when the child is removed.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanPolarity")]
	public class tbScanPolarity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _polarityID;
		
		private string _name;
		
		private string _langResName;

	
		private EntitySet<tbScanProfiles> _tbScanProfiles;
		
		public tbScanPolarity()
		{
			// The collection must exist before any load or Add, since its callbacks are what keep
			// each child's tbScanPolarity reference in step.
			this._tbScanProfiles = new EntitySet<tbScanProfiles>(new Action<tbScanProfiles>(this.attach_tbScanProfiles), new Action<tbScanProfiles>(this.detach_tbScanProfiles));
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_polarityID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int polarityID
		{
			get
			{
				return this._polarityID;
			}
			set
			{
				if ((this._polarityID != value))
				{
					this.SendPropertyChanging();
					this._polarityID = value;
					this.SendPropertyChanged("polarityID");
				}
			}
		}
		
		/// <summary>
		/// Char(50) is fixed-width in SQL Server, so names read back are padded with trailing
		/// spaces to 50 characters.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="Char(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanPolarity_tbScanProfiles", Storage="_tbScanProfiles", ThisKey="polarityID", OtherKey="polarityID")]
		public EntitySet<tbScanProfiles> tbScanProfiles
		{
			get
			{
				return this._tbScanProfiles;
			}
			set
			{
				// Assign empties the set and refills it, so each removed child passes through
				// detach_tbScanProfiles and each added one through attach_tbScanProfiles.
				this._tbScanProfiles.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		private void attach_tbScanProfiles(tbScanProfiles entity)
		{
			// The parent raises PropertyChanging as well, so a tracker listening on this row hears
			// of the change before the child's reference moves.
			this.SendPropertyChanging();
			entity.tbScanPolarity = this;
		}
		
		private void detach_tbScanProfiles(tbScanProfiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanPolarity = null;
		}
	}
}
