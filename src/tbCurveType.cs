/*
 * Maps dbo.tbCurveType for LINQ to SQL: a curve type with an integer key, a name and an optional
 * langResName, plus the set of common curve points of that type, joined on curveTypeID. The set's
 * attach and detach callbacks set each point's tbCurveType reference, which also copies or clears
 * the point's curveTypeID. Setters notify and call their partial hooks only on a real change.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbCurveType")]
	public partial class tbCurveType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by every PropertyChanging notice; the empty name stands for any property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _curveTypeID;

		private string _name;

		private string _langResName;

		private EntitySet<tbCurveCommon> _tbCurveCommon;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OncurveTypeIDChanging(int value);
		partial void OncurveTypeIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion
	
		public tbCurveType()
		{
			this._tbCurveCommon = new EntitySet<tbCurveCommon>(new Action<tbCurveCommon>(this.attach_tbCurveCommon), new Action<tbCurveCommon>(this.detach_tbCurveCommon));
			OnCreated();
		}
		
		/// <summary>
		/// Unlike tbCurveProfile's ID, this key is not database generated, so code must set it
		/// before a new type is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curveTypeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int curveTypeID
		{
			get
			{
				return this._curveTypeID;
			}
			set
			{
				if ((this._curveTypeID != value))
				{
					this.OncurveTypeIDChanging(value);
					this.SendPropertyChanging();
					this._curveTypeID = value;
					this.SendPropertyChanged("curveTypeID");
					this.OncurveTypeIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Required, at most 50 characters.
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
		/// Nullable VarChar(50), so no value is required.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveType_tbCurveCommon", Storage="_tbCurveCommon", ThisKey="curveTypeID", OtherKey="curveTypeID")]
		public EntitySet<tbCurveCommon> tbCurveCommon
		{
			get
			{
				return this._tbCurveCommon;
			}
			set
			{
				// Assign swaps the contents, so the callbacks wired in the constructor keep
				// working.
				this._tbCurveCommon.Assign(value);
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
		
		private void attach_tbCurveCommon(tbCurveCommon entity)
		{
			// Raising PropertyChanging on the type as well lets change tracking see it when the
			// set changes.
			this.SendPropertyChanging();
			// The point's setter copies curveTypeID into its key; after that, setting the point's
			// curveTypeID directly throws.
			entity.tbCurveType = this;
		}
		
		private void detach_tbCurveCommon(tbCurveCommon entity)
		{
			this.SendPropertyChanging();
			// A detached point's curveTypeID falls back to 0.
			entity.tbCurveType = null;
		}
	}
}
#pragma warning restore 1591
