#pragma warning disable 1591

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsPrintModes")]
	public partial class tbJobsPrintModes : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _modeID;
		
		private string _name;
		
		private string _langResName;
		
		private System.Data.Linq.EntitySet<tbJobs> _tbJobs;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OnmodeIDChanging(int value);
		partial void OnmodeIDChanged();
		partial void OnnameChanging(string value);
		partial void OnnameChanged();
		partial void OnlangResNameChanging(string value);
		partial void OnlangResNameChanged();
		#endregion
		
		public tbJobsPrintModes()
		{
			this._tbJobs = new System.Data.Linq.EntitySet<tbJobs>(new System.Action<tbJobs>(this.attach_tbJobs), new System.Action<tbJobs>(this.detach_tbJobs));
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_modeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int modeID
		{
			get
			{
				return this._modeID;
			}
			set
			{
				if ((this._modeID != value))
				{
					this.OnmodeIDChanging(value);
					this.SendPropertyChanging();
					this._modeID = value;
					this.SendPropertyChanged("modeID");
					this.OnmodeIDChanged();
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsPrintModes_tbJobs", Storage="_tbJobs", ThisKey="modeID", OtherKey="modeID")]
		public System.Data.Linq.EntitySet<tbJobs> tbJobs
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
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsPrintModes = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsPrintModes = null;
		}
	}
	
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
				this._tbJobs.Assign(value);
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsStatus = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsStatus = null;
		}
	}

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsTowers")]
	public partial class tbJobsTowers : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _towerID;
		
		private int _jobID;
		
		private int _former;
		
		private System.Data.Linq.EntitySet<tbJobsTowSecs> _tbJobsTowSecs;
		
		private System.Data.Linq.EntityRef<tbJobs> _tbJobs;
		
		private System.Data.Linq.EntityRef<tbTowers> _tbTowers;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnjobIDChanging(int value);
		partial void OnjobIDChanged();
		partial void OnformerChanging(int value);
		partial void OnformerChanged();
		#endregion
		
		public tbJobsTowers()
		{
			this._tbJobsTowSecs = new System.Data.Linq.EntitySet<tbJobsTowSecs>(new System.Action<tbJobsTowSecs>(this.attach_tbJobsTowSecs), new System.Action<tbJobsTowSecs>(this.detach_tbJobsTowSecs));
			this._tbJobs = default(System.Data.Linq.EntityRef<tbJobs>);
			this._tbTowers = default(System.Data.Linq.EntityRef<tbTowers>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_towerID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int towerID
		{
			get
			{
				return this._towerID;
			}
			set
			{
				if ((this._towerID != value))
				{
					if (this._tbTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OntowerIDChanging(value);
					this.SendPropertyChanging();
					this._towerID = value;
					this.SendPropertyChanged("towerID");
					this.OntowerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int jobID
		{
			get
			{
				return this._jobID;
			}
			set
			{
				if ((this._jobID != value))
				{
					if (this._tbJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnjobIDChanging(value);
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_former", DbType="Int NOT NULL")]
		public int former
		{
			get
			{
				return this._former;
			}
			set
			{
				if ((this._former != value))
				{
					this.OnformerChanging(value);
					this.SendPropertyChanging();
					this._former = value;
					this.SendPropertyChanged("former");
					this.OnformerChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsTowers_tbJobsTowSecs", Storage="_tbJobsTowSecs", ThisKey="towerID,jobID", OtherKey="towerID,jobID")]
		public System.Data.Linq.EntitySet<tbJobsTowSecs> tbJobsTowSecs
		{
			get
			{
				return this._tbJobsTowSecs;
			}
			set
			{
				this._tbJobsTowSecs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowers", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
		public tbJobs tbJobs
		{
			get
			{
				return this._tbJobs.Entity;
			}
			set
			{
				tbJobs previousValue = this._tbJobs.Entity;
				if (((previousValue != value) 
							|| (this._tbJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobs.Entity = null;
						previousValue.tbJobsTowers.Remove(this);
					}
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowers.Add(this);
						this._jobID = value.jobID;
					}
					else
					{
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbTowers_tbJobsTowers", Storage="_tbTowers", ThisKey="towerID", OtherKey="towerID", IsForeignKey=true)]
		public tbTowers tbTowers
		{
			get
			{
				return this._tbTowers.Entity;
			}
			set
			{
				tbTowers previousValue = this._tbTowers.Entity;
				if (((previousValue != value) 
							|| (this._tbTowers.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbTowers.Entity = null;
						previousValue.tbJobsTowers.Remove(this);
					}
					this._tbTowers.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowers.Add(this);
						this._towerID = value.towerID;
					}
					else
					{
						this._towerID = default(int);
					}
					this.SendPropertyChanged("tbTowers");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
		
		private void attach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsTowers = this;
		}
		
		private void detach_tbJobsTowSecs(tbJobsTowSecs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsTowers = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbJobsTowSecs")]
	public partial class tbJobsTowSecs : System.ComponentModel.INotifyPropertyChanging, System.ComponentModel.INotifyPropertyChanged
	{
		
		private static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new System.ComponentModel.PropertyChangingEventArgs(string.Empty);
		
		private int _towerID;
		
		private int _jobID;
		
		private int _sectNum;
		
		private int _sectModeID;
		
		private System.Data.Linq.EntityRef<tbJobs> _tbJobs;
		
		private System.Data.Linq.EntityRef<tbJobsTowers> _tbJobsTowers;
		
		private System.Data.Linq.EntityRef<tbSectionMode> _tbSectionMode;
		
		#region Extensibility Method Definitions
		partial void OnCreated();
		partial void OntowerIDChanging(int value);
		partial void OntowerIDChanged();
		partial void OnjobIDChanging(int value);
		partial void OnjobIDChanged();
		partial void OnsectNumChanging(int value);
		partial void OnsectNumChanged();
		partial void OnsectModeIDChanging(int value);
		partial void OnsectModeIDChanged();
		#endregion
		
		public tbJobsTowSecs()
		{
			this._tbJobs = default(System.Data.Linq.EntityRef<tbJobs>);
			this._tbJobsTowers = default(System.Data.Linq.EntityRef<tbJobsTowers>);
			this._tbSectionMode = default(System.Data.Linq.EntityRef<tbSectionMode>);
			OnCreated();
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_towerID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int towerID
		{
			get
			{
				return this._towerID;
			}
			set
			{
				if ((this._towerID != value))
				{
					if (this._tbJobsTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OntowerIDChanging(value);
					this.SendPropertyChanging();
					this._towerID = value;
					this.SendPropertyChanged("towerID");
					this.OntowerIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_jobID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int jobID
		{
			get
			{
				return this._jobID;
			}
			set
			{
				if ((this._jobID != value))
				{
					if (this._tbJobs.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					if (this._tbJobsTowers.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnjobIDChanging(value);
					this.SendPropertyChanging();
					this._jobID = value;
					this.SendPropertyChanged("jobID");
					this.OnjobIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectNum", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int sectNum
		{
			get
			{
				return this._sectNum;
			}
			set
			{
				if ((this._sectNum != value))
				{
					this.OnsectNumChanging(value);
					this.SendPropertyChanging();
					this._sectNum = value;
					this.SendPropertyChanged("sectNum");
					this.OnsectNumChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sectModeID", DbType="Int NOT NULL")]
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
					if (this._tbSectionMode.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.OnsectModeIDChanging(value);
					this.SendPropertyChanging();
					this._sectModeID = value;
					this.SendPropertyChanged("sectModeID");
					this.OnsectModeIDChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobs_tbJobsTowSecs", Storage="_tbJobs", ThisKey="jobID", OtherKey="jobID", IsForeignKey=true)]
		public tbJobs tbJobs
		{
			get
			{
				return this._tbJobs.Entity;
			}
			set
			{
				tbJobs previousValue = this._tbJobs.Entity;
				if (((previousValue != value) 
							|| (this._tbJobs.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobs.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbJobs.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						this._jobID = value.jobID;
					}
					else
					{
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobs");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsTowers_tbJobsTowSecs", Storage="_tbJobsTowers", ThisKey="towerID,jobID", OtherKey="towerID,jobID", IsForeignKey=true)]
		public tbJobsTowers tbJobsTowers
		{
			get
			{
				return this._tbJobsTowers.Entity;
			}
			set
			{
				tbJobsTowers previousValue = this._tbJobsTowers.Entity;
				if (((previousValue != value) 
							|| (this._tbJobsTowers.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbJobsTowers.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbJobsTowers.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						this._towerID = value.towerID;
						this._jobID = value.jobID;
					}
					else
					{
						this._towerID = default(int);
						this._jobID = default(int);
					}
					this.SendPropertyChanged("tbJobsTowers");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbSectionMode_tbJobsTowSecs", Storage="_tbSectionMode", ThisKey="sectModeID", OtherKey="sectModeID", IsForeignKey=true)]
		public tbSectionMode tbSectionMode
		{
			get
			{
				return this._tbSectionMode.Entity;
			}
			set
			{
				tbSectionMode previousValue = this._tbSectionMode.Entity;
				if (((previousValue != value) 
							|| (this._tbSectionMode.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbSectionMode.Entity = null;
						previousValue.tbJobsTowSecs.Remove(this);
					}
					this._tbSectionMode.Entity = value;
					if ((value != null))
					{
						value.tbJobsTowSecs.Add(this);
						this._sectModeID = value.sectModeID;
					}
					else
					{
						this._sectModeID = default(int);
					}
					this.SendPropertyChanged("tbSectionMode");
				}
			}
		}
		
		public event System.ComponentModel.PropertyChangingEventHandler PropertyChanging;
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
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
	}
}
#pragma warning restore 1591
