/*
 * Maps rows of the dbo.tbScanParser table to objects that LINQ to SQL can load, track and write
 * back. Each column setter acts only when the value really changes: it raises PropertyChanging,
 * stores the value, then raises PropertyChanged, so a change tracker hears of the edit before the
 * field moves. The typeID column and the tbScanParserTypes reference are kept in step. Assigning
 * the reference copies its key, and once the reference is loaded or assigned the key can no longer
 * be set on its own.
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
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbScanParser")]
	public class tbScanParser : INotifyPropertyChanging, INotifyPropertyChanged
	{

		private int _orderPart;
		
		private int _typeID;
		
		private string _format;
		
		private byte _locked;

		/// <summary>
		/// Left at default, so it is neither loaded nor assigned; while it stays in that state,
		/// typeID may still be set directly.
		/// </summary>
		private EntityRef<tbScanParserTypes> _tbScanParserTypes;
		public tbScanParser()
		{
			this._tbScanParserTypes = default(EntityRef<tbScanParserTypes>);
		}
		
		/// <summary>
		/// orderPart alone is the primary key; no other column takes part in this row's identity.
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
					// Once the reference holds a value, a direct key change would make the two
					// disagree, so this throws; change tbScanParserTypes instead, which rewrites
					// _typeID itself.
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
				// The second test lets assigning null to a never-loaded reference still run, which
				// marks it assigned and resets _typeID to 0.
				if (((previousValue != value) 
							|| (this._tbScanParserTypes.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// Entity is cleared before Remove so that a callback setting this property
						// to null finds null equal to null on an assigned reference and returns
						// without recursing.
						this._tbScanParserTypes.Entity = null;
						previousValue.tbScanParser.Remove(this);
					}
					this._tbScanParserTypes.Entity = value;
					if ((value != null))
					{
						value.tbScanParser.Add(this);
						this._typeID = value.typeID;
					}
					else
					{
						this._typeID = default(int);
					}
					this.SendPropertyChanged("tbScanParserTypes");
				}
			}
		}

		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging() {
			// Reading the event into a local first means a handler removed between the null test
			// and the call cannot leave a null delegate to invoke.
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
}
