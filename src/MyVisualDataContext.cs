using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.ComponentModel;
using System;

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanFiles")]
	public class tbScanFiles : INotifyPropertyChanging, INotifyPropertyChanged
	{

		
		private long _fileID;
		
		private string _name_source;
		
		private string _name_historic;
		
		private System.Nullable<System.DateTime> _read_date;
		
		private System.Nullable<int> _statusID;

	
		private EntitySet<tbScanResumes> _tbScanResumes;

		private EntityRef<tbScanStatus> _tbScanStatus;
		public tbScanFiles()
		{
			// Both delegates keep the back-reference on each resume in step with this collection
			// as items are added or removed.
			this._tbScanResumes = new EntitySet<tbScanResumes>(new Action<tbScanResumes>(this.attach_tbScanResumes), new Action<tbScanResumes>(this.detach_tbScanResumes));
			this._tbScanStatus = default(EntityRef<tbScanStatus>);
		}
		
		/// <summary>
		/// The database assigns this identity value. AutoSync.OnInsert reads it back after
		/// SubmitChanges, so a new file holds 0 until it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileID", AutoSync=AutoSync.OnInsert, DbType="BigInt NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public long fileID
		{
			get
			{
				return this._fileID;
			}
			set
			{
				// Setters raise notices only on a real change, so assigning the current value is
				// not tracked as an update.
				if ((this._fileID != value))
				{
					this.SendPropertyChanging();
					this._fileID = value;
					this.SendPropertyChanged("fileID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_source", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string name_source
		{
			get
			{
				return this._name_source;
			}
			set
			{
				if ((this._name_source != value))
				{
					this.SendPropertyChanging();
					this._name_source = value;
					this.SendPropertyChanged("name_source");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name_historic", DbType="VarChar(100)")]
		public string name_historic
		{
			get
			{
				return this._name_historic;
			}
			set
			{
				if ((this._name_historic != value))
				{
					this.SendPropertyChanging();
					this._name_historic = value;
					this.SendPropertyChanged("name_historic");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_read_date", DbType="DateTime")]
		public System.Nullable<System.DateTime> read_date
		{
			get
			{
				return this._read_date;
			}
			set
			{
				if ((this._read_date != value))
				{
					this.SendPropertyChanging();
					this._read_date = value;
					this.SendPropertyChanged("read_date");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_statusID", DbType="Int")]
		public System.Nullable<int> statusID
		{
			get
			{
				return this._statusID;
			}
			set
			{
				if ((this._statusID != value))
				{
					// Once the status entity has been loaded or assigned, the key can only change
					// through the tbScanStatus property. Setting the raw key then throws, which
					// keeps statusID and the referenced entity from disagreeing.
					if (this._tbScanStatus.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._statusID = value;
					this.SendPropertyChanged("statusID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanFiles_tbScanResumes", Storage="_tbScanResumes", ThisKey="fileID", OtherKey="fileID")]
		public EntitySet<tbScanResumes> tbScanResumes
		{
			get
			{
				return this._tbScanResumes;
			}
			set
			{
				// Assign replaces the collection contents, and the attach and detach handlers run
				// for each item added or removed.
				this._tbScanResumes.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanStatus_tbScanFiles", Storage="_tbScanStatus", ThisKey="statusID", OtherKey="statusID", IsForeignKey=true)]
		public tbScanStatus tbScanStatus
		{
			get
			{
				return this._tbScanStatus.Entity;
			}
			set
			{
				tbScanStatus previousValue = this._tbScanStatus.Entity;
				// The second condition lets a first assignment of null still run. It marks the
				// reference as assigned even when the entity was already null.
				if (((previousValue != value) 
							|| (this._tbScanStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The entity is cleared before Remove is called. The detach handler on the
						// old status sets this property back to null, and at that point
						// previousValue is already null, so the inner call does nothing and does
						// not recurse.
						this._tbScanStatus.Entity = null;
						previousValue.tbScanFiles.Remove(this);
					}
					this._tbScanStatus.Entity = value;
					if ((value != null))
					{
						// Add runs the status's attach handler, which assigns this same status
						// back to this property. Because the entity already equals value and is
						// marked assigned, that nested call passes the guard without repeating the
						// work.
						value.tbScanFiles.Add(this);
						// The key is written to the field directly, not through statusID. That
						// setter would throw here because the reference now holds a value.
						this._statusID = value.statusID;
					}
					else
					{
						// Assigning null also clears the key, so the file is saved with no status
						// rather than keeping the old status ID.
						this._statusID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbScanStatus");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// The event is copied to a local first so that a handler unsubscribing on another thread
		/// cannot leave a null delegate between the check and the call.
		/// </summary>
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		/// <summary>
		/// A single shared args object is reused for every change notice. The empty property name
		/// means the change is not tied to one property.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		/// <summary>
		/// Called when a resume is added to tbScanResumes. It points the resume back at this file,
		/// so a change made from either side updates both.
		/// </summary>
		private void attach_tbScanResumes(tbScanResumes entity)
		{
			// The changing notice is raised before the child's reference moves, so change tracking
			// records this entity's original state first.
			this.SendPropertyChanging();
			entity.tbScanFiles = this;
		}
		
		/// <summary>
		/// Called when a resume is removed from the collection. It clears the resume's reference to
		/// this file.
		/// </summary>
		private void detach_tbScanResumes(tbScanResumes entity)
		{
			this.SendPropertyChanging();
			entity.tbScanFiles = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanParams")]
	public class tbScanParams : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private int _paramsID;
		
		private string _folder_entry;
		
		private string _folder_tmp;
		
		private string _folder_bak;
		
		private string _folder_thumb;
		
		/// <summary>
		/// wait_time is a non-nullable int with no range check here, so zero and negative values
		/// are stored as given.
		/// </summary>
		private int _wait_time;
		
		/// <summary>
		/// Stored as TinyInt rather than bit, so any byte from 0 to 255 is accepted. Code reading
		/// it as a flag has to decide how to treat values other than 0 and 1.
		/// </summary>
		private byte _generate_thumb;
		
		private byte _maintain_historic;

		public tbScanParams()
		{
		}
		
		/// <summary>
		/// The identity value comes from the database and is read back on insert. A new settings
		/// row holds 0 until it is saved.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_paramsID", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
		public int paramsID
		{
			get
			{
				return this._paramsID;
			}
			set
			{
				if ((this._paramsID != value))
				{
					this.SendPropertyChanging();
					this._paramsID = value;
					this.SendPropertyChanged("paramsID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folder_entry", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string folder_entry
		{
			get
			{
				return this._folder_entry;
			}
			set
			{
				if ((this._folder_entry != value))
				{
					this.SendPropertyChanging();
					this._folder_entry = value;
					this.SendPropertyChanged("folder_entry");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folder_tmp", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string folder_tmp
		{
			get
			{
				return this._folder_tmp;
			}
			set
			{
				if ((this._folder_tmp != value))
				{
					this.SendPropertyChanging();
					this._folder_tmp = value;
					this.SendPropertyChanged("folder_tmp");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folder_bak", DbType="VarChar(100)")]
		public string folder_bak
		{
			get
			{
				return this._folder_bak;
			}
			set
			{
				if ((this._folder_bak != value))
				{
					this.SendPropertyChanging();
					this._folder_bak = value;
					this.SendPropertyChanged("folder_bak");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_folder_thumb", DbType="VarChar(100)")]
		public string folder_thumb
		{
			get
			{
				return this._folder_thumb;
			}
			set
			{
				if ((this._folder_thumb != value))
				{
					this.SendPropertyChanging();
					this._folder_thumb = value;
					this.SendPropertyChanged("folder_thumb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_wait_time", DbType="Int NOT NULL")]
		public int wait_time
		{
			get
			{
				return this._wait_time;
			}
			set
			{
				if ((this._wait_time != value))
				{
					this.SendPropertyChanging();
					this._wait_time = value;
					this.SendPropertyChanged("wait_time");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_generate_thumb", DbType="TinyInt NOT NULL")]
		public byte generate_thumb
		{
			get
			{
				return this._generate_thumb;
			}
			set
			{
				if ((this._generate_thumb != value))
				{
					this.SendPropertyChanging();
					this._generate_thumb = value;
					this.SendPropertyChanged("generate_thumb");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_maintain_historic", DbType="TinyInt NOT NULL")]
		public byte maintain_historic
		{
			get
			{
				return this._maintain_historic;
			}
			set
			{
				if ((this._maintain_historic != value))
				{
					this.SendPropertyChanging();
					this._maintain_historic = value;
					this.SendPropertyChanged("maintain_historic");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanParser")]
	public class tbScanParser : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private int _orderPart;
		
		private int _typeID;
		
		private string _format;
		
		private byte _locked;

		private EntityRef<tbScanParserTypes> _tbScanParserTypes;
		public tbScanParser()
		{
			this._tbScanParserTypes = default(EntityRef<tbScanParserTypes>);
		}
		
		/// <summary>
		/// orderPart alone is the key, so no two parser rows may share the same order value,
		/// whatever their type.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_orderPart", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int orderPart
		{
			get
			{
				return this._orderPart;
			}
			set
			{
				if ((this._orderPart != value))
				{
					this.SendPropertyChanging();
					this._orderPart = value;
					this.SendPropertyChanged("orderPart");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="Int NOT NULL")]
		public int typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					// As with the status key, the type key is frozen once the tbScanParserTypes
					// reference is loaded or assigned. Change the type through the association
					// property instead.
					if (this._tbScanParserTypes.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_format", DbType="VarChar(50)")]
		public string format
		{
			get
			{
				return this._format;
			}
			set
			{
				if ((this._format != value))
				{
					this.SendPropertyChanging();
					this._format = value;
					this.SendPropertyChanged("format");
				}
			}
		}
		
		/// <summary>
		/// The lock flag is a TinyInt byte, so any value from 0 to 255 is stored unchanged.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_locked", DbType="TinyInt NOT NULL")]
		public byte locked
		{
			get
			{
				return this._locked;
			}
			set
			{
				if ((this._locked != value))
				{
					this.SendPropertyChanging();
					this._locked = value;
					this.SendPropertyChanged("locked");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanParserTypes_tbScanParser", Storage="_tbScanParserTypes", ThisKey="typeID", OtherKey="typeID", IsForeignKey=true)]
		public tbScanParserTypes tbScanParserTypes
		{
			get
			{
				return this._tbScanParserTypes.Entity;
			}
			set
			{
				tbScanParserTypes previousValue = this._tbScanParserTypes.Entity;
				if (((previousValue != value) 
							|| (this._tbScanParserTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before removing this from the old type's
						// collection, so the detach handler's null assignment finds nothing left
						// to undo.
						this._tbScanParserTypes.Entity = null;
						previousValue.tbScanParser.Remove(this);
					}
					this._tbScanParserTypes.Entity = value;
					if ((value != null))
					{
						value.tbScanParser.Add(this);
						// The field is written directly because the typeID setter would throw
						// while the reference holds a value.
						this._typeID = value.typeID;
					}
					else
					{
						// typeID is a non-nullable int, so clearing the type leaves 0, not null.
						// The NOT NULL column will then receive 0 on save.
						this._typeID = default(int);
					}
					this.SendPropertyChanged("tbScanParserTypes");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanParserTypes")]
	public class tbScanParserTypes : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private int _typeID;

		private string _name;

		private string _langResName;

		private EntitySet<tbScanParser> _tbScanParser;
		public tbScanParserTypes()
		{
			// The attach and detach handlers keep each parser row's tbScanParserTypes reference
			// matched to membership in this collection.
			this._tbScanParser = new EntitySet<tbScanParser>(new Action<tbScanParser>(this.attach_tbScanParser), new Action<tbScanParser>(this.detach_tbScanParser));
		}
		
		/// <summary>
		/// This key is not generated by the database, so each new type must be given a unique
		/// typeID before it is inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_typeID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int typeID
		{
			get
			{
				return this._typeID;
			}
			set
			{
				if ((this._typeID != value))
				{
					this.SendPropertyChanging();
					this._typeID = value;
					this.SendPropertyChanged("typeID");
				}
			}
		}
		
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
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
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanParserTypes_tbScanParser", Storage="_tbScanParser", ThisKey="typeID", OtherKey="typeID")]
		public EntitySet<tbScanParser> tbScanParser
		{
			get
			{
				return this._tbScanParser;
			}
			set
			{
				this._tbScanParser.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		/// <summary>
		/// Called when a parser row is added to this type's collection. Setting the row's reference
		/// updates its typeID to this type's key.
		/// </summary>
		private void attach_tbScanParser(tbScanParser entity)
		{
			this.SendPropertyChanging();
			entity.tbScanParserTypes = this;
		}
		
		/// <summary>
		/// Called when a parser row is removed. The row's typeID then drops to 0.
		/// </summary>
		private void detach_tbScanParser(tbScanParser entity)
		{
			this.SendPropertyChanging();
			entity.tbScanParserTypes = null;
		}
	}
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanPolarity")]
	public class tbScanPolarity : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private int _polarityID;
		
		private string _name;
		
		private string _langResName;

	
		private EntitySet<tbScanProfiles> _tbScanProfiles;
		
		public tbScanPolarity()
		{
			// The handlers keep each profile's tbScanPolarity reference in line with this
			// collection.
			this._tbScanProfiles = new EntitySet<tbScanProfiles>(new Action<tbScanProfiles>(this.attach_tbScanProfiles), new Action<tbScanProfiles>(this.detach_tbScanProfiles));
		}
		
		/// <summary>
		/// This key is not database-generated either. A new polarity needs an explicit unique ID.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_polarityID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int polarityID
		{
			get
			{
				return this._polarityID;
			}
			set
			{
				if ((this._polarityID != value))
				{
					this.SendPropertyChanging();
					this._polarityID = value;
					this.SendPropertyChanged("polarityID");
				}
			}
		}
		
		/// <summary>
		/// Char(50) is fixed length, so values read back are padded with trailing spaces up to 50
		/// characters. Comparisons against a shorter name need to trim first.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="Char(50) NOT NULL", CanBeNull=false)]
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
					this.SendPropertyChanging();
					this._name = value;
					this.SendPropertyChanged("name");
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
					this.SendPropertyChanging();
					this._langResName = value;
					this.SendPropertyChanged("langResName");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanPolarity_tbScanProfiles", Storage="_tbScanProfiles", ThisKey="polarityID", OtherKey="polarityID")]
		public EntitySet<tbScanProfiles> tbScanProfiles
		{
			get
			{
				return this._tbScanProfiles;
			}
			set
			{
				this._tbScanProfiles.Assign(value);
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			var ev = PropertyChanging;
			if ((ev != null))
				ev(this, emptyChangingEventArgs);
		}
		
		protected virtual void SendPropertyChanged(String propertyName) {
			var ev = PropertyChanged;
			if ((ev != null))
				ev(this, new PropertyChangedEventArgs(propertyName));
		}

		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		/// <summary>
		/// Called when a profile is added to tbScanProfiles. It sets the profile's polarity to this
		/// row.
		/// </summary>
		private void attach_tbScanProfiles(tbScanProfiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanPolarity = this;
		}
		
		/// <summary>
		/// Called when a profile is removed. It clears the profile's polarity reference.
		/// </summary>
		private void detach_tbScanProfiles(tbScanProfiles entity)
		{
			this.SendPropertyChanging();
			entity.tbScanPolarity = null;
		}
	}
}
