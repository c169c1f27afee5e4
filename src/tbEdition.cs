/*
 * Maps one row of the dbo.tbEdition table for LINQ to SQL, keyed jointly by editionCode and
 * pubCode. Each column setter raises PropertyChanging before it stores the value and
 * PropertyChanged after, so a tracking DataContext can record the old state first. The entity
 * links to one tbPublications parent and to a set of tbJobs children. Both links are kept
 * consistent from either side through the association setters and the attach/detach callbacks, and
 * pubCode is copied from the parent whenever the parent reference changes.
 */
namespace PresetGUI
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.tbEdition")]
	public class tbEdition : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private string _editionCode;
		
		private string _pubCode;
		
		private string _description;
		
		private byte _active;
		
		private EntitySet<tbJobs> _tbJobs;
		
		private EntityRef<tbPublications> _tbPublications;
		
		public tbEdition()
		{
			// These callbacks run when a tbJobs is added to or removed from the set, pointing that
			// job back at this edition or clearing it, so both sides agree.
			this._tbJobs = new EntitySet<tbJobs>(new Action<tbJobs>(this.attach_tbJobs), new Action<tbJobs>(this.detach_tbJobs));
			this._tbPublications = default(EntityRef<tbPublications>);
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_editionCode", DbType="VarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string editionCode
		{
			get
			{
				return this._editionCode;
			}
			set
			{
				// Assigning an equal value returns without notifying, so the entity is not marked
				// as changed.
				if ((this._editionCode != value))
				{
					this.SendPropertyChanging();
					this._editionCode = value;
					this.SendPropertyChanged("editionCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_pubCode", DbType="VarChar(5) NOT NULL", CanBeNull=false, IsPrimaryKey=true)]
		public string pubCode
		{
			get
			{
				return this._pubCode;
			}
			set
			{
				if ((this._pubCode != value))
				{
					// Once a parent publication is loaded or assigned, the key can change only
					// through tbPublications, so it cannot disagree with the parent's pubCode.
					if (this._tbPublications.HasLoadedOrAssignedValue)
					{
						throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
					}
					this.SendPropertyChanging();
					this._pubCode = value;
					this.SendPropertyChanged("pubCode");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="VarChar(100) NOT NULL", CanBeNull=false)]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_active", DbType="TinyInt NOT NULL")]
		public byte active
		{
			get
			{
				return this._active;
			}
			set
			{
				if ((this._active != value))
				{
					this.SendPropertyChanging();
					this._active = value;
					this.SendPropertyChanged("active");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbEdition_tbJobs", Storage="_tbJobs", ThisKey="editionCode,pubCode", OtherKey="editionCode,pubCode")]
		public EntitySet<tbJobs> tbJobs
		{
			get
			{
				return this._tbJobs;
			}
			set
			{
				// Assign replaces the set's contents in place rather than the field itself, so the
				// attach/detach callbacks still fire for each job.
				this._tbJobs.Assign(value);
			}
		}
		
		[global::System.Data.Linq.Mapping.AssociationAttribute(Name="tbPublications_tbEdition", Storage="_tbPublications", ThisKey="pubCode", OtherKey="pubCode", IsForeignKey=true)]
		public tbPublications tbPublications
		{
			get
			{
				return this._tbPublications.Entity;
			}
			set
			{
				tbPublications previousValue = this._tbPublications.Entity;
				// The second test lets assigning null to a never-loaded reference still mark it as
				// assigned.
				if (((previousValue != value) 
							|| (this._tbPublications.HasLoadedOrAssignedValue == false)))
				{
					this.SendPropertyChanging();
					if ((previousValue != null))
					{
						// The reference is cleared before Remove, so if that removal sets
						// tbPublications back to null, this setter sees no change and stops.
						this._tbPublications.Entity = null;
						previousValue.tbEdition.Remove(this);
					}
					this._tbPublications.Entity = value;
					if ((value != null))
					{
						value.tbEdition.Add(this);
						// The private field is written directly because the pubCode setter would
						// now throw, the reference having a value.
						this._pubCode = value.pubCode;
					}
					else
					{
						this._pubCode = default(string);
					}
					this.SendPropertyChanged("tbPublications");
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
		
		private void attach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbEdition = this;
		}
		
		private void detach_tbJobs(tbJobs entity)
		{
			this.SendPropertyChanging();
			entity.tbEdition = null;
		}

		/// <summary>
		/// One shared instance is reused for every changing notification instead of allocating one
		/// per call.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
	}
}
