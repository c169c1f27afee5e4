/*
 * Maps dbo.tbCurveProfile for LINQ to SQL: a named curve profile with a database-generated ID, a
 * last update time and an active byte. It holds three child sets (common curve points, current
 * curves and jobs), each joined on curveProfID. Each set's attach and detach callbacks set the
 * child's tbCurveProfile reference, so adding to or removing from a set and assigning the child's
 * reference keep one another in step. Setters raise the change events only on a real change,
 * between partial On...Changing and On...Changed hooks that compile to nothing unless another part
 * of the class implements them.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbCurveProfile")]
	public partial class tbCurveProfile : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _curveProfID;

		private string _name;

		private System.Nullable<System.DateTime> _lastUpdate;

		private byte _active;

		private EntitySet<tbCurveCommon> _tbCurveCommon;

		private EntitySet<tbCurveCurrent> _tbCurveCurrent;

		private EntitySet<tbJobs> _tbJobs;

		#region Extensibility Method Declarations
		partial void OnCreated();
		partial void OncurveProfIDChanging(int value);
		partial void OncurveProfIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnlastUpdateChanging(System.Nullable<System.DateTime> value);
		partial void OnlastUpdateChanged();
		partial void OnactiveChanging(byte value);
		partial void OnactiveChanged();
		#endregion
	
		/// <summary>
		/// The sets are wired to their callbacks before OnCreated, so a hook implementation can
		/// already use them.
		/// </summary>
		public tbCurveProfile()
		{
			this._tbCurveCommon = new EntitySet<tbCurveCommon>(new Action<tbCurveCommon>(this.attach_tbCurveCommon), new Action<tbCurveCommon>(this.detach_tbCurveCommon));
			this._tbCurveCurrent = new EntitySet<tbCurveCurrent>(new Action<tbCurveCurrent>(this.attach_tbCurveCurrent), new Action<tbCurveCurrent>(this.detach_tbCurveCurrent));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			OnCreated();
		}
		
		/// <summary>
		/// IsDbGenerated with AutoSync.OnInsert means the database assigns the ID and LINQ to SQL
		/// reads it back after the insert, so a new profile has 0 until it is submitted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_curveProfID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int curveProfID
		{
			get
			{
				return this._curveProfID;
			}
			set
			{
				// Assigning the value already held raises no events and calls no hooks.
				if ((this._curveProfID != value))
				{
					this.OncurveProfIDChanging(value);
					this.SendPropertyChanging();
					this._curveProfID = value;
					this.SendPropertyChanged("curveProfID");
					this.OncurveProfIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false matches the NOT NULL column of at most 50 characters.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lastUpdate", DbType="DateTime")]
		public System.Nullable<System.DateTime> lastUpdate
		{
			get
			{
				return this._lastUpdate;
			}
			set
			{
				if ((this._lastUpdate != value))
				{
					this.OnlastUpdateChanging(value);
					this.SendPropertyChanging();
					this._lastUpdate = value;
					this.SendPropertyChanged("lastUpdate");
					this.OnlastUpdateChanged();
				}
			}
		}
		
		/// <summary>
		/// A TinyInt column, so the value is 0 to 255.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="TinyInt NOT NULL")]
		public byte active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.OnactiveChanging(value);
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
					this.OnactiveChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveProfile_tbCurveCommon", Storage="_tbCurveCommon", ThisKey="curveProfID", OtherKey="curveProfID")]
		public EntitySet<tbCurveCommon> tbCurveCommon
		{
			get
			{
				return this._tbCurveCommon;
			}
			set
			{
				// Assign replaces the set's contents rather than the set object, so the attach and
				// detach callbacks stay wired.
				this._tbCurveCommon.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveProfile_tbCurveCurrent", Storage="_tbCurveCurrent", ThisKey="curveProfID", OtherKey="curveProfID")]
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbCurveProfile_tbJobs", Storage="_tbJobs", ThisKey="curveProfID", OtherKey="curveProfID")]
		public EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				this._tbJobs.Assign(value);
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
			// The profile raises PropertyChanging first, so change tracking sees the profile as
			// well as the child when a child joins or leaves the set.
			this.SendPropertyChanging();
			// The child's setter copies this profile's curveProfID into the child's key; for an
			// unsaved profile that value is still 0.
			entity.tbCurveProfile = this;
		}
		
		private void detach_tbCurveCommon(tbCurveCommon entity)
		{
			this.SendPropertyChanging();
			// Setting null clears the child's curveProfID to 0.
			entity.tbCurveProfile = null;
		}
		
		private void attach_tbCurveCurrent(tbCurveCurrent entity)
		{
			this.SendPropertyChanging();
			// Current curves follow the same pattern through their own tbCurveProfile property.
			entity.tbCurveProfile = this;
		}
		
		private void detach_tbCurveCurrent(tbCurveCurrent entity)
		{
			this.SendPropertyChanging();
			entity.tbCurveProfile = null;
		}
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbCurveProfile = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbCurveProfile = null;
		}
	}
}
#pragma warning restore 1591
