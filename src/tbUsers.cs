/*
 * Maps one row of dbo.tbUsers for LINQ to SQL. Each column property keeps its value in the private
 * field named by its Storage, and a setter that really changes a value raises PropertyChanging
 * before the write and PropertyChanged after it, which is how a DataContext tracks the change. The
 * two associations keep both ends in step. Pages added to or removed from the tbJobPages set get
 * their tbUsers reference set or cleared through the attach and detach callbacks. Assigning
 * tbGroups moves this user between the groups' tbUsers sets and copies the group's key into
 * groupID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Linq;

namespace PresetGUI {
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.tbUsers")]
    public class tbUsers
        : INotifyPropertyChanging, INotifyPropertyChanged 
    {
        
        /// <summary>
        /// The database assigns this identity key. AutoSync.OnInsert reads it back into this field
        /// after the row is inserted, so a new user holds 0 until changes are submitted.
        /// </summary>
        private int _userID;

        private string _userName;

        private string _password;
        
        private string _name;
        
        private System.Nullable<int> _groupID;

        private string _languageCod;
        
        private System.Nullable<byte> _active;
        
        /// <summary>
        /// The rows of tbJobPages whose userID equals this user's userID, as declared by the
        /// association on the tbJobPages property.
        /// </summary>
        private EntitySet<tbJobPages> _tbJobPages;

        
        /// <summary>
        /// Starts with no loaded or assigned value (HasLoadedOrAssignedValue is false), which is
        /// what lets groupID be set directly on a new user.
        /// </summary>
        private EntityRef<tbGroups> _tbGroups;
        
        public tbUsers() {
            // Wiring the callbacks here means every page added to the set gets this user as its
            // tbUsers, and every page removed gets null.
            this._tbJobPages = new EntitySet<tbJobPages>(new Action<tbJobPages>(this.attach_tbJobPages), new Action<tbJobPages>(this.detach_tbJobPages));
            this._tbGroups = default(EntityRef<tbGroups>);
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_userID", AutoSync = global::System.Data.Linq.Mapping.AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int userID {
            get {
                return this._userID;
            }
            set {
                // Assigning the value the field already holds raises no events, so the row is not
                // marked as changed.
                if ((this._userID != value)) {
                    this.SendPropertyChanging();
                    this._userID = value;
                    this.SendPropertyChanged("userID");
                }
            }
        }
        
        /// <summary>
        /// The VarChar lengths in the mappings are not checked by these setters. A longer string is
        /// accepted here, and only the database can refuse it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_userName", DbType = "VarChar(10)")]
        public string userName {
            get {
                return this._userName;
            }
            set {
                if ((this._userName != value)) {
                    this.SendPropertyChanging();
                    this._userName = value;
                    this.SendPropertyChanged("userName");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_password", DbType = "VarChar(35)")]
        public string password {
            get {
                return this._password;
            }
            set {
                if ((this._password != value)) {
                    this.SendPropertyChanging();
                    this._password = value;
                    this.SendPropertyChanged("password");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_name", DbType = "VarChar(20)")]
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
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_groupID", DbType = "Int")]
        public System.Nullable<int> groupID {
            get {
                return this._groupID;
            }
            set {
                // The check only runs for a different value. Once the group reference has been
                // loaded or assigned, a new key would disagree with it, so the key has to change
                // through tbGroups instead.
                if ((this._groupID != value)) {
                    if (this._tbGroups.HasLoadedOrAssignedValue) {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._groupID = value;
                    this.SendPropertyChanged("groupID");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_languageCod", DbType = "VarChar(10)")]
        public string languageCod {
            get {
                return this._languageCod;
            }
            set {
                if ((this._languageCod != value)) {
                    this.SendPropertyChanging();
                    this._languageCod = value;
                    this.SendPropertyChanged("languageCod");
                }
            }
        }
        
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_active", DbType = "TinyInt")]
        public System.Nullable<byte> active {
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
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "tbUsers_tbJobPages", Storage = "_tbJobPages", ThisKey = "userID", OtherKey = "userID")]
        public EntitySet<tbJobPages> tbJobPages {
            get {
                return this._tbJobPages;
            }
            set {
                // Assign copies the given entities into the existing EntitySet rather than
                // replacing the field, so the attach and detach callbacks stay wired.
                this._tbJobPages.Assign(value);
            }
        }
        
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "tbGroups_tbUsers", Storage = "_tbGroups", ThisKey = "groupID", OtherKey = "groupID", IsForeignKey = true)]
        public tbGroups tbGroups {
            get {
                return this._tbGroups.Entity;
            }
            set {
                tbGroups previousValue = this._tbGroups.Entity;
                // The setter also goes on when the reference was never loaded or assigned.
                // Assigning null to a fresh user therefore still marks the reference as assigned,
                // and from then on a change through the groupID setter throws.
                if (((previousValue != value) 
                            || (this._tbGroups.HasLoadedOrAssignedValue == false))) {
                    this.SendPropertyChanging();
                    if ((previousValue != null)) {
                        // Entity is cleared before the old group's set is changed. If that Remove
                        // comes back into this setter with null, the check above then finds
                        // nothing to change.
                        this._tbGroups.Entity = null;
                        previousValue.tbUsers.Remove(this);
                    }
                    this._tbGroups.Entity = value;
                    if ((value != null)) {
                        value.tbUsers.Add(this);
                        // The key is written to the field directly, because the groupID setter
                        // would throw now that the reference has a value, and no groupID change is
                        // raised. For example, a group with groupID 5 gives _groupID 5, and null
                        // gives a null _groupID.
                        this._groupID = value.groupID;
                    }
                    else {
                        this._groupID = default(Nullable<int>);
                    }
                    this.SendPropertyChanged("tbGroups");
                }
            }
        }

        /// <summary>
        /// One shared argument object with an empty property name serves every changing event, so
        /// PropertyChanging handlers cannot tell which property is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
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

        private void attach_tbJobPages(tbJobPages entity) {
            // The user raises its own changing event because adding a page changes this side of
            // the association, then points the page back at this user.
            this.SendPropertyChanging();
            entity.tbUsers = this;
        }
        
        private void detach_tbJobPages(tbJobPages entity) {
            this.SendPropertyChanging();
            entity.tbUsers = null;
        }
    }
}
