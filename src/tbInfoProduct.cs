/*
 * Maps dbo.tbInfoProduct, holding a nullable version number and two free-text fields, client and
 * comments. Unlike the other entity classes it raises no change notifications, and its setters
 * write a field only when the new value differs.
 */
#pragma warning disable 1591

namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbInfoProduct")]
	public class tbInfoProduct
	{
		private System.Nullable<decimal> _version;
		
		private string _comments;
		
		private string _client;
		
		public tbInfoProduct()
		{
		}

		/// <summary>
		/// Decimal(4,2) keeps two digits after the point and two before it, so stored values run up
		/// to 99.99; null means the column is empty.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_version", DbType="Decimal(4,2)")]
		public System.Nullable<decimal> version
		{
			get
			{
				return this._version;
			}
			set
			{
				if ((this._version != value))
				{
					this._version = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comments", DbType="VarChar(100)")]
		public string comments
		{
			get
			{
				return this._comments;
			}
			set
			{
				if ((this._comments != value))
				{
					this._comments = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_client", DbType="VarChar(100)")]
		public string client
		{
			get
			{
				return this._client;
			}
			set
			{
				if ((this._client != value))
				{
					this._client = value;
				}
			}
		}
	}
}

#pragma warning restore 1591
