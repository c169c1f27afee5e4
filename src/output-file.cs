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
		/// One shared, nameless argument serves every changing notice, since LINQ to SQL only needs
		/// to learn that the entity is about to change, not which member.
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

        public tbLines() {
			// Each set gets attach and detach callbacks so that adding or removing a child also
			// sets or clears that child's reference to this line; without them the two sides would
			// drift apart.
			this._tbFolders = new EntitySet<tbFolders>(new Action<tbFolders>(this.attach_tbFolders), new Action<tbFolders>(this.detach_tbFolders));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			this._tbScanProfiles = new EntitySet<tbScanProfiles>(new Action<tbScanProfiles>(this.attach_tbScanProfiles), new Action<tbScanProfiles>(this.detach_tbScanProfiles));
			this._tbTowers = new EntitySet<tbTowers>(new Action<tbTowers>(this.attach_tbTowers), new Action<tbTowers>(this.detach_tbTowers));
		}

		/// <summary>
		/// The database assigns this key on insert and it is read back after SubmitChanges, so a
		/// new line carries 0 until then and setting it by hand has no effect on the stored value.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_lineID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int lineID {
			get {
				return this._lineID;
			}
			set {
				// The equality check keeps a repeated assignment from marking the entity as
				// modified or waking bound controls.
				if ((this._lineID != value)) {
					// The changing notice must go out before the field is written, because LINQ to
					// SQL takes its copy of the original values on this event; writing first would
					// leave nothing to compare and the update could be lost.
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
				if ((this._name != value)) {
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
				}
			}
		}
		
		/// <summary>
		/// Decimal(8,2) holds at most six digits before the point and two after, so a value such as
		/// 2540.125 is rounded on store.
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
		
		/// <summary>
		/// Stored as a tiny integer rather than a bit, so any value from 0 to 255 is accepted here.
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
		
		/// <summary>
		/// lineID here is matched against lineID on tbFolders; renaming either key breaks the
		/// mapping, not the build.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbLines_tbFolders", Storage="_tbFolders", ThisKey="lineID", OtherKey="lineID")]
		public EntitySet<tbFolders> tbFolders {
			get {
				return this._tbFolders;
			}
			set {
				// Assign replaces the whole content of the set, running the detach callback for
				// each removed child and attach for each added one, rather than swapping the
				// collection object.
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
		
		/// <summary>
		/// Raised with no property name on purpose; any listener gets only "this entity is
		/// changing" and must not rely on a name here.
		/// </summary>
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
		/// Called by the EntitySet when a folder is added, so the child's back reference points at
		/// this line and the foreign key follows it on submit.
		/// </summary>
		private void attach_tbFolders(tbFolders entity) {
			this.SendPropertyChanging();
			entity.tbLines = this;
		}
		
		/// <summary>
		/// Called when a folder is removed from the set; clearing the back reference is what makes
		/// the child's lineID change on submit, so a row whose lineID is NOT NULL in the database
		/// may then fail to save.
		/// </summary>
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

    /// <summary>
    /// General settings stored in one table; this code places no limit on how many rows it
    /// holds.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbMiscParams")]
	public class tbMiscParams : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _paramsID;
		
		private string _smb_input_folder;
		
		private string _smb_thumb_folder;
		
		private string _smb_backup_folder;
		
		private string _serverIP;
		
		private int _serverPort;
		
		private string _FirstSection;
		
		private string _FirstFormer;
		
		public tbMiscParams() {
		}

		/// <summary>
		/// Generated by the database on insert and synced back, like lineID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paramsID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int paramsID {
			get {
				return this._paramsID;
			}
			set {
				if ((this._paramsID != value)) {
					this.SendPropertyChanging();
					this._paramsID = value;
					this.SendPropertyChanged("paramsID");
				}
			}
		}
		
		/// <summary>
		/// Nullable column: a null path is stored as NULL and readers must allow for it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smb_input_folder", DbType="VarChar(100)")]
		public string smb_input_folder {
			get {
				return this._smb_input_folder;
			}
			set {
				if ((this._smb_input_folder != value)) {
					this.SendPropertyChanging();
					this._smb_input_folder = value;
					this.SendPropertyChanged("smb_input_folder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smb_thumb_folder", DbType="VarChar(100)")]
		public string smb_thumb_folder {
			get {
				return this._smb_thumb_folder;
			}
			set {
				if ((this._smb_thumb_folder != value)) {
					this.SendPropertyChanging();
					this._smb_thumb_folder = value;
					this.SendPropertyChanged("smb_thumb_folder");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_smb_backup_folder", DbType="VarChar(100)")]
		public string smb_backup_folder {
			get {
				return this._smb_backup_folder;
			}
			set {
				if ((this._smb_backup_folder != value)) {
					this.SendPropertyChanging();
					this._smb_backup_folder = value;
					this.SendPropertyChanged("smb_backup_folder");
				}
			}
		}
		
		/// <summary>
		/// VarChar(16) leaves room for a dotted IPv4 address of up to 15 characters but not for an
		/// IPv6 one; longer strings fail at submit.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serverIP", DbType="VarChar(16) NOT NULL", CanBeNull=false)]
		public string serverIP {
			get {
				return this._serverIP;
			}
			set {
				if ((this._serverIP != value)) {
					this.SendPropertyChanging();
					this._serverIP = value;
					this.SendPropertyChanged("serverIP");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_serverPort", DbType="Int NOT NULL")]
		public int serverPort {
			get {
				return this._serverPort;
			}
			set {
				if ((this._serverPort != value)) {
					this.SendPropertyChanging();
					this._serverPort = value;
					this.SendPropertyChanged("serverPort");
				}
			}
		}
		
		/// <summary>
		/// Exactly one character at most, and required; null is rejected by the mapping and a
		/// longer string fails when written.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstSection", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string FirstSection {
			get {
				return this._FirstSection;
			}
			set {
				if ((this._FirstSection != value)) {
					this.SendPropertyChanging();
					this._FirstSection = value;
					this.SendPropertyChanged("FirstSection");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FirstFormer", DbType="VarChar(1) NOT NULL", CanBeNull=false)]
		public string FirstFormer {
			get {
				return this._FirstFormer;
			}
			set {
				if ((this._FirstFormer != value)) {
					this.SendPropertyChanging();
					this._FirstFormer = value;
					this.SendPropertyChanged("FirstFormer");
				}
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
	}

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
		/// Unlike the other keys, this one is not database generated, so the caller must supply a
		/// unique value before insert or the submit fails on a duplicate key.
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
		/// Keeps the link row's back reference to this permission in step with the set, as for the
		/// line children.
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

    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbPublications")]
	public class tbPublications : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _pubCode;
		
		private string _name;
		
		private byte _active;
		
		private EntitySet<tbEdition> _tbEdition;
		
		private EntitySet<tbJobs> _tbJobs;
		
		public tbPublications() {
			this._tbEdition = new EntitySet<tbEdition>(new Action<tbEdition>(this.attach_tbEdition), new Action<tbEdition>(this.detach_tbEdition));
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
		}

        /// <summary>
        /// A text key of at most five characters that the caller supplies; it is not generated, so
        /// duplicates fail on insert, and changing it on a stored row changes the primary key of
        /// that row.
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
		
		/// <summary>
		/// Editions and jobs both refer to the publication through pubCode, so those children
		/// depend on this key.
		/// </summary>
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
		
		/// <summary>
		/// Ties an added edition back to this publication so its pubCode is taken from here on
		/// submit.
		/// </summary>
		private void attach_tbEdition(tbEdition entity) {
			this.SendPropertyChanging();
			entity.tbPublications = this;
		}
		
		/// <summary>
		/// Clearing the back reference on removal leaves the edition without a publication when
		/// changes are submitted.
		/// </summary>
		private void detach_tbEdition(tbEdition entity) {
			this.SendPropertyChanging();
			entity.tbPublications = null;
		}
		
		/// <summary>
		/// A job can belong to both a line and a publication; this callback only sets the
		/// publication side.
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
