/*
 * Maps one row of the dbo.epayment_balance table to an object for LINQ to SQL, with one property
 * per column and two foreign-key links, to an epayment_state and to an epayment_client. Each
 * column setter compares the new value with the stored one. Only when they differ does it raise
 * PropertyChanging before writing the field and PropertyChanged with the property name after,
 * which is how a DataContext learns which rows need updating. The key fields _id_epayment_state
 * and _id_epayment_clients are shared between their int properties and the matching association
 * properties. Once an associated object is loaded or assigned, the key can change only through the
 * association, whose setter also keeps the other side's epayment_balances collection in step.
 */
namespace Renrilix.Qiwi.SqlData
{
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.ComponentModel;
    using System;
    
    /// <summary>
    /// Implementing both change-notification interfaces lets the DataContext track edits through
    /// these events rather than keeping a full copy of every loaded row for comparison.
    /// </summary>
    [Table(Name="dbo.epayment_balance")]
    public class epayment_balance : INotifyPropertyChanging, INotifyPropertyChanged
    {
        /// <summary>
        /// One static instance is passed by every PropertyChanging call on every row, so no
        /// allocation happens per change. Because it is the same object for every property, it does
        /// not tell handlers which member is about to change.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
        
        /// <summary>
        /// Backing field for the identity key. It stays 0 on a new object until the database
        /// assigns a value on insert.
        /// </summary>
        private int _id_epayment_balance;
        
        /// <summary>
        /// Nullable parent-row id. Nothing in this class links it to another epayment_balance
        /// object, so it is a plain value with no guard.
        /// </summary>
        private System.Nullable<int> _id_epayment_balance_parent;
        
        /// <summary>
        /// Shared by the id_epayment_clients property and the epayment_client association, whose
        /// setter writes this field directly.
        /// </summary>
        private int _id_epayment_clients;
        
        /// <summary>
        /// Unlike _id_epayment_clients, no association uses this field, so its setter has no
        /// loaded-reference check.
        /// </summary>
        private int _id_clients;

        /// <summary>
        /// Shared by the id_epayment_state property and the epayment_state association, whose
        /// setter writes this field directly.
        /// </summary>
        private int _id_epayment_state;

        private System.Nullable<int> _zc_number;

        private System.Nullable<decimal> _summa_rur;

        private string _first_name;

        private string _last_name;

        private string _email;

        private string _comment;

        private string _sys_person;

        private System.Nullable<System.DateTime> _sys_date;

        private System.Nullable<int> _id_operation;

        private System.Nullable<long> _invoice_id;

        private string _order_id;

        private string _card_number;

        private string _card_holder;

        private string _expire_date;

        private System.Nullable<System.DateTime> _last_check_date;

        private System.Nullable<System.DateTime> _updated_date;

        private System.Nullable<System.DateTime> _end_date;

        private string _ID_statement;

        private System.Nullable<int> _ID_invtype;

        private System.Nullable<bool> _payment_performed;

        private string _branchNumber;

        private System.Nullable<byte> _alfaclick_state_id;

        private string _alfaclick_invoice_reason;

        private string _ip;

        private System.Nullable<bool> _is_test;

        private string _payment_type;

        private string _payment_type_ru;

        private System.Nullable<System.DateTime> _payment_date_time;

        /// <summary>
        /// Held as plain text. Nothing in this class parses or validates the content on assignment.
        /// </summary>
        private string _response_xml;

        private System.Nullable<long> _clientOrderId;

        private string _return_payment_response;

        private System.Nullable<decimal> _return_summa_rur;

        private System.Nullable<System.DateTime> _return_payment_date_time;

        private string _extras;

        private string _qiwi_status;

        /// <summary>
        /// Holders for the two related rows. HasLoadedOrAssignedValue on each one decides whether
        /// the matching key property may still be set directly.
        /// </summary>
        private EntityRef<epayment_state> _epayment_state;

        private EntityRef<epayment_client> _epayment_client;

        /// <summary>
        /// Both references start as empty holders that are neither loaded nor assigned, so the key
        /// properties stay freely settable until an association is assigned or loaded.
        /// </summary>
        public epayment_balance()
        {
            _epayment_state = default(EntityRef<epayment_state>);
            _epayment_client = default(EntityRef<epayment_client>);
        }

