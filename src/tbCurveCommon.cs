/*
 * Maps one row of dbo.tbCurveCommon for LINQ to SQL: a point of a common curve whose key is the
 * profile, the curve type and the read value together. Every setter raises PropertyChanging before
 * a real change and PropertyChanged after it, which lets the data context track the row. The
 * references to tbCurveProfile and tbCurveType are kept in step with those parents' tbCurveCommon
 * sets and with the two key columns. Once a reference is loaded or assigned, its key column can no
 * longer be set directly.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;

namespace PresetGUI {
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.tbCurveCommon")]
    public class tbCurveCommon: INotifyPropertyChanging, INotifyPropertyChanged {
        private int _curveProfID;

        private int _curveTypeID;

        /// <summary>
        /// Third part of the key; Decimal(5,2) holds three digits before the point and two after,
        /// so at most 999.99.
        /// </summary>
        private decimal _valueReaded;
        
        /// <summary>
        /// Nullable, unlike valueReaded, so a point may have no current value.
        /// </summary>
        private System.Nullable<decimal> _valueCurrent;

        private System.Nullable<byte> _calculated;
        
        private EntityRef<tbCurveProfile> _tbCurveProfile;

        private EntityRef<tbCurveType> _tbCurveType;
        
        /// <summary>
        /// Both references start empty and not loaded, so the key columns can be set freely until a
        /// parent is assigned.
        /// </summary>
        public tbCurveCommon() {
            this._tbCurveProfile = default(EntityRef<tbCurveProfile>);
            this._tbCurveType = default(EntityRef<tbCurveType>);
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_curveProfID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int curveProfID {
            get {
                return this._curveProfID;
            }
            set {
                if ((this._curveProfID != value)) {
                    // Once a parent is loaded or assigned, the key must change through
                    // tbCurveProfile, so the ID and the parent object cannot disagree.
                    if (this._tbCurveProfile.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._curveProfID = value;
                    this.SendPropertyChanged("curveProfID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_curveTypeID", DbType = "Int NOT NULL", IsPrimaryKey = true)]
        public int curveTypeID {
            get {
                return this._curveTypeID;
            }
            set {
                if ((this._curveTypeID != value)) {
                    if (this._tbCurveType.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._curveTypeID = value;
                    this.SendPropertyChanged("curveTypeID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valueReaded", DbType = "Decimal(5,2) NOT NULL", IsPrimaryKey = true)]
        public decimal valueReaded {
            get {
                return this._valueReaded;
            }
            set {
                if ((this._valueReaded != value)) {
                    this.SendPropertyChanging();
                    this._valueReaded = value;
                    this.SendPropertyChanged("valueReaded");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_valueCurrent", DbType = "Decimal(5,2)")]
        public System.Nullable<decimal> valueCurrent {
            get {
                return this._valueCurrent;
            }
            set {
                if ((this._valueCurrent != value)) {
                    this.SendPropertyChanging();
                    this._valueCurrent = value;
                    this.SendPropertyChanged("valueCurrent");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_calculated", DbType = "TinyInt")]
        public System.Nullable<byte> calculated {
            get {
                return this._calculated;
            }
            set {
                if ((this._calculated != value)) {
                    this.SendPropertyChanging();
                    this._calculated = value;
                    this.SendPropertyChanged("calculated");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "tbCurveProfile_tbCurveCommon", Storage = "_tbCurveProfile", ThisKey = "curveProfID", OtherKey = "curveProfID", IsForeignKey = true)]
        public tbCurveProfile tbCurveProfile {
            get {
                return this._tbCurveProfile.Entity;
            }
            set {
                tbCurveProfile previousValue = this._tbCurveProfile.Entity;
                // The second test lets a first assignment through even when it equals the empty
                // entity, null, so the reference counts as assigned afterwards.
                if (((previousValue != value) 
                            || (this._tbCurveProfile.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // Clearing the reference before Remove means that when the parent's detach
                        // callback sets this property to null, it finds previousValue null and the
                        // reference assigned, so it does nothing and the call does not recurse.
                        this._tbCurveProfile.Entity = null;
                        previousValue.tbCurveCommon.Remove(this);
                    }
                    this._tbCurveProfile.Entity = value;
                    if ((value != null)) {
                        // Add runs the parent's attach callback, which sets this property to value
                        // again; now previousValue equals value and the reference is assigned, so
                        // that call returns without effect.
                        value.tbCurveCommon.Add(this);
                        // The field is written directly, skipping the guard in curveProfID's
                        // setter, which would throw here because a parent has just been assigned.
                        this._curveProfID = value.curveProfID;
                    }
                    else {
                        // With no parent, the key falls back to 0.
                        this._curveProfID = default(int);
                    }
                    this.SendPropertyChanged("tbCurveProfile");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "tbCurveType_tbCurveCommon", Storage = "_tbCurveType", ThisKey = "curveTypeID", OtherKey = "curveTypeID", IsForeignKey = true)]
        public tbCurveType tbCurveType {
            get {
                return this._tbCurveType.Entity;
            }
            set {
                tbCurveType previousValue = this._tbCurveType.Entity;
                if (((previousValue != value) 
                            || (this._tbCurveType.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        this._tbCurveType.Entity = null;
                        previousValue.tbCurveCommon.Remove(this);
                    }
                    this._tbCurveType.Entity = value;
                    if ((value != null)) {
                        // Same handshake as for the profile: the parent's attach callback finds
                        // the reference already set, and curveTypeID is copied without going
                        // through its setter's guard.
                        value.tbCurveCommon.Add(this);
                        this._curveTypeID = value.curveTypeID;
                    }
                    else {
                        this._curveTypeID = default(int);
                    }
                    this.SendPropertyChanged("tbCurveType");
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

        /// <summary>
        /// One shared argument with an empty property name serves every PropertyChanging notice,
        /// meaning any property may change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        protected virtual void SendPropertyChanged(String propertyName) {
            if ((this.PropertyChanged != null)) {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
