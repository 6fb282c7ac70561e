/*
 * Maps the "renrilix" database to LINQ to SQL entity classes: a context exposes one table per
 * entity type, and the epayment_system and epayment_state classes map their rows. Each property
 * setter on these two classes raises PropertyChanging before writing and PropertyChanged after,
 * and only when the value differs, so the context's change tracking sees real edits only. Each
 * parent entity owns an EntitySet of child rows whose attach and detach callbacks set or clear the
 * child's back-reference. This keeps both ends of an association consistent when rows are added or
 * removed on either side.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.ComponentModel;

namespace Renrilix.Qiwi.SqlData
{
	/// <summary>
	/// LINQ to SQL context for the "renrilix" database. All constructors share one attribute mapping
	/// source, which is built once per process.
	/// </summary>
	[global::System.Data.Linq.Mapping.DatabaseAttribute(Name="renrilix")]
	public class QiwiPaymentDataContext : System.Data.Linq.DataContext
	{
		static System.Data.Linq.Mapping.MappingSource mappingSource = new AttributeMappingSource();
		
		/// <summary>
		/// Takes its connection string from the application settings entry
		/// renrilixConnectionString.
		/// </summary>
		public QiwiPaymentDataContext() : 
				base(global::Renrilix.Qiwi.Properties.Settings.Default.renrilixConnectionString, mappingSource)
		{
		}
		
		public QiwiPaymentDataContext(string connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Uses an existing ADO.NET connection object instead of building one from a string.
		/// </summary>
		public QiwiPaymentDataContext(System.Data.IDbConnection connection) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// These two overloads use the caller's mapping source instead of the shared static one;
		/// the parameter shadows the static field of the same name.
		/// </summary>
		public QiwiPaymentDataContext(string connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		public QiwiPaymentDataContext(System.Data.IDbConnection connection, System.Data.Linq.Mapping.MappingSource mappingSource) : 
				base(connection, mappingSource)
		{
		}
		
		/// <summary>
		/// Each table property asks the context for its table of that entity type; queries built on
		/// it run only when enumerated, and inserts or deletes on it are written on SubmitChanges.
		/// </summary>
		public System.Data.Linq.Table<epayment_system> epayment_systems
		{
			get { return this.GetTable<epayment_system>(); }
		}
		
		public System.Data.Linq.Table<epayment_state> epayment_states
		{
			get { return this.GetTable<epayment_state>(); }
		}

        public System.Data.Linq.Table<epayment_balance> epayment_balances
        {
            get { return this.GetTable<epayment_balance>(); }
        }

        public System.Data.Linq.Table<client> clients
        {
            get { return this.GetTable<client>(); }
        }

        public System.Data.Linq.Table<epayment_client> epayment_clients
        {
            get { return this.GetTable<epayment_client>(); }
        }

    }

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.epayment_system")]
	public class epayment_system : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging listeners learn
		/// only that some member of the object is about to change, not which one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_epayment_system;
		
		private string _name;
		
		private string _http;
		
		private string _logo;
		
		private string _logo_ico;

        private EntitySet<epayment_client> _epayment_clients;

        public epayment_system()
		{
			// The callbacks run whenever a child is added to or removed from the set, so the
			// child's epayment_system reference follows the collection.
			this._epayment_clients = new EntitySet<epayment_client>(new Action<epayment_client>(this.attach_epayment_clients), new Action<epayment_client>(this.detach_epayment_clients));
		}

		/// <summary>
		/// Primary key; the association below matches it against each child's id_epayment_system
		/// column.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_epayment_system", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_epayment_system
		{
			get
			{
				return this._id_epayment_system;
			}
			set
			{
				// Equal values skip both notifications; for example, assigning 3 when the field
				// already holds 3 raises nothing and leaves the entity unmodified.
				if ((this._id_epayment_system != value))
				{
					this.SendPropertyChanging();
					this._id_epayment_system = value;
					this.SendPropertyChanged("id_epayment_system");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_http", DbType="VarChar(500)")]
		public string http
		{
			get
			{
				return this._http;
			}
			set
			{
				if ((this._http != value))
				{
					this.SendPropertyChanging();
					this._http = value;
					this.SendPropertyChanged("http");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logo", DbType="VarChar(50)")]
		public string logo
		{
			get
			{
				return this._logo;
			}
			set
			{
				if ((this._logo != value))
				{
					this.SendPropertyChanging();
					this._logo = value;
					this.SendPropertyChanged("logo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_logo_ico", DbType="VarChar(50)")]
		public string logo_ico
		{
			get
			{
				return this._logo_ico;
			}
			set
			{
				if ((this._logo_ico != value))
				{
					this.SendPropertyChanging();
					this._logo_ico = value;
					this.SendPropertyChanged("logo_ico");
				}
			}
		}

        /// <summary>
        /// One-to-many link: children are the epayment_client rows whose id_epayment_system equals
        /// this row's key.
        /// </summary>
        [Association(Name = "epayment_system_epayment_client", Storage = "_epayment_clients", ThisKey = "id_epayment_system", OtherKey = "id_epayment_system")]
        public EntitySet<epayment_client> epayment_clients
        {
            get
            {
                return this._epayment_clients;
            }
            set
            {
                // Assign replaces the contents of the existing set rather than the set object, so
                // the attach and detach callbacks still fire for each item.
                this._epayment_clients.Assign(value);
            }
        }

        public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Called before a field is written, so a change tracker listening here can record the
		/// original values first.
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
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

        /// <summary>
        /// Notifying before linking marks this parent as changing as well, then points the new
        /// child at this system.
        /// </summary>
        private void attach_epayment_clients(epayment_client entity)
        {
            this.SendPropertyChanging();
            entity.epayment_system = this;
        }

        /// <summary>
        /// Clears the child's reference when it leaves the set, leaving it with no parent system.
        /// </summary>
        private void detach_epayment_clients(epayment_client entity)
        {
            this.SendPropertyChanging();
            entity.epayment_system = null;
        }
    }

	/// <summary>
	/// Maps the payment state rows; same change notification and child-set pattern as
	/// epayment_system, with balance rows as children.
	/// </summary>
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.epayment_state")]
	public class epayment_state : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private int _id_epayment_state;
		
		private string _name;

        private EntitySet<epayment_balance> _epayment_balances;

        public epayment_state()
		{
			// The callbacks keep each balance row's epayment_state reference in step with
			// membership in this set.
			this._epayment_balances = new EntitySet<epayment_balance>(new Action<epayment_balance>(this.attach_epayment_balances), new Action<epayment_balance>(this.detach_epayment_balances));
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_epayment_state", DbType="Int NOT NULL", IsPrimaryKey=true)]
		public int id_epayment_state
		{
			get
			{
				return this._id_epayment_state;
			}
			set
			{
				if ((this._id_epayment_state != value))
				{
					this.SendPropertyChanging();
					this._id_epayment_state = value;
					this.SendPropertyChanged("id_epayment_state");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(50)")]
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

        /// <summary>
        /// Children are the epayment_balance rows whose id_epayment_state equals this state's key.
        /// </summary>
        [Association(Name = "epayment_state_epayment_balance", Storage = "_epayment_balances", ThisKey = "id_epayment_state", OtherKey = "id_epayment_state")]
        public EntitySet<epayment_balance> epayment_balances
        {
            get
            {
                return this._epayment_balances;
            }
            set
            {
                // Replaces the contents in place, so callbacks fire for each balance added or
                // removed.
                this._epayment_balances.Assign(value);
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
        /// Marks this state as changing, then points the added balance row at it.
        /// </summary>
        private void attach_epayment_balances(epayment_balance entity)
        {
            this.SendPropertyChanging();
            entity.epayment_state = this;
        }

        /// <summary>
        /// Marks this state as changing, then clears the removed balance row's state reference.
        /// </summary>
        private void detach_epayment_balances(epayment_balance entity)
        {
            this.SendPropertyChanging();
            entity.epayment_state = null;
        }
    }
}
