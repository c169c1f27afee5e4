/*
 * Maps one row of dbo.tbScanResumes, whose primary key is the pair fileID and profileID, to an
 * object LINQ to SQL can track. Each key is also a foreign key: fileID points to a tbScanFiles row
 * and profileID points to a tbScanProfiles row. Each reference setter moves this row between the
 * parents' tbScanResumes sets and copies the parent's key into the matching field. The tbJobPages
 * set holds pages that match on both keys. Column setters raise PropertyChanging before a change
 * and PropertyChanged after it, and skip both when the value is equal.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace PresetGUI
{
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanResumes")]
    public class tbScanResumes : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One instance is reused for every PropertyChanging event, so handlers never learn which
		/// property changed.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private long _fileID;
		
		private int _profileID;
		
		private string _thumb_name;
		
		private Binary _data_resume;
		
		private string _data_size;
		
		/// <summary>
		/// Pages whose fileID and scanProfileID equal this row's fileID and profileID.
		/// </summary>
		private EntitySet<tbJobPages> _tbJobPages;
		
		private EntityRef<tbScanFiles> _tbScanFiles;
		
		private EntityRef<tbScanProfiles> _tbScanProfiles;

        public tbScanResumes()
		{
			this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
			this._tbScanFiles = default(EntityRef<tbScanFiles>);
			this._tbScanProfiles = default(EntityRef<tbScanProfiles>);
		}
		
		/// <summary>
		/// Half of the composite key. Once tbScanFiles is loaded or assigned, this key can only
		/// change through that reference.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_fileID", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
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
					if (this._tbScanFiles.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._fileID = value;
					this.SendPropertyChanged("fileID");
				}
			}
		}
		
		/// <summary>
		/// Other half of the composite key. It is not generated by the database, so it must be set
		/// directly or copied in through tbScanProfiles.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_profileID", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int profileID
		{
			get
			{
				return this._profileID;
			}
			set
			{
				if ((this._profileID != value))
				{
					if (this._tbScanProfiles.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._profileID = value;
					this.SendPropertyChanged("profileID");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_thumb_name", DbType="VarChar(100)")]
		public string thumb_name
		{
			get
			{
				return this._thumb_name;
			}
			set
			{
				if ((this._thumb_name != value))
				{
					this.SendPropertyChanging();
					this._thumb_name = value;
					this.SendPropertyChanged("thumb_name");
				}
			}
		}
		
		/// <summary>
		/// UpdateCheck.Never leaves this column out of the concurrency check on update.
		/// Binary(1000) is a fixed-length column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_resume", DbType="Binary(1000)", UpdateCheck=UpdateCheck.Never)]
		public Binary data_resume
		{
			get
			{
				return this._data_resume;
			}
			set
			{
				if ((this._data_resume != value))
				{
					this.SendPropertyChanging();
					this._data_resume = value;
					this.SendPropertyChanged("data_resume");
				}
			}
		}
		
		/// <summary>
		/// NChar(10) is fixed-length, so shorter strings are padded with spaces when stored.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_data_size", DbType="NChar(10)")]
		public string data_size
		{
			get
			{
				return this._data_size;
			}
			set
			{
				if ((this._data_size != value))
				{
					this.SendPropertyChanging();
					this._data_size = value;
					this.SendPropertyChanged("data_size");
				}
			}
		}
		
		/// <summary>
		/// Two-column join: both fileID and profileID must match a page's fileID and scanProfileID.
		/// </summary>
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanResumes_tbJobPages", Storage="_tbJobPages", ThisKey="fileID,profileID", OtherKey="fileID,scanProfileID")]
		public EntitySet<tbJobPages> tbJobPages
		{
			get
			{
				return this._tbJobPages;
			}
			set
			{
				this._tbJobPages.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanFiles_tbScanResumes", Storage="_tbScanFiles", ThisKey="fileID", OtherKey="fileID", IsForeignKey=true)]
		public tbScanFiles tbScanFiles
		{
			get
			{
				return this._tbScanFiles.Entity;
			}
			set
			{
				tbScanFiles previousValue = this._tbScanFiles.Entity;
				// This guard stops the loop that starts when tbScanFiles' set hands this row back
				// to the setter, and it also lets a first null assignment through.
				if (((previousValue != value) 
							|| (this._tbScanFiles.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Clearing first means a detach callback that sets this reference to null
						// sees no change.
						this._tbScanFiles.Entity = null;
						previousValue.tbScanResumes.Remove(this);
					}
					this._tbScanFiles.Entity = value;
					if ((value != null))
					{
						value.tbScanResumes.Add(this);
						this._fileID = value.fileID;
					}
					else
					{
						// The key drops to 0 when the file reference is removed.
						this._fileID = default(long);
					}
					this.SendPropertyChanged("tbScanFiles");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbScanProfiles_tbScanResumes", Storage="_tbScanProfiles", ThisKey="profileID", OtherKey="profileID", IsForeignKey=true)]
		public tbScanProfiles tbScanProfiles
		{
			get
			{
				return this._tbScanProfiles.Entity;
			}
			set
			{
				tbScanProfiles previousValue = this._tbScanProfiles.Entity;
				// Setting this adds the row to the profile's tbScanResumes. The profile's attach
				// callback then assigns the same profile back here, and this test ends that call
				// without doing anything.
				if (((previousValue != value) 
							|| (this._tbScanProfiles.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						this._tbScanProfiles.Entity = null;
						previousValue.tbScanResumes.Remove(this);
					}
					this._tbScanProfiles.Entity = value;
					if ((value != null))
					{
						value.tbScanResumes.Add(this);
						this._profileID = value.profileID;
					}
					else
					{
						// The key drops to 0 when the profile reference is removed, even though
						// profileID is part of the primary key.
						this._profileID = default(int);
					}
					this.SendPropertyChanged("tbScanProfiles");
				}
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
		
		/// <summary>
		/// Runs when a page is added to tbJobPages, so that page's reference points back at this
		/// row.
		/// </summary>
		private void attach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbScanResumes = this;
		}
		
		/// <summary>
		/// Runs when a page is removed from tbJobPages and clears that page's reference to this
		/// row.
		/// </summary>
		private void detach_tbJobPages(tbJobPages entity)
		{
			this.SendPropertyChanging();
			entity.tbScanResumes = null;
		}
	}
}
