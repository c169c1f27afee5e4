/*
 * Maps dbo.tbJobsPrintModes, a lookup of print modes keyed by modeID with a display name and a
 * required language resource name, and exposes the tbJobs rows that use each mode. Column setters
 * call the partial Changing hook, raise PropertyChanging, write, raise PropertyChanged and call
 * the Changed hook, in that order. The tbJobs set's attach and detach handlers set or clear each
 * job's tbJobsPrintModes reference. Membership changes made from either side therefore stay
 * consistent.
 */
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
			// The set is created before OnCreated runs, so a hook implementation can already use
			// tbJobs.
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
				// Writes happen only when the value differs, so assigning the current value raises
				// no events and skips both hooks.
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
		
		/// <summary>
		/// CanBeNull=false marks the column as required, but the setter itself accepts null; the
		/// check is left to the mapping and the database.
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbJobsPrintModes_tbJobs", Storage="_tbJobs", ThisKey="modeID", OtherKey="modeID")]
		public System.Data.Linq.EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				// Assign copies the given entities into the existing set, keeping the attach and
				// detach handlers wired.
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
		
		/// <summary>
		/// Raises PropertyChanging on this mode first, then clears the job's back-reference so the
		/// removed job no longer points here.
		/// </summary>
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbJobsPrintModes = null;
		}
	}
}
#pragma warning restore 1591
