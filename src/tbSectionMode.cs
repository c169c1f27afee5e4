/*
 * Maps the dbo.tbSectionMode table, whose sectModeID key is shared with tbJobsTowSecs rows through
 * the tbJobsTowSecs collection. On a real change, setters follow one order: OnXChanging hook with
 * the new value, PropertyChanging, store, PropertyChanged with the property name, then the
 * OnXChanged hook. Equal values skip the whole sequence, so no events fire and no hook runs. The
 * collection's attach and detach callbacks set or clear each child's tbSectionMode reference,
 * keeping both sides of the link consistent in memory.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbSectionMode")]
	public partial class tbSectionMode : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every instance; this empty property name is passed to all PropertyChanging
		/// calls instead of the real one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _sectModeID;
		
		private string _description;
		
		private string _langResName;
		
		private EntitySet<tbJobsTowSecs> _tbJobsTowSecs;
		
		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OnsectModeIDChanging(int value);
		partial void OnsectModeIDChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		
		public tbSectionMode()
		{
			this._tbJobsTowSecs = new EntitySet<tbJobsTowSecs>(new Action<tbJobsTowSecs>(this.attach_tbJobsTowSecs), new Action<tbJobsTowSecs>(this.detach_tbJobsTowSecs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectModeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int sectModeID
		{
			get
			{
				return this._sectModeID;
			}
			set
			{
				if ((this._sectModeID != value))
				{
					this.OnsectModeIDChanging(value);
					this.SendPropertyChanging();
					this._sectModeID = value;
					this.SendPropertyChanged("sectModeID");
					this.OnsectModeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks description and langResName as required in the mapping, but the
		/// setter itself still accepts null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				// String comparison with != is by value, so assigning an equal but separate string
				// instance raises nothing.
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
					this.OnlangResNameChanging(value);
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
					this.OnlangResNameChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbSectionMode_tbJobsTowSecs", Storage="_tbJobsTowSecs", ThisKey="sectModeID", OtherKey="sectModeID")]
		public EntitySet<tbJobsTowSecs> tbJobsTowSecs
		{
			get
			{
				return this._tbJobsTowSecs;
			}
			set
			{
				// Assign empties the set through detach_tbJobsTowSecs and refills it through
				// attach_tbJobsTowSecs, so children moved in or out get their back-reference
				// updated.
				this._tbJobsTowSecs.Assign(value);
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
		/// The parent raises PropertyChanging before changing the child, so any listener on this
		/// row hears of the edit first.
		/// </summary>
		private void attach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbSectionMode = this;
		}
		
		private void detach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbSectionMode = null;
		}
	}
}
#pragma warning restore 1591
