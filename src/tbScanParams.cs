/*
 * Maps dbo.tbScanParams rows, a set of folder paths and numeric options, to change-tracked objects
 * that have no associations to other tables. Every setter compares the old and new values, and
 * only on a difference raises PropertyChanging, writes the field and raises PropertyChanged.
 * Binding or a tracking context therefore sees each real edit once.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanParams")]
	public class tbScanParams : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private int _paramsID;
		
		private string _folder_entry;
		
		private string _folder_tmp;
		
		private string _folder_bak;
		
		private string _folder_thumb;
		
		private int _wait_time;
		
		private byte _generate_thumb;
		
		private byte _maintain_historic;

		/// <summary>
		/// Nothing to set up: there are no child sets or references, and the fields start at 0 or
		/// null.
		/// </summary>
		public tbScanParams()
		{
		}
		
		/// <summary>
		/// Identity key: the database assigns it on insert and AutoSync reads it back, so a new row
		/// does not need it set.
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
		
		/// <summary>
		/// VarChar(100) NOT NULL with CanBeNull=false makes folder_entry and folder_tmp required,
		/// while folder_bak and folder_thumb below may be null.
		/// </summary>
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
		
		/// <summary>
		/// Plain Int column; the setter accepts any int, including zero and negatives, without
		/// checking.
		/// </summary>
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
		
		/// <summary>
		/// TinyInt maps to byte, so values run from 0 to 255, and nothing here limits them further.
		/// </summary>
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

		/// <summary>
		/// PropertyChanging always carries the shared empty-name args, while PropertyChanged names
		/// the property that changed.
		/// </summary>
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// The local copy keeps a handler that unsubscribes on another thread between the test
			// and the call from causing a null invocation.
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
		/// The static initializer runs before any instance is created, so the field is ready even
		/// though it is declared after its users.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
