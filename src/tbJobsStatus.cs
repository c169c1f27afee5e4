/*
 * Maps dbo.tbJobsStatus, a lookup of job statuses keyed by statusID with a name, a description and
 * a required language resource name, and exposes the tbJobs rows in each status. Setters write
 * only when the value differs. Each write is wrapped in the partial Changing and Changed hooks and
 * the PropertyChanging and PropertyChanged events. The tbJobs set is wired to attach_tbJobs and
 * detach_tbJobs, which point each added job's tbJobsStatus at this object and clear it for removed
 * jobs.
 */
#pragma warning disable 1591

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsStatus")]
	public partial class tbJobsStatus : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _statusID;
		
		private string _name;
		
		private string _description;
		
		private string _langResName;
		
		private System.Data.Linq.EntitySet<tbJobs> _tbJobs;
		
		#region Extensibility Method Definitions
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
		
		public tbJobsStatus()
		{
			// The set is created with both handlers before OnCreated, so every later add or remove
			// goes through them.
			this._tbJobs = new System.Data.Linq.EntitySet<tbJobs>(new System.Action<tbJobs>(this.attach_tbJobs), new System.Action<tbJobs>(this.detach_tbJobs));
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
				// Unlike the foreign-key columns in the other classes, this key has no
				// loaded-reference check, so the setter never throws.
				if ((this._statusID != value))
				{
					this.OnstatusIDChanging(value);
					this.SendPropertyChanging();
					this._statusID = value;
					this.SendPropertyChanged("statusID");
					this.OnstatusIDChanged();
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
				// The != on strings compares contents, so assigning an equal string raises no
				// events and skips both hooks.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(100)")]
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
		
		/// <summary>
		/// CanBeNull=false and NOT NULL mark the column as required, yet the setter accepts null;
		/// enforcement is left to the mapping and the database.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsStatus_tbJobs", Storage="_tbJobs", ThisKey="statusID", OtherKey="statusID")]
		public System.Data.Linq.EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				// Assign fills the existing set with the given jobs, so the attach and detach
				// handlers stay in place.
				this._tbJobs.Assign(value);
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before every write with the shared empty-name arguments, so a listener knows the
		/// object is about to change but not which property.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(string propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Runs when a job is added to tbJobs: raises PropertyChanging here, then sets the job's
		/// back-reference to this status.
		/// </summary>
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsStatus = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			// Runs when a job leaves tbJobs; clearing the back-reference keeps the removed job
			// from still pointing at this status.
			this.SendPropertyChanging();
			entity.tbJobsStatus = null;
		}
	}
}
#pragma warning restore 1591
