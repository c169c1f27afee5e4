/*
 * Maps dbo.tbLines rows to change-tracked objects, and each line owns four child collections
 * matched on lineID. A scalar setter raises PropertyChanging, writes the field and raises
 * PropertyChanged only when the new value differs. Adding a child to a collection runs an attach
 * callback that raises PropertyChanging here and points the child's tbLines at this line. Removing
 * the child runs the matching detach callback, which clears that reference. Unlike tbJobsTowers,
 * the class is not partial and has no extension hooks.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PresetGUI {
    [System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbLines")]
	public class tbLines : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances; its empty property name tells listeners a change is coming, but
		/// not which property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _lineID;
		
		private string _name;
		
		private decimal _resolution_ctp;
		
		private byte _active;
		
		private EntitySet<tbFolders> _tbFolders;
		
		private EntitySet<tbJobs> _tbJobs;
		
		private EntitySet<tbScanProfiles> _tbScanProfiles;
		
		private EntitySet<tbTowers> _tbTowers;

        /// <summary>
        /// Each set gets callbacks for add and remove so that a child's back-reference follows its
        /// membership. Nothing else is initialised, so scalar fields start at 0 or null.
        /// </summary>
        public tbLines() {
			this._tbFolders = new EntitySet<tbFolders>(new Action<tbFolders>(this.attach_tbFolders), new Action<tbFolders>(this.detach_tbFolders));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			this._tbScanProfiles = new EntitySet<tbScanProfiles>(new Action<tbScanProfiles>(this.attach_tbScanProfiles), new Action<tbScanProfiles>(this.detach_tbScanProfiles));
			this._tbTowers = new EntitySet<tbTowers>(new Action<tbTowers>(this.attach_tbTowers), new Action<tbTowers>(this.detach_tbTowers));
		}

		/// <summary>
		/// Identity column: the database assigns the key on insert and AutoSync reads it back into
		/// _lineID, so the database, not this setter, supplies the key of a new row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int lineID {
			get {
				return this._lineID;
			}
			set {
				if ((this._lineID != value)) {
					this.SendPropertyChanging();
					this._lineID = value;
					this.SendPropertyChanged("lineID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string name {
			get {
				return this._name;
			}
			set {
				// String != compares contents, so reassigning an equal string raises nothing,
				// while null and an empty string count as different.
				if ((this._name != value)) {
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,2) keeps two digits after the point and six before, so the largest value is
		/// 999999.99.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_resolution_ctp", DbType="Decimal(8,2) NOT NULL")]
		public decimal resolution_ctp {
			get {
				return this._resolution_ctp;
			}
			set {
				if ((this._resolution_ctp != value)) {
					this.SendPropertyChanging();
					this._resolution_ctp = value;
					this.SendPropertyChanged("resolution_ctp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="TinyInt NOT NULL")]
		public byte active {
			get {
				return this._active;
			}
			set {
				if ((this._active != value)) {
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbFolders", Storage="_tbFolders", ThisKey="lineID", OtherKey="lineID")]
		public EntitySet<tbFolders> tbFolders {
			get {
				return this._tbFolders;
			}
			set {
				// Replaces the contents of the existing set and keeps its callbacks; the other
				// three collection setters do the same.
				this._tbFolders.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbJobs", Storage="_tbJobs", ThisKey="lineID", OtherKey="lineID")]
		public EntitySet<tbJobs> tbJobs {
			get {
				return this._tbJobs;
			}
			set {
				this._tbJobs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbScanProfiles", Storage="_tbScanProfiles", ThisKey="lineID", OtherKey="lineID")]
		public EntitySet<tbScanProfiles> tbScanProfiles {
			get {
				return this._tbScanProfiles;
			}
			set {
				this._tbScanProfiles.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbTowers", Storage="_tbTowers", ThisKey="lineID", OtherKey="lineID")]
		public EntitySet<tbTowers> tbTowers {
			get {
				return this._tbTowers;
			}
			set {
				this._tbTowers.Assign(value);
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			if ((this.PropertyChanging != null)) {
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			if ((this.PropertyChanged != null)) {
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
		
		/// <summary>
		/// Raises PropertyChanging on the line itself and then sets the child's back-reference; the
		/// other attach and detach methods follow the same order.
		/// </summary>
		private void attach_tbFolders(tbFolders entity) {
			this.SendPropertyChanging();
			entity.tbLines = this;
		}
		
		private void detach_tbFolders(tbFolders entity) {
			this.SendPropertyChanging();
			entity.tbLines = null;
		}
		
		private void attach_tbJobs(tbJobs entity) {
			this.SendPropertyChanging();
			entity.tbLines = this;
		}
		
		private void detach_tbJobs(tbJobs entity) {
			this.SendPropertyChanging();
			entity.tbLines = null;
		}
		
		private void attach_tbScanProfiles(tbScanProfiles entity) {
			this.SendPropertyChanging();
			entity.tbLines = this;
		}
		
		private void detach_tbScanProfiles(tbScanProfiles entity) {
			this.SendPropertyChanging();
			entity.tbLines = null;
		}
		
		private void attach_tbTowers(tbTowers entity) {
			this.SendPropertyChanging();
			entity.tbLines = this;
		}
		
		private void detach_tbTowers(tbTowers entity) {
			this.SendPropertyChanging();
			entity.tbLines = null;
		}
	}
}
