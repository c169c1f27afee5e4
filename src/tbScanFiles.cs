/*
 * Maps dbo.tbScanFiles rows to change-tracked objects: a database-assigned 64-bit key, source and
 * historic names, an optional read date and an optional status. The status is held twice, as the
 * nullable statusID column and as a tbScanStatus reference. Once the reference is loaded or
 * assigned, statusID changes only through the reference setter, which also moves this row between
 * the status objects' tbScanFiles sets. Child tbScanResumes rows with the same fileID form a set
 * whose callbacks keep each child's tbScanFiles pointed here.
 */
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
			this._tbScanResumes = new EntitySet<tbScanResumes>(new Action<tbScanResumes>(this.attach_tbScanResumes), new Action<tbScanResumes>(this.detach_tbScanResumes));
			this._tbScanStatus = default(EntityRef<tbScanStatus>);
		}
		
		/// <summary>
		/// BigInt identity mapped to long; the database assigns it on insert and AutoSync copies it
		/// back.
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
		
		/// <summary>
		/// Without CanBeNull=false and with a nullable VarChar, null is allowed here, unlike
		/// name_source.
		/// </summary>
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
				// On Nullable<DateTime>, != treats two nulls as equal and a null against a date as
				// different, so clearing an already empty date raises nothing.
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
					// Once the tbScanStatus reference holds a value, the key must match it, so a
					// direct change throws.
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
				if (((previousValue != value) 
							|| (this._tbScanStatus.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbScanStatus.Entity = null;
						previousValue.tbScanFiles.Remove(this);
					}
					this._tbScanStatus.Entity = value;
					if ((value != null))
					{
						value.tbScanFiles.Add(this);
						this._statusID = value.statusID;
					}
					else
					{
						// default(Nullable<int>) is null, so clearing the status leaves statusID
						// empty rather than 0, matching the nullable column.
						this._statusID = default(Nullable<int>);
					}
					this.SendPropertyChanged("tbScanStatus");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// Copying the delegate to a local before the test means that a handler removed on
			// another thread between the test and the call cannot cause a null invocation.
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
		/// A static initializer runs during type initialisation, before any instance exists, so
		/// declaring the field after the methods that use it is harmless.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);


		private void attach_tbScanResumes(tbScanResumes entity)
		{
			this.SendPropertyChanging();
			entity.tbScanFiles = this;
		}
		
		private void detach_tbScanResumes(tbScanResumes entity)
		{
			this.SendPropertyChanging();
			entity.tbScanFiles = null;
		}
	}
}
