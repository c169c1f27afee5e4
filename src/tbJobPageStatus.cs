/*
 * Maps rows of the dbo.tbJobPageStatus table for LINQ to SQL. Each row has a status key, an
 * optional name and a required resource name, and holds the set of tbJobPages rows that refer to
 * it by pageStatusID. Each column setter does nothing when the value is unchanged. Otherwise it
 * calls a partial Changing hook, raises PropertyChanging, stores the value, raises PropertyChanged
 * with the property name, and then calls the Changed hook. The constructor gives the page set
 * attach and detach callbacks, which keep each page's tbJobPageStatus reference in step with
 * membership of the set.
 */
namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobPageStatus")]
	public partial class tbJobPageStatus : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single shared instance with an empty property name is reused for every
		/// PropertyChanging event. Listeners therefore learn that something is about to change but
		/// not which property, and no allocation is made per change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _pageStatusID;
		
		private string _name;
		
		private string _langResName;
		
		private EntitySet<tbJobPages> _tbJobPages;
		
    #region Extensibility Method Definitions
    partial void OnLoaded();
    partial void OnValidate(global::System.Data.Linq.ChangeAction action);
    partial void OnCreated();
    partial void OnpageStatusIDChanging(int value);
    partial void OnpageStatusIDChanged();
    partial void OnnameChanging(string value);
    partial void OnnameChanged();
    partial void OnlangResNameChanging(string value);
    partial void OnlangResNameChanged();
    #endregion
		
		public tbJobPageStatus()
		{
			// Adding a page to this set points the page's tbJobPageStatus at this object, and
			// removing it sets that reference to null, so both ends of the relation agree.
			this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
			OnCreated();
		}
		
		/// <summary>
		/// This primary key is also the OtherKey of the page association. Its setter has no guard
		/// against change, unlike the foreign-key setters in tbJobPages.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pageStatusID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int pageStatusID
		{
			get
			{
				return this._pageStatusID;
			}
			set
			{
				if ((this._pageStatusID != value))
				{
					this.OnpageStatusIDChanging(value);
					this.SendPropertyChanging();
					this._pageStatusID = value;
					this.SendPropertyChanged("pageStatusID");
					this.OnpageStatusIDChanged();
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
					this.OnnameChanging(value);
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
					this.OnnameChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as non-nullable for LINQ to SQL, but the setter itself
		/// still accepts null.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobPageStatus_tbJobPages", Storage="_tbJobPages", ThisKey="pageStatusID", OtherKey="pageStatusID")]
		public EntitySet<tbJobPages> tbJobPages
		{
			get
			{
				return this._tbJobPages;
			}
			set
			{
				// Assign replaces the contents of the existing set, not the set object, so the
				// callbacks wired in the constructor stay in force.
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
		
		private void attach_tbJobPages(tbJobPages entity)
		{
			// Raising PropertyChanging before the child is re-pointed lets a change tracker record
			// this status as modified.
			this.SendPropertyChanging();
			entity.tbJobPageStatus = this;
		}
		
		private void detach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbJobPageStatus = null;
		}
	}
}
