/*
 * Maps dbo.tbPermissions rows, a key and a name, to change-tracked objects and exposes the
 * tbGroupsPermissions rows that share the permissionID. Setters notify only on a real change.
 * Adding or removing an entry in the collection runs a callback that sets or clears that entry's
 * tbPermissions.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace PresetGUI {
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbPermissions")]
	public class tbPermissions : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _permissionID;
		
		private string _name;
		
		private EntitySet<tbGroupsPermissions> _tbGroupsPermissions;
		
		public tbPermissions() {
			this._tbGroupsPermissions = new EntitySet<tbGroupsPermissions>(new Action<tbGroupsPermissions>(this.attach_tbGroupsPermissions), new Action<tbGroupsPermissions>(this.detach_tbGroupsPermissions));
		}

		/// <summary>
		/// The key is not marked as database-generated, so the value assigned here is the one
		/// inserted. Unlike the foreign-key setters in tbJobsTowers, this setter never throws.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_permissionID", DbType="Int NOT NULL", IsPrimaryKey=true)]
        public int permissionID {
			get {
				return this._permissionID;
			}
			set {
				if ((this._permissionID != value)) {
					this.SendPropertyChanging();
					this._permissionID = value;
					this.SendPropertyChanged("permissionID");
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
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPermissions_tbGroupsPermissions", Storage="_tbGroupsPermissions", ThisKey="permissionID", OtherKey="permissionID")]
		public EntitySet<tbGroupsPermissions> tbGroupsPermissions {
			get {
				return this._tbGroupsPermissions;
			}
			set {
				// Assign replaces the contents of the existing set, so the attach and detach
				// callbacks built in the constructor keep running.
				this._tbGroupsPermissions.Assign(value);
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
		/// Raises PropertyChanging on the permission first, then points the added entry's
		/// tbPermissions at it; detach mirrors this with null.
		/// </summary>
		private void attach_tbGroupsPermissions(tbGroupsPermissions entity) {
			this.SendPropertyChanging();
			entity.tbPermissions = this;
		}
		
		private void detach_tbGroupsPermissions(tbGroupsPermissions entity) {
			this.SendPropertyChanging();
			entity.tbPermissions = null;
		}
	}
}
