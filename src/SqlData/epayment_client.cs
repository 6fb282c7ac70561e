/*
 * LINQ to SQL mapping of a row in dbo.epayment_clients, with string columns for login, password,
 * shop and API credentials plus several nullable flags. It links to one epayment_system and to
 * many epayment_balance rows. Every column setter follows one pattern: it does nothing when the
 * value is unchanged. Otherwise it raises PropertyChanging, writes the backing field and raises
 * PropertyChanged with the property name, which lets a tracking DataContext see the entity as
 * modified. The two associations keep both sides consistent by updating the foreign key and the
 * other side's collection when assigned.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Renrilix.Qiwi.SqlData
{
    [global::System.Data.Linq.Mapping.TableAttribute(Name = "dbo.epayment_clients")]
    public class epayment_client : global::System.ComponentModel.INotifyPropertyChanging, global::System.ComponentModel.INotifyPropertyChanged
    {

        /// <summary>
        /// One shared args object with an empty property name is passed on every PropertyChanging,
        /// so handlers of that event can't tell which member is about to change; PropertyChanged
        /// gets a fresh args object carrying the name.
        /// </summary>
        private static global::System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new global::System.ComponentModel.PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// LINQ to SQL writes these backing fields directly through the Storage names in the column
        /// attributes, so loading a row bypasses the setters and raises no events.
        /// </summary>
        private int _id_epayment_clients;

        private int _id_epayment_system;

        private int _id_clients;

        private string _login;

        private string _pass;

        private string _shop_id;

        private System.Nullable<decimal> _prc;

        private string _sc_id;

        private System.Nullable<int> _id_invtype;

        private System.Nullable<bool> _AC;

        private System.Nullable<bool> _PC;

        private System.Nullable<bool> _WM;

        private System.Nullable<bool> _GP;

        private System.Nullable<bool> _MC;

        private string _API_ID;

        private string _API_password;

        private global::System.Data.Linq.EntitySet<epayment_balance> _epayment_balances;

        private global::System.Data.Linq.EntityRef<epayment_system> _epayment_system;

        /// <summary>
        /// The EntitySet is given attach and detach callbacks, so adding or removing a balance sets
        /// that balance's back-reference; the EntityRef starts as default, meaning nothing loaded
        /// or assigned yet.
        /// </summary>
        public epayment_client()
        {
            this._epayment_balances = new global::System.Data.Linq.EntitySet<epayment_balance>(new global::System.Action<epayment_balance>(this.attach_epayment_balances), new global::System.Action<epayment_balance>(this.detach_epayment_balances));
            this._epayment_system = default(global::System.Data.Linq.EntityRef<epayment_system>);
        }

        /// <summary>
        /// IDENTITY and IsDbGenerated let the database pick the key, and AutoSync.OnInsert reads it
        /// back after an insert, so a new client reads 0 until SubmitChanges runs.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_epayment_clients", AutoSync = AutoSync.OnInsert, DbType = "Int NOT NULL IDENTITY", IsPrimaryKey = true, IsDbGenerated = true)]
        public int id_epayment_clients
        {
            get
            {
                return this._id_epayment_clients;
            }
            set
            {
                // The equality check keeps an unchanged assignment from raising events and marking
                // the entity modified.
                if ((this._id_epayment_clients != value))
                {
                    // PropertyChanging comes first so a change tracker can capture the old state
                    // before the field is overwritten.
                    this.SendPropertyChanging();
                    this._id_epayment_clients = value;
                    this.SendPropertyChanged("id_epayment_clients");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_epayment_system", DbType = "Int NOT NULL")]
        public int id_epayment_system
        {
            get
            {
                return this._id_epayment_system;
            }
            set
            {
                if ((this._id_epayment_system != value))
                {
                    // Once the epayment_system reference is loaded or assigned, the raw key can't
                    // change on its own, because it would disagree with the referenced entity;
                    // assign the epayment_system property instead, which also updates this key.
                    if (this._epayment_system.HasLoadedOrAssignedValue)
                    {
                        throw new global::System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_epayment_system = value;
                    this.SendPropertyChanged("id_epayment_system");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_clients", DbType = "Int NOT NULL")]
        public int id_clients
        {
            get
            {
                return this._id_clients;
            }
            set
            {
                if ((this._id_clients != value))
                {
                    this.SendPropertyChanging();
                    this._id_clients = value;
                    this.SendPropertyChanged("id_clients");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_login", DbType = "VarChar(50)")]
        public string login
        {
            get
            {
                return this._login;
            }
            set
            {
                if ((this._login != value))
                {
                    this.SendPropertyChanging();
                    this._login = value;
                    this.SendPropertyChanged("login");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_pass", DbType = "VarChar(50)")]
        public string pass
        {
            get
            {
                return this._pass;
            }
            set
            {
                if ((this._pass != value))
                {
                    this.SendPropertyChanging();
                    this._pass = value;
                    this.SendPropertyChanged("pass");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_shop_id", DbType = "VarChar(50)")]
        public string shop_id
        {
            get
            {
                return this._shop_id;
            }
            set
            {
                if ((this._shop_id != value))
                {
                    this.SendPropertyChanging();
                    this._shop_id = value;
                    this.SendPropertyChanged("shop_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_prc", DbType = "Decimal(28,4)")]
        public System.Nullable<decimal> prc
        {
            get
            {
                return this._prc;
            }
            set
            {
                if ((this._prc != value))
                {
                    this.SendPropertyChanging();
                    this._prc = value;
                    this.SendPropertyChanged("prc");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_sc_id", DbType = "VarChar(50)")]
        public string sc_id
        {
            get
            {
                return this._sc_id;
            }
            set
            {
                if ((this._sc_id != value))
                {
                    this.SendPropertyChanging();
                    this._sc_id = value;
                    this.SendPropertyChanged("sc_id");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_id_invtype", DbType = "Int")]
        public System.Nullable<int> id_invtype
        {
            get
            {
                return this._id_invtype;
            }
            set
            {
                if ((this._id_invtype != value))
                {
                    this.SendPropertyChanging();
                    this._id_invtype = value;
                    this.SendPropertyChanged("id_invtype");
                }
            }
        }

        /// <summary>
        /// AC, PC, WM, GP and MC are nullable bit columns with the same setter pattern, and null
        /// here maps to SQL NULL, not false.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_AC", DbType = "Bit")]
        public System.Nullable<bool> AC
        {
            get
            {
                return this._AC;
            }
            set
            {
                if ((this._AC != value))
                {
                    this.SendPropertyChanging();
                    this._AC = value;
                    this.SendPropertyChanged("AC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_PC", DbType = "Bit")]
        public System.Nullable<bool> PC
        {
            get
            {
                return this._PC;
            }
            set
            {
                if ((this._PC != value))
                {
                    this.SendPropertyChanging();
                    this._PC = value;
                    this.SendPropertyChanged("PC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_WM", DbType = "Bit")]
        public System.Nullable<bool> WM
        {
            get
            {
                return this._WM;
            }
            set
            {
                if ((this._WM != value))
                {
                    this.SendPropertyChanging();
                    this._WM = value;
                    this.SendPropertyChanged("WM");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_GP", DbType = "Bit")]
        public System.Nullable<bool> GP
        {
            get
            {
                return this._GP;
            }
            set
            {
                if ((this._GP != value))
                {
                    this.SendPropertyChanging();
                    this._GP = value;
                    this.SendPropertyChanged("GP");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_MC", DbType = "Bit")]
        public System.Nullable<bool> MC
        {
            get
            {
                return this._MC;
            }
            set
            {
                if ((this._MC != value))
                {
                    this.SendPropertyChanging();
                    this._MC = value;
                    this.SendPropertyChanged("MC");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_API_ID", DbType = "VarChar(50)")]
        public string API_ID
        {
            get
            {
                return this._API_ID;
            }
            set
            {
                if ((this._API_ID != value))
                {
                    this.SendPropertyChanging();
                    this._API_ID = value;
                    this.SendPropertyChanged("API_ID");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_API_password", DbType = "VarChar(150)")]
        public string API_password
        {
            get
            {
                return this._API_password;
            }
            set
            {
                if ((this._API_password != value))
                {
                    this.SendPropertyChanging();
                    this._API_password = value;
                    this.SendPropertyChanged("API_password");
                }
            }
        }

        /// <summary>
        /// ThisKey and OtherKey both name id_epayment_clients, so a balance belongs to this client
        /// when its column equals this row's key.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "epayment_client_epayment_balance", Storage = "_epayment_balances", ThisKey = "id_epayment_clients", OtherKey = "id_epayment_clients")]
        public EntitySet<epayment_balance> epayment_balances
        {
            get
            {
                return this._epayment_balances;
            }
            set
            {
                // Assign loads the given items into the existing EntitySet instead of replacing
                // the object, so the callbacks set in the constructor stay attached.
                this._epayment_balances.Assign(value);
            }
        }

        /// <summary>
        /// IsForeignKey marks this side as the key holder: this row's id_epayment_system refers to
        /// the parent's id_epayment_system.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name = "epayment_system_epayment_client", Storage = "_epayment_system", ThisKey = "id_epayment_system", OtherKey = "id_epayment_system", IsForeignKey = true)]
        public epayment_system epayment_system
        {
            get
            {
                return this._epayment_system.Entity;
            }
            set
            {
                epayment_system previousValue = this._epayment_system.Entity;
                // The body also runs when the reference was never loaded or assigned, even if both
                // values are null, so assigning null still marks it as assigned.
                if (((previousValue != value)
                            || (this._epayment_system.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before this client is removed from the old parent's
                        // list, so a call back into this setter with null finds previousValue null
                        // and HasLoadedOrAssignedValue true, and does nothing.
                        this._epayment_system.Entity = null;
                        previousValue.epayment_clients.Remove(this);
                    }
                    this._epayment_system.Entity = value;
                    if ((value != null))
                    {
                        // Adding this client to the new parent's collection and copying the
                        // parent's key keeps both sides in step. Moving from a system with id 1 to
                        // one with id 2 leaves the client only in the second list, with
                        // id_epayment_system at 2.
                        value.epayment_clients.Add(this);
                        this._id_epayment_system = value.id_epayment_system;
                    }
                    else
                    {
                        // With no parent, the key is reset to 0 directly on the field, which skips
                        // the id setter's guard and events; only the epayment_system change events
                        // fire.
                        this._id_epayment_system = default(int);
                    }
                    this.SendPropertyChanged("epayment_system");
                }
            }
        }

        public event global::System.ComponentModel.PropertyChangingEventHandler PropertyChanging;

        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The event is raised only when a handler is subscribed, and the LINQ to SQL change
        /// tracker relies on it through INotifyPropertyChanging.
        /// </summary>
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
                this.PropertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Called by the EntitySet when a balance is added; it raises PropertyChanging on this
        /// client, then points the balance back at it.
        /// </summary>
        private void attach_epayment_balances(epayment_balance entity)
        {
            this.SendPropertyChanging();
            entity.epayment_client = this;
        }

        /// <summary>
        /// Called when a balance is removed from the set; it raises PropertyChanging and sets the
        /// balance's epayment_client to null.
        /// </summary>
        private void detach_epayment_balances(epayment_balance entity)
        {
            this.SendPropertyChanging();
            entity.epayment_client = null;
        }
    }
}