        /// <summary>
        /// The database generates this key, and AutoSync.OnInsert makes LINQ to SQL copy the new
        /// value back into this property after SubmitChanges inserts the row, moving it from 0 to
        /// the issued identity. The DbType text is split across two literals that join into one
        /// type name.
        /// </summary>
        [Column(Storage="_id_epayment_balance", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTI" +
            "TY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_epayment_balance
        {
            get
            {
                return this._id_epayment_balance;
            }
            set
            {
                // The inequality check means that assigning the current value raises no events, so
                // the row is not marked as changed.
                if ((this._id_epayment_balance != value))
                {
                    // PropertyChanging must fire before the field is overwritten, because the
                    // change tracker captures the original value at that moment. Moving it after
                    // the assignment would record the new value as the original.
                    this.SendPropertyChanging();
                    this._id_epayment_balance = value;
                    // The string passed here must match the property name exactly, or listeners
                    // bound by name will not update.
                    this.SendPropertyChanged("id_epayment_balance");
                }
            }
        }
        
        [Column(Storage="_id_epayment_balance_parent", DbType="Int")]
        public System.Nullable<int> id_epayment_balance_parent
        {
            get
            {
                return this._id_epayment_balance_parent;
            }
            set
            {
                // This is a nullable comparison. Null against null counts as equal and raises
                // nothing, while null against 5, or 5 against 6, counts as a change.
                if ((this._id_epayment_balance_parent != value))
                {
                    this.SendPropertyChanging();
                    this._id_epayment_balance_parent = value;
                    this.SendPropertyChanged("id_epayment_balance_parent");
                }
            }
        }
        
        [Column(Storage="_id_epayment_clients", DbType="Int NOT NULL")]
        public int id_epayment_clients
        {
            get
            {
                return this._id_epayment_clients;
            }
            set
            {
                if ((this._id_epayment_clients != value))
                {
                    // If the epayment_client reference is loaded or assigned, changing the raw key
                    // would leave it naming a different row than the object, so this throws
                    // ForeignKeyReferenceAlreadyHasValueException. Change the client through the
                    // epayment_client property instead. Setting the key to its current value never
                    // throws, because the check sits inside the inequality test.
                    if (this._epayment_client.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_epayment_clients = value;
                    this.SendPropertyChanged("id_epayment_clients");
                }
            }
        }
        
        /// <summary>
        /// IsPrimaryKey and IsDbGenerated are spelled out as false, which are also the
        /// ColumnAttribute defaults, so this maps the same as a bare Column.
        /// </summary>
        [Column(Storage="_id_clients", DbType="Int NOT NULL", IsPrimaryKey=false, IsDbGenerated=false)]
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
        
        [Column(Storage="_id_epayment_state", DbType="Int NOT NULL")]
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
                    // This is the same guard as on id_epayment_clients, tied here to
                    // epayment_state. Once that object is loaded or assigned, the id can move only
                    // by assigning a different epayment_state.
                    if (this._epayment_state.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_epayment_state = value;
                    this.SendPropertyChanged("id_epayment_state");
                }
            }
        }
        
        [Column(Storage="_zc_number", DbType="Int", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<int> zc_number
        {
            get
            {
                return this._zc_number;
            }
            set
            {
                if ((this._zc_number != value))
                {
                    this.SendPropertyChanging();
                    this._zc_number = value;
                    this.SendPropertyChanged("zc_number");
                }
            }
        }
        
        /// <summary>
        /// Decimal(28,4) maps to System.Decimal, but the column keeps only four fractional digits,
        /// so a value such as 10.12345 does not come back unchanged after a save and reload.
        /// </summary>
        [Column(Storage="_summa_rur", DbType="Decimal(28,4)", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<decimal> summa_rur
        {
            get
            {
                return this._summa_rur;
            }
            set
            {
                // Decimal equality is by value, so changing 10.5 to 10.50 counts as no change and
                // raises no events.
                if ((this._summa_rur != value))
                {
                    this.SendPropertyChanging();
                    this._summa_rur = value;
                    this.SendPropertyChanged("summa_rur");
                }
            }
        }
        
        /// <summary>
        /// VarChar is a non-Unicode column type, so characters outside the server's code page may
        /// not be stored as typed. The setter checks neither length nor content, and the
        /// 50-character limit exists only in the column definition.
        /// </summary>
        [Column(Storage="_first_name", DbType="VarChar(50)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string first_name
        {
            get
            {
                return this._first_name;
            }
            set
            {
                // For strings, != compares contents rather than references, so an equal but
                // separate string raises nothing. Null compared with any non-null string counts as
                // a change.
                if ((this._first_name != value))
                {
                    this.SendPropertyChanging();
                    this._first_name = value;
                    this.SendPropertyChanged("first_name");
                }
            }
        }
        
        [Column(Storage="_last_name", DbType="VarChar(50)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string last_name
        {
            get
            {
                return this._last_name;
            }
            set
            {
                if ((this._last_name != value))
                {
                    this.SendPropertyChanging();
                    this._last_name = value;
                    this.SendPropertyChanged("last_name");
                }
            }
        }
        
        [Column(Storage="_email", DbType="VarChar(50)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string email
        {
            get
            {
                return this._email;
            }
            set
            {
                if ((this._email != value))
                {
                    this.SendPropertyChanging();
                    this._email = value;
                    this.SendPropertyChanged("email");
                }
            }
        }
        
        [Column(Storage="_comment", DbType="VarChar(500)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string comment
        {
            get
            {
                return this._comment;
            }
            set
            {
                if ((this._comment != value))
                {
                    this.SendPropertyChanging();
                    this._comment = value;
                    this.SendPropertyChanged("comment");
                }
            }
        }
        
        [Column(Storage="_sys_person", DbType="VarChar(100)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string sys_person
        {
            get
            {
                return this._sys_person;
            }
            set
            {
                if ((this._sys_person != value))
                {
                    this.SendPropertyChanging();
                    this._sys_person = value;
                    this.SendPropertyChanged("sys_person");
                }
            }
        }
        
        /// <summary>
        /// The SQL DateTime type cannot hold DateTime.MinValue, the default of a non-nullable
        /// DateTime, so that value cannot be saved here. Null is stored as SQL NULL.
        /// </summary>
        [Column(Storage="_sys_date", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> sys_date
        {
            get
            {
                return this._sys_date;
            }
            set
            {
                if ((this._sys_date != value))
                {
                    this.SendPropertyChanging();
                    this._sys_date = value;
                    this.SendPropertyChanged("sys_date");
                }
            }
        }
        
        [Column(Storage="_id_operation", DbType="Int", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<int> id_operation
        {
            get
            {
                return this._id_operation;
            }
            set
            {
                if ((this._id_operation != value))
                {
                    this.SendPropertyChanging();
                    this._id_operation = value;
                    this.SendPropertyChanged("id_operation");
                }
            }
        }
        
        /// <summary>
        /// BigInt maps to a nullable 64-bit long, so ids beyond the int range round-trip intact.
        /// </summary>
        [Column(Storage="_invoice_id", DbType="BigInt", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<long> invoice_id
        {
            get
            {
                return this._invoice_id;
            }
            set
            {
                if ((this._invoice_id != value))
                {
                    this.SendPropertyChanging();
                    this._invoice_id = value;
                    this.SendPropertyChanged("invoice_id");
                }
            }
        }
        
        /// <summary>
        /// Kept as text of up to 500 characters, separate from the numeric clientOrderId column;
        /// nothing here keeps the two in step.
        /// </summary>
        [Column(Storage="_order_id", DbType="VarChar(500)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string order_id
        {
            get
            {
                return this._order_id;
            }
            set
            {
                if ((this._order_id != value))
                {
                    this.SendPropertyChanging();
                    this._order_id = value;
                    this.SendPropertyChanged("order_id");
                }
            }
        }
        
        /// <summary>
        /// Stored as VarChar(100) text, and the setter applies no formatting or masking before the
        /// value reaches the column.
        /// </summary>
        [Column(Storage="_card_number", DbType="VarChar(100)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string card_number
        {
            get
            {
                return this._card_number;
            }
            set
            {
                if ((this._card_number != value))
                {
                    this.SendPropertyChanging();
                    this._card_number = value;
                    this.SendPropertyChanged("card_number");
                }
            }
        }
        
        [Column(Storage="_card_holder", DbType="VarChar(100)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string card_holder
        {
            get
            {
                return this._card_holder;
            }
            set
            {
                if ((this._card_holder != value))
                {
                    this.SendPropertyChanging();
                    this._card_holder = value;
                    this.SendPropertyChanged("card_holder");
                }
            }
        }
        
        /// <summary>
        /// Held as text rather than a DateTime, so no date parsing or validation happens on
        /// assignment.
        /// </summary>
        [Column(Storage="_expire_date", DbType="VarChar(50)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string expire_date
        {
            get
            {
                return this._expire_date;
            }
            set
            {
                if ((this._expire_date != value))
                {
                    this.SendPropertyChanging();
                    this._expire_date = value;
                    this.SendPropertyChanged("expire_date");
                }
            }
        }
        
        [Column(Storage="_last_check_date", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> last_check_date
        {
            get
            {
                return this._last_check_date;
            }
            set
            {
                if ((this._last_check_date != value))
                {
                    this.SendPropertyChanging();
                    this._last_check_date = value;
                    this.SendPropertyChanged("last_check_date");
                }
            }
        }
        
        [Column(Storage="_updated_date", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> updated_date
        {
            get
            {
                return this._updated_date;
            }
            set
            {
                if ((this._updated_date != value))
                {
                    this.SendPropertyChanging();
                    this._updated_date = value;
                    this.SendPropertyChanged("updated_date");
                }
            }
        }
        
        [Column(Storage="_end_date", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> end_date
        {
            get
            {
                return this._end_date;
            }
            set
            {
                if ((this._end_date != value))
                {
                    this.SendPropertyChanging();
                    this._end_date = value;
                    this.SendPropertyChanged("end_date");
                }
            }
        }
        
        [Column(Storage="_ID_statement", DbType="VarChar(100)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string ID_statement
        {
            get
            {
                return this._ID_statement;
            }
            set
            {
                if ((this._ID_statement != value))
                {
                    this.SendPropertyChanging();
                    this._ID_statement = value;
                    this.SendPropertyChanged("ID_statement");
                }
            }
        }
        
        [Column(Storage="_ID_invtype", DbType="Int", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<int> ID_invtype
        {
            get
            {
                return this._ID_invtype;
            }
            set
            {
                if ((this._ID_invtype != value))
                {
                    this.SendPropertyChanging();
                    this._ID_invtype = value;
                    this.SendPropertyChanged("ID_invtype");
                }
            }
        }
        
        /// <summary>
        /// Bit maps to a nullable bool, which gives three states: true, false and null.
        /// </summary>
        [Column(Storage="_payment_performed", DbType="Bit", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<bool> payment_performed
        {
            get
            {
                return this._payment_performed;
            }
            set
            {
                if ((this._payment_performed != value))
                {
                    this.SendPropertyChanging();
                    this._payment_performed = value;
                    this.SendPropertyChanged("payment_performed");
                }
            }
        }
        
        [Column(Storage="_branchNumber", DbType="VarChar(100)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string branchNumber
        {
            get
            {
                return this._branchNumber;
            }
            set
            {
                if ((this._branchNumber != value))
                {
                    this.SendPropertyChanging();
                    this._branchNumber = value;
                    this.SendPropertyChanged("branchNumber");
                }
            }
        }
        
        /// <summary>
        /// The Name given here equals the property name, which LINQ to SQL would use anyway, so the
        /// explicit Name leaves the mapping unchanged.
        /// </summary>
        [Column(Name="alfaclick_state_id", Storage="_alfaclick_state_id", DbType="TinyInt", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<byte> alfaclick_state_id
        {
            get
            {
                return this._alfaclick_state_id;
            }
            set
            {
                if ((this._alfaclick_state_id != value))
                {
                    this.SendPropertyChanging();
                    this._alfaclick_state_id = value;
                    this.SendPropertyChanged("alfaclick_state_id");
                }
            }
        }
        
        /// <summary>
        /// VarChar(MAX) puts no practical length limit on this column.
        /// </summary>
        [Column(Storage="_alfaclick_invoice_reason", DbType="VarChar(MAX)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string alfaclick_invoice_reason
        {
            get
            {
                return this._alfaclick_invoice_reason;
            }
            set
            {
                if ((this._alfaclick_invoice_reason != value))
                {
                    this.SendPropertyChanging();
                    this._alfaclick_invoice_reason = value;
                    this.SendPropertyChanged("alfaclick_invoice_reason");
                }
            }
        }
        
        [Column(Storage="_ip", DbType="VarChar(150)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string ip
        {
            get
            {
                return this._ip;
            }
            set
            {
                if ((this._ip != value))
                {
                    this.SendPropertyChanging();
                    this._ip = value;
                    this.SendPropertyChanged("ip");
                }
            }
        }
        
        [Column(Storage="_is_test", DbType="Bit", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<bool> is_test
        {
            get
            {
                return this._is_test;
            }
            set
            {
                if ((this._is_test != value))
                {
                    this.SendPropertyChanging();
                    this._is_test = value;
                    this.SendPropertyChanged("is_test");
                }
            }
        }
        
        [Column(Storage="_payment_type", DbType="VarChar(150)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string payment_type
        {
            get
            {
                return this._payment_type;
            }
            set
            {
                if ((this._payment_type != value))
                {
                    this.SendPropertyChanging();
                    this._payment_type = value;
                    this.SendPropertyChanged("payment_type");
                }
            }
        }
        
        [Column(Storage="_payment_type_ru", DbType="VarChar(255)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string payment_type_ru
        {
            get
            {
                return this._payment_type_ru;
            }
            set
            {
                if ((this._payment_type_ru != value))
                {
                    this.SendPropertyChanging();
                    this._payment_type_ru = value;
                    this.SendPropertyChanged("payment_type_ru");
                }
            }
        }
        
        [Column(Storage="_payment_date_time", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> payment_date_time
        {
            get
            {
                return this._payment_date_time;
            }
            set
            {
                if ((this._payment_date_time != value))
                {
                    this.SendPropertyChanging();
                    this._payment_date_time = value;
                    this.SendPropertyChanged("payment_date_time");
                }
            }
        }
        
        [Column(Storage="_response_xml", DbType="VarChar(MAX)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string response_xml
        {
            get
            {
                return this._response_xml;
            }
            set
            {
                if ((this._response_xml != value))
                {
                    this.SendPropertyChanging();
                    this._response_xml = value;
                    this.SendPropertyChanged("response_xml");
                }
            }
        }
        
        [Column(Name="clientOrderId", Storage="_clientOrderId", DbType="BigInt", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<long> clientOrderId
        {
            get
            {
                return this._clientOrderId;
            }
            set
            {
                if ((this._clientOrderId != value))
                {
                    this.SendPropertyChanging();
                    this._clientOrderId = value;
                    this.SendPropertyChanged("clientOrderId");
                }
            }
        }
        
        /// <summary>
        /// The column is limited to 4096 characters, and the string property itself neither shows
        /// nor enforces that limit.
        /// </summary>
        [Column(Name="return_payment_response", Storage="_return_payment_response", DbType="VarChar(4096)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string return_payment_response
        {
            get
            {
                return this._return_payment_response;
            }
            set
            {
                if ((this._return_payment_response != value))
                {
                    this.SendPropertyChanging();
                    this._return_payment_response = value;
                    this.SendPropertyChanged("return_payment_response");
                }
            }
        }
        
        /// <summary>
        /// This has the same Decimal(28,4) shape as summa_rur. The two amounts are separate
        /// columns, and nothing in this class ties one to the other.
        /// </summary>
        [Column(Name="return_summa_rur", Storage="_return_summa_rur", DbType="Decimal(28,4)", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<decimal> return_summa_rur
        {
            get
            {
                return this._return_summa_rur;
            }
            set
            {
                if ((this._return_summa_rur != value))
                {
                    this.SendPropertyChanging();
                    this._return_summa_rur = value;
                    this.SendPropertyChanged("return_summa_rur");
                }
            }
        }
        
        [Column(Name="return_payment_date_time", Storage="_return_payment_date_time", DbType="DateTime", IsPrimaryKey=false, IsDbGenerated=false)]
        public System.Nullable<System.DateTime> return_payment_date_time
        {
            get
            {
                return this._return_payment_date_time;
            }
            set
            {
                if ((this._return_payment_date_time != value))
                {
                    this.SendPropertyChanging();
                    this._return_payment_date_time = value;
                    this.SendPropertyChanged("return_payment_date_time");
                }
            }
        }
        
        [Column(Storage="_extras", DbType="VarChar(500)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string extras
        {
            get
            {
                return this._extras;
            }
            set
            {
                if ((this._extras != value))
                {
                    this.SendPropertyChanging();
                    this._extras = value;
                    this.SendPropertyChanged("extras");
                }
            }
        }
        
        [Column(Storage="_qiwi_status", DbType="VarChar(50)", IsPrimaryKey=false, IsDbGenerated=false)]
        public string qiwi_status
        {
            get
            {
                return this._qiwi_status;
            }
            set
            {
                if ((this._qiwi_status != value))
                {
                    this.SendPropertyChanging();
                    this._qiwi_status = value;
                    this.SendPropertyChanged("qiwi_status");
                }
            }
        }
        
        /// <summary>
        /// ThisKey and OtherKey join this row's id_epayment_state to the column of the same name on
        /// epayment_state. IsForeignKey marks this side as the one that holds the key.
        /// </summary>
        [Association(Name="epayment_state_epayment_balance", Storage="_epayment_state", ThisKey="id_epayment_state", OtherKey="id_epayment_state", IsForeignKey=true)]
        public epayment_state epayment_state
        {
            get
            {
                // Reading Entity on a reference that is not yet loaded lets the EntityRef fetch
                // the related row through the DataContext that loaded this one.
                return this._epayment_state.Entity;
            }
            set
            {
                epayment_state previousValue = this._epayment_state.Entity;
                // The second test makes the body run the first time even when assigning null to an
                // unloaded reference, so the reference becomes marked as assigned and the key is
                // reset. After that, assigning the same object again does nothing.
                if (((previousValue != value) 
                            || (this._epayment_state.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // Entity is cleared before the old state's collection drops this row. If
                        // that removal assigns null back through this property, the check above
                        // finds nothing changed and returns at once instead of recursing.
                        this._epayment_state.Entity = null;
                        previousValue.epayment_balances.Remove(this);
                    }
                    this._epayment_state.Entity = value;
                    if ((value != null))
                    {
                        // Adding this row to the new state's collection keeps both sides
                        // consistent. The key is then copied straight into the field, bypassing
                        // the id_epayment_state setter so its loaded-reference exception cannot
                        // fire. For example, assigning a state whose id_epayment_state is 3 leaves
                        // this row's key at 3.
                        value.epayment_balances.Add(this);
                        this._id_epayment_state = value.id_epayment_state;
                    }
                    else
                    {
                        // Clearing the association sets the key to 0, not null, because the field
                        // is a non-nullable int.
                        this._id_epayment_state = default(int);
                    }
                    // Only a change notification for epayment_state is raised here. Listeners
                    // watching id_epayment_state are not told, even though its value may have
                    // moved.
                    this.SendPropertyChanged("epayment_state");
                }
            }
        }
        
        /// <summary>
        /// This follows the same pattern as epayment_state, joining id_epayment_clients on both
        /// sides. The two associations are independent, so changing one leaves the other's key
        /// alone.
        /// </summary>
        [Association(Name="epayment_client_epayment_balance", Storage="_epayment_client", ThisKey="id_epayment_clients", OtherKey="id_epayment_clients", IsForeignKey=true)]
        public epayment_client epayment_client
        {
            get
            {
                return this._epayment_client.Entity;
            }
            set
            {
                epayment_client previousValue = this._epayment_client.Entity;
                if (((previousValue != value) 
                            || (this._epayment_client.HasLoadedOrAssignedValue == false)))
                {
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        this._epayment_client.Entity = null;
                        previousValue.epayment_balances.Remove(this);
                    }
                    this._epayment_client.Entity = value;
                    if ((value != null))
                    {
                        value.epayment_balances.Add(this);
                        this._id_epayment_clients = value.id_epayment_clients;
                    }
                    else
                    {
                        // Clearing the client zeroes _id_epayment_clients in the same way as
                        // clearing the state zeroes its key.
                        this._id_epayment_clients = default(int);
                    }
                    this.SendPropertyChanged("epayment_client");
                }
            }
        }
        
        /// <summary>
        /// The change tracker and any bound listeners subscribe to these two events. With no
        /// subscribers, both helpers below do nothing.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;
        
        public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Protected and virtual, so a derived class can intercept every change notification. Each
        /// setter calls it before writing a field.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }
        
        /// <summary>
        /// A new PropertyChangedEventArgs carrying the member name is built on every call, unlike
        /// the shared changing args, so handlers can tell which property changed.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
