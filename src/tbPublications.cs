/*
 * Maps dbo.tbPublications rows to change-tracked objects keyed by a short string code, with child
 * sets of tbEdition and tbJobs rows matched on pubCode. Each scalar setter compares the old and
 * new value and, only on a difference, raises PropertyChanging, writes the field and raises
 * PropertyChanged. Adding a child to either set points its tbPublications at this publication, and
 * removing it clears that reference; both callbacks first raise PropertyChanging here.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PresetGUI {
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbPublications")]
	public class tbPublications : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Shared by all instances, with an empty property name, so PropertyChanging listeners
		/// cannot tell which property is changing.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _pubCode;
		
		private string _name;
		
		private byte _active;
		
		private EntitySet<tbEdition> _tbEdition;
		
		private EntitySet<tbJobs> _tbJobs;
		
		public tbPublications() {
			// Both sets get add and remove callbacks so that each child's back-reference follows
			// its membership.
			this._tbEdition = new EntitySet<tbEdition>(new Action<tbEdition>(this.attach_tbEdition), new Action<tbEdition>(this.detach_tbEdition));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
		}

        /// <summary>
        /// A string primary key of at most 5 characters. It is not database-generated, so the value
        /// assigned here is the one inserted, and CanBeNull=false maps it as NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pubCode", DbType="VarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
        public string pubCode {
			get {
				return this._pubCode;
			}
			set {
				if ((this._pubCode != value)) {
					this.SendPropertyChanging();
					this._pubCode = value;
					this.SendPropertyChanged("pubCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50) NOT NULL", CanBeNull=false)]
		public string name {
			get {
				return this._name;
			}
			set {
				if ((this._name != value)) {
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// TinyInt maps to byte, so values run from 0 to 255, and the setter checks nothing
		/// further.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPublications_tbEdition", Storage="_tbEdition", ThisKey="pubCode", OtherKey="pubCode")]
		public EntitySet<tbEdition> tbEdition {
			get {
				return this._tbEdition;
			}
			set {
				this._tbEdition.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPublications_tbJobs", Storage="_tbJobs", ThisKey="pubCode", OtherKey="pubCode")]
		public EntitySet<tbJobs> tbJobs {
			get {
				return this._tbJobs;
			}
			set {
				this._tbJobs.Assign(value);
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
		
		private void attach_tbEdition(tbEdition entity) {
			this.SendPropertyChanging();
			entity.tbPublications = this;
		}
		
		private void detach_tbEdition(tbEdition entity) {
			this.SendPropertyChanging();
			entity.tbPublications = null;
		}
		
		/// <summary>
		/// Same pattern as the tbEdition callbacks: PropertyChanging is raised on the publication,
		/// then the job's tbPublications is set.
		/// </summary>
		private void attach_tbJobs(tbJobs entity) {
			this.SendPropertyChanging();
			entity.tbPublications = this;
		}
		
		private void detach_tbJobs(tbJobs entity) {
			this.SendPropertyChanging();
			entity.tbPublications = null;
		}
	}
}
