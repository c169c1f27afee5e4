/*
 * Maps rows of dbo.tbJobsFormat to a LINQ to SQL entity whose tbJobs set lists the jobs using each
 * format. Its attach and detach callbacks assign or clear each job's tbJobsFormat reference, and
 * that job setter keeps the job's formatID equal to this row's key.
 */
namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsFormat")]
	public partial class tbJobsFormat : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared empty-name args for every PropertyChanging raise, so handlers cannot tell which
		/// property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _formatID;
		
		private string _name;
		
		private string _langResName;
		
		private EntitySet<tbJobs> _tbJobs;

		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnformatIDChanging(int value);
		partial void OnformatIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion

		public tbJobsFormat()
		{
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			OnCreated();
		}
		
		/// <summary>
		/// Unlike the job key, this primary key is not generated by the database, so the value set
		/// here is the one inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_formatID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int formatID
		{
			get
			{
				return this._formatID;
			}
			set
			{
				if ((this._formatID != value))
				{
					this.OnformatIDChanging(value);
					this.SendPropertyChanging();
					this._formatID = value;
					this.SendPropertyChanged("formatID");
					this.OnformatIDChanged();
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
		/// langResName is required by the column, while name may be null.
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

		/// <summary>
		/// Jobs whose formatID equals this row's formatID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsFormat_tbJobs", Storage="_tbJobs", ThisKey="formatID", OtherKey="formatID")]
		public EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				// Replaces the set's contents rather than the instance, keeping the attach and
				// detach callbacks in place.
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
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			// When a job is added to the set, this assigns the job's tbJobsFormat, whose setter
			// copies formatID into the job and unlinks it from any previous format.
			entity.tbJobsFormat = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			// On removal the job's reference is cleared, which sets its formatID to null.
			entity.tbJobsFormat = null;
		}
	}
}
