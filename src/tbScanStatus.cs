/*
 * Maps the dbo.tbScanStatus table, keyed by statusID, with a one-to-many link to tbScanFiles rows
 * that carry the same statusID. Each column setter acts only on a real change. It first runs the
 * partial OnXChanging hook with the incoming value, then raises PropertyChanging, stores the
 * value, raises PropertyChanged and finally runs the OnXChanged hook. The partial declarations let
 * another part of this class add checks or reactions without editing these setters; if no part
 * implements a hook, its calls do nothing. The constructor builds the child collection before
 * calling OnCreated, so that hook can already use it.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanStatus")]
	public partial class tbScanStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _statusID;
		
		private string _name;
		
		private string _description;
		
		private string _langResName;
		
		private EntitySet<tbScanFiles> _tbScanFiles;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnstatusIDChanging(int value);
		partial void OnstatusIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		
		public tbScanStatus()
		{
			this._tbScanFiles = new EntitySet<tbScanFiles>(new Action<tbScanFiles>(this.attach_tbScanFiles), new Action<tbScanFiles>(this.detach_tbScanFiles));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int statusID
		{
			get
			{
				return this._statusID;
			}
			set
			{
				if ((this._statusID != value))
				{
					// A hook implementation can throw here to reject the value, since nothing has
					// been stored or announced yet.
					this.OnstatusIDChanging(value);
					this.SendPropertyChanging();
					this._statusID = value;
					this.SendPropertyChanged("statusID");
					this.OnstatusIDChanged();
				}
			}
		}
		
		/// <summary>
		/// All three text columns are nullable in the mapping; only statusID is NOT NULL.
		/// </summary>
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		/// <summary>
		/// Nothing here checks length against VarChar(300); the value is stored and announced as
		/// given.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(300)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanStatus_tbScanFiles", Storage="_tbScanFiles", ThisKey="statusID", OtherKey="statusID")]
		public EntitySet<tbScanFiles> tbScanFiles
		{
			get
			{
				return this._tbScanFiles;
			}
			set
			{
				this._tbScanFiles.Assign(value);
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
		
		private void attach_tbScanFiles(tbScanFiles entity)
		{
			// The attach and detach callbacks keep tbScanFiles children pointing at this status;
			// each one runs as the EntitySet adds or removes a child.
			this.SendPropertyChanging();
			entity.tbScanStatus = this;
		}
		
		private void detach_tbScanFiles(tbScanFiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanStatus = null;
		}
	}
}
#pragma warning restore 1591
