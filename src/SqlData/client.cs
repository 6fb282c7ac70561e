/*
 * Maps rows of the dbo.clients table to a LINQ to SQL entity with one property per column, each
 * backed by a private field named in the mapping attribute. Column setters raise PropertyChanging,
 * store the value, then raise PropertyChanged, and only when the value really differs, so a
 * DataContext can snapshot originals and mark the row modified. Clients form a parent and child
 * tree over the same table: client1 is the parent reference keyed by id_parent, and clients is the
 * set of children, kept in step through the attach_clients and detach_clients callbacks. Once
 * client1 has been loaded or assigned, the parent must be changed through client1, because the
 * id_parent setter then throws. The id_clients and f_balance_virtual columns are filled by the
 * database and read back by the DataContext.
 */
namespace Renrilix.Qiwi.SqlData {
    using System.Data.Linq;
    using System.Data.Linq.Mapping;
    using System.Data;
    using System.Collections.Generic;
    using System.Linq.Expressions;
    using System.ComponentModel;
    using System;

    /// <summary>
    /// No member is marked IsVersion, so for optimistic concurrency LINQ to SQL compares the
    /// original values of every column whose UpdateCheck is left at its default. Here that is every
    /// column except f_balance_virtual, and the comparison is made when an update or delete is
    /// submitted.
    /// </summary>
    [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.clients")]
    public class client : INotifyPropertyChanging, INotifyPropertyChanged
    {

        /// <summary>
        /// One args object with an empty property name is shared by all instances and reused for
        /// every PropertyChanging raise. A listener therefore learns only that this entity is about
        /// to change, not which property. That is enough for a DataContext to copy the original
        /// values before the first edit.
        /// </summary>
        private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// The constructor prepares the two relationship holders. Columns keep their type defaults
        /// until a setter or the DataContext fills them, so a new client starts with 0, false, null
        /// or DateTime.MinValue.
        /// </summary>
        public client()
        {
            // The EntitySet calls attach_clients for each child added and detach_clients for each
            // child removed. This includes the adds and removes made by Assign and by a child's
            // client1 setter, and it is what keeps each child's parent reference and id_parent in
            // line with this set.
            this._clients = new EntitySet<client>(new System.Action<client>(this.attach_clients), new System.Action<client>(this.detach_clients));
            // A default EntityRef has no source and no value, so HasLoadedOrAssignedValue is
            // false. That is why id_parent can still be set directly on a new client until client1
            // is assigned.
            this._client1 = default(EntityRef<client>);
        }

        /// <summary>
        /// The DataContext writes rows read from the database straight into these fields through
        /// the Storage names in the mapping attributes. Materialized entities therefore do not pass
        /// through the setters and raise no change events while loading.
        /// </summary>
        private int _id_clients;

        /// <summary>
        /// These two int fields map NOT NULL columns and cannot hold null. A new client that never
        /// sets them is inserted with 0 in both columns.
        /// </summary>
        private int _id_coeff_group;

        private int _id_city;

        /// <summary>
        /// Nullable fields like this one map columns that allow NULL. A null value is sent to the
        /// database as SQL NULL, not as 0.
        /// </summary>
        private System.Nullable<int> _id_groups;

        private System.Nullable<int> _id_cl_par_profile;

        /// <summary>
        /// Holds the id_clients value of the parent row, or null for a client without a parent.
        /// Besides its own setter, it is written directly by the client1 setter, which copies the
        /// parent's key into it.
        /// </summary>
        private System.Nullable<int> _id_parent;

        private System.Nullable<int> _id_organisation;

        private System.Nullable<int> _id_adm_users;

        private System.Nullable<int> _id_clients_dlv_type;

        /// <summary>
        /// Because the Bit column allows NULL, this field has three states (null, false and true),
        /// and null is distinct from false.
        /// </summary>
        private System.Nullable<bool> _is_dostavka;

        private string _code;

        private string _password;

        private string _name;

        private string _person1;

        private string _person2;

        private string _phone1;

        private string _phone2;

        private string _email1;

        private string _email2;

        private string _address;

        private string _ras_account;

        private string _corr_account;

        private string _bank;

        private string _inn;

        private string _bik;

        private string _comment;

        /// <summary>
        /// A Bit NOT NULL column maps to a plain bool, so a new client that never sets it is
        /// inserted with false.
        /// </summary>
        private bool _guest_flag;

        /// <summary>
        /// TinyInt columns map to byte, so this field can hold null or any whole number from 0 to
        /// 255, not only 0 and 1.
        /// </summary>
        private System.Nullable<byte> _is_payment;

        private System.Nullable<bool> _is_1c;

        private System.Nullable<int> _sklad_no;

        private string _sklad_stellazh;

        private string _sklad_mesto;

        private string _sklad_note;

        private System.Nullable<byte> _is_represent;

        private string _director;

        private string _courier;

        private string _kpp;

        private string _ogrn;

        private string _okpo;

        private string _uraddress;

        private string _urname;

        private string _buh_comment;

        private string _sklad_comment;

        /// <summary>
        /// Nullable DateTime fields stay null on a new client unless set before insert.
        /// </summary>
        private System.Nullable<System.DateTime> _create_date;

        private System.Nullable<int> _code_count;

        private string _represent_name;

        private string _represent_phone;

        private string _represent_mail;

        private string _represent_comment;

        private string _represent_comment2;

        private string _represent_comment3;

        private string _represent_maps;

        private System.Nullable<decimal> _represent_dlv;

        private System.Nullable<decimal> _usd_rate;

        private System.Nullable<System.DateTime> _adm_ts;

        private string _adm_user;

        private System.Nullable<byte> _adm_is_enabled;

        private System.Nullable<int> _dog_no;

        private System.Nullable<System.DateTime> _dog_date;

        private System.Nullable<int> _dog_no_svetofor;

        private string _bux_email;

        /// <summary>
        /// The three f_ balance fields all map decimal columns with four fractional digits; only
        /// f_balance_virtual is supplied by the database.
        /// </summary>
        private System.Nullable<decimal> _f_balance;

        private System.Nullable<decimal> _f_ocl9;

        private System.Nullable<decimal> _f_balance_virtual;

        private System.Nullable<System.DateTime> _back_site;

        private System.Nullable<int> _cl_par_dlvday;

        private string _gr;

        private string _a_online_co_name;

        private string _a_online_co_info;

        /// <summary>
        /// Unlike is_payment and is_represent, this TinyInt column is NOT NULL, so the field is a
        /// plain byte that defaults to 0 on a new client.
        /// </summary>
        private byte _ignore_ocl_motion;

        private string _dov_no;

        private System.Nullable<System.DateTime> _dov_date;

        private System.Nullable<int> _id_clients_represent_data;

        private string _trust_face;

        /// <summary>
        /// An int column whose name differs from the string column _dov_no only by the trailing
        /// underscore; the two fields are unrelated in this class and nothing copies one into the
        /// other.
        /// </summary>
        private System.Nullable<int> _dov_no_;

        /// <summary>
        /// A non-nullable DateTime defaults to DateTime.MinValue, which is below the smallest value
        /// the SQL datetime type can hold. A new client needs change_dt set before insert, or the
        /// database rejects the row.
        /// </summary>
        private System.DateTime _change_dt;

        private System.Nullable<int> _id_clients_represent_managers;

        /// <summary>
        /// Holds the child clients, meaning rows whose id_parent equals this client's id_clients.
        /// </summary>
        private EntitySet<client> _clients;

        /// <summary>
        /// Holds this client's parent entity. Its HasLoadedOrAssignedValue flag decides whether
        /// id_parent may still be set directly.
        /// </summary>
        private EntityRef<client> _client1;

        /// <summary>
        /// This column is the primary key and a database identity, and AutoSync.OnInsert makes the
        /// DataContext read the new identity value back into _id_clients after the row is inserted.
        /// Until then a new client holds 0, and so does any child whose client1 was pointed at it
        /// before insert.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_clients", AutoSync=AutoSync.OnInsert, DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true)]
        public int id_clients
        {
            get
            {
                return this._id_clients;
            }
            // The column setters share one sequence: compare, raise PropertyChanging, store, then
            // raise PropertyChanged with the property name. id_parent adds one check before
            // raising PropertyChanging.
            set
            {
                // Assigning the value already held skips everything, so the entity is not marked
                // modified. For example, setting id_clients to 5 when it holds 5 raises no event.
                if ((this._id_clients != value))
                {
                    // Changing is raised before the store so a tracking DataContext can copy the
                    // original values while they are still intact. Raising it after the assignment
                    // would record the new value as the original.
                    this.SendPropertyChanging();
                    this._id_clients = value;
                    // Changed is raised only after the store, so a listener that reads the
                    // property inside its handler sees the new value.
                    this.SendPropertyChanged("id_clients");
                }
            }
        }

        /// <summary>
        /// The NOT NULL in the DbType applies only in the database; the setter accepts any int,
        /// including 0 and negatives.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_coeff_group", DbType="Int NOT NULL")]
        public int id_coeff_group
        {
            get
            {
                return this._id_coeff_group;
            }
            set
            {
                if ((this._id_coeff_group != value))
                {
                    this.SendPropertyChanging();
                    this._id_coeff_group = value;
                    this.SendPropertyChanged("id_coeff_group");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_city", DbType="Int NOT NULL")]
        public int id_city
        {
            get
            {
                return this._id_city;
            }
            set
            {
                if ((this._id_city != value))
                {
                    this.SendPropertyChanging();
                    this._id_city = value;
                    this.SendPropertyChanged("id_city");
                }
            }
        }

        /// <summary>
        /// For Nullable&lt;int&gt;, the != operator is lifted: null against null counts as equal
        /// and raises nothing, while null against 0 counts as different. Clearing a value that was
        /// 0 therefore raises both events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_groups", DbType="Int")]
        public System.Nullable<int> id_groups
        {
            get
            {
                return this._id_groups;
            }
            set
            {
                if ((this._id_groups != value))
                {
                    this.SendPropertyChanging();
                    this._id_groups = value;
                    this.SendPropertyChanged("id_groups");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_cl_par_profile", DbType="Int")]
        public System.Nullable<int> id_cl_par_profile
        {
            get
            {
                return this._id_cl_par_profile;
            }
            set
            {
                if ((this._id_cl_par_profile != value))
                {
                    this.SendPropertyChanging();
                    this._id_cl_par_profile = value;
                    this.SendPropertyChanged("id_cl_par_profile");
                }
            }
        }

        /// <summary>
        /// This is the foreign key side of the client_client association. It names the parent row
        /// by its id_clients and is read by the association to find client1.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_parent", DbType="Int")]
        public System.Nullable<int> id_parent
        {
            get
            {
                return this._id_parent;
            }
            set
            {
                // The comparison comes first, so assigning the value already held returns before
                // the check below and never throws, even when client1 is set.
                if ((this._id_parent != value))
                {
                    // Once client1 has been loaded or assigned, changing only the key would leave
                    // the reference pointing at a different row than id_parent names. The setter
                    // therefore throws ForeignKeyReferenceAlreadyHasValueException, and the parent
                    // must then be changed by assigning client1.
                    if (this._client1.HasLoadedOrAssignedValue)
                    {
                        throw new System.Data.Linq.ForeignKeyReferenceAlreadyHasValueException();
                    }
                    this.SendPropertyChanging();
                    this._id_parent = value;
                    this.SendPropertyChanged("id_parent");
                }
            }
        }

        /// <summary>
        /// id_organisation, id_adm_users and id_clients_dlv_type hold key values, but this class
        /// declares no association for them. Nothing here loads or checks the rows they name.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_organisation", DbType="Int")]
        public System.Nullable<int> id_organisation
        {
            get
            {
                return this._id_organisation;
            }
            set
            {
                if ((this._id_organisation != value))
                {
                    this.SendPropertyChanging();
                    this._id_organisation = value;
                    this.SendPropertyChanged("id_organisation");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_adm_users", DbType="Int")]
        public System.Nullable<int> id_adm_users
        {
            get
            {
                return this._id_adm_users;
            }
            set
            {
                if ((this._id_adm_users != value))
                {
                    this.SendPropertyChanging();
                    this._id_adm_users = value;
                    this.SendPropertyChanged("id_adm_users");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_clients_dlv_type", DbType="Int")]
        public System.Nullable<int> id_clients_dlv_type
        {
            get
            {
                return this._id_clients_dlv_type;
            }
            set
            {
                if ((this._id_clients_dlv_type != value))
                {
                    this.SendPropertyChanging();
                    this._id_clients_dlv_type = value;
                    this.SendPropertyChanged("id_clients_dlv_type");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_dostavka", DbType="Bit")]
        public System.Nullable<bool> is_dostavka
        {
            get
            {
                return this._is_dostavka;
            }
            set
            {
                if ((this._is_dostavka != value))
                {
                    this.SendPropertyChanging();
                    this._is_dostavka = value;
                    this.SendPropertyChanged("is_dostavka");
                }
            }
        }

        /// <summary>
        /// String setters compare with string !=, which is ordinal and case-sensitive. Changing
        /// code from "ab" to "AB" raises both events, while assigning an equal string built
        /// separately raises none.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code", DbType="VarChar(500)")]
        public string code
        {
            get
            {
                return this._code;
            }
            set
            {
                if ((this._code != value))
                {
                    this.SendPropertyChanging();
                    this._code = value;
                    this.SendPropertyChanged("code");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_password", DbType="VarChar(500)")]
        public string password
        {
            get
            {
                return this._password;
            }
            set
            {
                if ((this._password != value))
                {
                    this.SendPropertyChanging();
                    this._password = value;
                    this.SendPropertyChanged("password");
                }
            }
        }

        /// <summary>
        /// No string setter checks length. The limit, VarChar(500) here, comes only from the column
        /// type in the database.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_name", DbType="VarChar(500)")]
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

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_person1", DbType="VarChar(500)")]
        public string person1
        {
            get
            {
                return this._person1;
            }
            set
            {
                if ((this._person1 != value))
                {
                    this.SendPropertyChanging();
                    this._person1 = value;
                    this.SendPropertyChanged("person1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_person2", DbType="VarChar(500)")]
        public string person2
        {
            get
            {
                return this._person2;
            }
            set
            {
                if ((this._person2 != value))
                {
                    this.SendPropertyChanging();
                    this._person2 = value;
                    this.SendPropertyChanged("person2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone1", DbType="VarChar(500)")]
        public string phone1
        {
            get
            {
                return this._phone1;
            }
            set
            {
                if ((this._phone1 != value))
                {
                    this.SendPropertyChanging();
                    this._phone1 = value;
                    this.SendPropertyChanged("phone1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_phone2", DbType="VarChar(500)")]
        public string phone2
        {
            get
            {
                return this._phone2;
            }
            set
            {
                if ((this._phone2 != value))
                {
                    this.SendPropertyChanging();
                    this._phone2 = value;
                    this.SendPropertyChanged("phone2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email1", DbType="VarChar(500)")]
        public string email1
        {
            get
            {
                return this._email1;
            }
            set
            {
                if ((this._email1 != value))
                {
                    this.SendPropertyChanging();
                    this._email1 = value;
                    this.SendPropertyChanged("email1");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_email2", DbType="VarChar(500)")]
        public string email2
        {
            get
            {
                return this._email2;
            }
            set
            {
                if ((this._email2 != value))
                {
                    this.SendPropertyChanging();
                    this._email2 = value;
                    this.SendPropertyChanged("email2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_address", DbType="VarChar(500)")]
        public string address
        {
            get
            {
                return this._address;
            }
            set
            {
                if ((this._address != value))
                {
                    this.SendPropertyChanging();
                    this._address = value;
                    this.SendPropertyChanged("address");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ras_account", DbType="VarChar(500)")]
        public string ras_account
        {
            get
            {
                return this._ras_account;
            }
            set
            {
                if ((this._ras_account != value))
                {
                    this.SendPropertyChanging();
                    this._ras_account = value;
                    this.SendPropertyChanged("ras_account");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_corr_account", DbType="VarChar(500)")]
        public string corr_account
        {
            get
            {
                return this._corr_account;
            }
            set
            {
                if ((this._corr_account != value))
                {
                    this.SendPropertyChanging();
                    this._corr_account = value;
                    this.SendPropertyChanged("corr_account");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bank", DbType="VarChar(500)")]
        public string bank
        {
            get
            {
                return this._bank;
            }
            set
            {
                if ((this._bank != value))
                {
                    this.SendPropertyChanging();
                    this._bank = value;
                    this.SendPropertyChanged("bank");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_inn", DbType="VarChar(500)")]
        public string inn
        {
            get
            {
                return this._inn;
            }
            set
            {
                if ((this._inn != value))
                {
                    this.SendPropertyChanging();
                    this._inn = value;
                    this.SendPropertyChanged("inn");
                }
            }
        }

        /// <summary>
        /// bik is limited to 50 characters by its column type, while most neighbouring text columns
        /// allow 500.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bik", DbType="VarChar(50)")]
        public string bik
        {
            get
            {
                return this._bik;
            }
            set
            {
                if ((this._bik != value))
                {
                    this.SendPropertyChanging();
                    this._bik = value;
                    this.SendPropertyChanged("bik");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_comment", DbType="VarChar(500)")]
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

        /// <summary>
        /// Being non-nullable, guest_flag has only two states, unlike the Bit columns is_dostavka
        /// and is_1c, which also allow null.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_guest_flag", DbType="Bit NOT NULL")]
        public bool guest_flag
        {
            get
            {
                return this._guest_flag;
            }
            set
            {
                if ((this._guest_flag != value))
                {
                    this.SendPropertyChanging();
                    this._guest_flag = value;
                    this.SendPropertyChanged("guest_flag");
                }
            }
        }

        /// <summary>
        /// Because this column is TinyInt rather than Bit, values other than 0 and 1 can be stored.
        /// Code that tests it should not assume only two values.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_payment", DbType="TinyInt")]
        public System.Nullable<byte> is_payment
        {
            get
            {
                return this._is_payment;
            }
            set
            {
                if ((this._is_payment != value))
                {
                    this.SendPropertyChanging();
                    this._is_payment = value;
                    this.SendPropertyChanged("is_payment");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_1c", DbType="Bit")]
        public System.Nullable<bool> is_1c
        {
            get
            {
                return this._is_1c;
            }
            set
            {
                if ((this._is_1c != value))
                {
                    this.SendPropertyChanging();
                    this._is_1c = value;
                    this.SendPropertyChanged("is_1c");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sklad_no", DbType="Int")]
        public System.Nullable<int> sklad_no
        {
            get
            {
                return this._sklad_no;
            }
            set
            {
                if ((this._sklad_no != value))
                {
                    this.SendPropertyChanging();
                    this._sklad_no = value;
                    this.SendPropertyChanged("sklad_no");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sklad_stellazh", DbType="VarChar(50)")]
        public string sklad_stellazh
        {
            get
            {
                return this._sklad_stellazh;
            }
            set
            {
                if ((this._sklad_stellazh != value))
                {
                    this.SendPropertyChanging();
                    this._sklad_stellazh = value;
                    this.SendPropertyChanged("sklad_stellazh");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sklad_mesto", DbType="VarChar(50)")]
        public string sklad_mesto
        {
            get
            {
                return this._sklad_mesto;
            }
            set
            {
                if ((this._sklad_mesto != value))
                {
                    this.SendPropertyChanging();
                    this._sklad_mesto = value;
                    this.SendPropertyChanged("sklad_mesto");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sklad_note", DbType="VarChar(500)")]
        public string sklad_note
        {
            get
            {
                return this._sklad_note;
            }
            set
            {
                if ((this._sklad_note != value))
                {
                    this.SendPropertyChanging();
                    this._sklad_note = value;
                    this.SendPropertyChanged("sklad_note");
                }
            }
        }

        /// <summary>
        /// is_represent, like is_payment and adm_is_enabled, is a nullable TinyInt, so a check for
        /// one value must also decide what null means.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_is_represent", DbType="TinyInt")]
        public System.Nullable<byte> is_represent
        {
            get
            {
                return this._is_represent;
            }
            set
            {
                if ((this._is_represent != value))
                {
                    this.SendPropertyChanging();
                    this._is_represent = value;
                    this.SendPropertyChanged("is_represent");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_director", DbType="VarChar(500)")]
        public string director
        {
            get
            {
                return this._director;
            }
            set
            {
                if ((this._director != value))
                {
                    this.SendPropertyChanging();
                    this._director = value;
                    this.SendPropertyChanged("director");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_courier", DbType="VarChar(500)")]
        public string courier
        {
            get
            {
                return this._courier;
            }
            set
            {
                if ((this._courier != value))
                {
                    this.SendPropertyChanging();
                    this._courier = value;
                    this.SendPropertyChanged("courier");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_kpp", DbType="VarChar(500)")]
        public string kpp
        {
            get
            {
                return this._kpp;
            }
            set
            {
                if ((this._kpp != value))
                {
                    this.SendPropertyChanging();
                    this._kpp = value;
                    this.SendPropertyChanged("kpp");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ogrn", DbType="VarChar(500)")]
        public string ogrn
        {
            get
            {
                return this._ogrn;
            }
            set
            {
                if ((this._ogrn != value))
                {
                    this.SendPropertyChanging();
                    this._ogrn = value;
                    this.SendPropertyChanged("ogrn");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_okpo", DbType="VarChar(500)")]
        public string okpo
        {
            get
            {
                return this._okpo;
            }
            set
            {
                if ((this._okpo != value))
                {
                    this.SendPropertyChanging();
                    this._okpo = value;
                    this.SendPropertyChanged("okpo");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_uraddress", DbType="VarChar(500)")]
        public string uraddress
        {
            get
            {
                return this._uraddress;
            }
            set
            {
                if ((this._uraddress != value))
                {
                    this.SendPropertyChanging();
                    this._uraddress = value;
                    this.SendPropertyChanged("uraddress");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_urname", DbType="VarChar(500)")]
        public string urname
        {
            get
            {
                return this._urname;
            }
            set
            {
                if ((this._urname != value))
                {
                    this.SendPropertyChanging();
                    this._urname = value;
                    this.SendPropertyChanged("urname");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_buh_comment", DbType="VarChar(500)")]
        public string buh_comment
        {
            get
            {
                return this._buh_comment;
            }
            set
            {
                if ((this._buh_comment != value))
                {
                    this.SendPropertyChanging();
                    this._buh_comment = value;
                    this.SendPropertyChanged("buh_comment");
                }
            }
        }

        /// <summary>
        /// sklad_comment allows 1000 characters, twice the 500 of sklad_note and buh_comment.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sklad_comment", DbType="VarChar(1000)")]
        public string sklad_comment
        {
            get
            {
                return this._sklad_comment;
            }
            set
            {
                if ((this._sklad_comment != value))
                {
                    this.SendPropertyChanging();
                    this._sklad_comment = value;
                    this.SendPropertyChanged("sklad_comment");
                }
            }
        }

        /// <summary>
        /// This column is not marked IsDbGenerated, so an insert sends the field's current value,
        /// null on a new client, instead of leaving the column to a database default.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_create_date", DbType="DateTime")]
        public System.Nullable<System.DateTime> create_date
        {
            get
            {
                return this._create_date;
            }
            set
            {
                if ((this._create_date != value))
                {
                    this.SendPropertyChanging();
                    this._create_date = value;
                    this.SendPropertyChanged("create_date");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_code_count", DbType="Int")]
        public System.Nullable<int> code_count
        {
            get
            {
                return this._code_count;
            }
            set
            {
                if ((this._code_count != value))
                {
                    this.SendPropertyChanging();
                    this._code_count = value;
                    this.SendPropertyChanged("code_count");
                }
            }
        }

        /// <summary>
        /// represent_name through represent_maps are all VarChar(5) columns, so each holds at most
        /// five characters in the database whatever the setter accepts.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_name", DbType="VarChar(5)")]
        public string represent_name
        {
            get
            {
                return this._represent_name;
            }
            set
            {
                if ((this._represent_name != value))
                {
                    this.SendPropertyChanging();
                    this._represent_name = value;
                    this.SendPropertyChanged("represent_name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_phone", DbType="VarChar(5)")]
        public string represent_phone
        {
            get
            {
                return this._represent_phone;
            }
            set
            {
                if ((this._represent_phone != value))
                {
                    this.SendPropertyChanging();
                    this._represent_phone = value;
                    this.SendPropertyChanged("represent_phone");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_mail", DbType="VarChar(5)")]
        public string represent_mail
        {
            get
            {
                return this._represent_mail;
            }
            set
            {
                if ((this._represent_mail != value))
                {
                    this.SendPropertyChanging();
                    this._represent_mail = value;
                    this.SendPropertyChanged("represent_mail");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_comment", DbType="VarChar(5)")]
        public string represent_comment
        {
            get
            {
                return this._represent_comment;
            }
            set
            {
                if ((this._represent_comment != value))
                {
                    this.SendPropertyChanging();
                    this._represent_comment = value;
                    this.SendPropertyChanged("represent_comment");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_comment2", DbType="VarChar(5)")]
        public string represent_comment2
        {
            get
            {
                return this._represent_comment2;
            }
            set
            {
                if ((this._represent_comment2 != value))
                {
                    this.SendPropertyChanging();
                    this._represent_comment2 = value;
                    this.SendPropertyChanged("represent_comment2");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_comment3", DbType="VarChar(5)")]
        public string represent_comment3
        {
            get
            {
                return this._represent_comment3;
            }
            set
            {
                if ((this._represent_comment3 != value))
                {
                    this.SendPropertyChanging();
                    this._represent_comment3 = value;
                    this.SendPropertyChanged("represent_comment3");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_maps", DbType="VarChar(5)")]
        public string represent_maps
        {
            get
            {
                return this._represent_maps;
            }
            set
            {
                if ((this._represent_maps != value))
                {
                    this.SendPropertyChanging();
                    this._represent_maps = value;
                    this.SendPropertyChanged("represent_maps");
                }
            }
        }

        /// <summary>
        /// Decimal(32,4) keeps four fractional digits. Decimal equality ignores trailing zeros, so
        /// assigning 12.50m when 12.5m is held raises no events.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_represent_dlv", DbType="Decimal(32,4)")]
        public System.Nullable<decimal> represent_dlv
        {
            get
            {
                return this._represent_dlv;
            }
            set
            {
                if ((this._represent_dlv != value))
                {
                    this.SendPropertyChanging();
                    this._represent_dlv = value;
                    this.SendPropertyChanged("represent_dlv");
                }
            }
        }

        /// <summary>
        /// usd_rate, f_balance and f_ocl9 use Decimal(28,4). Digits beyond the fourth fractional
        /// place are not kept by the column.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_usd_rate", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> usd_rate
        {
            get
            {
                return this._usd_rate;
            }
            set
            {
                if ((this._usd_rate != value))
                {
                    this.SendPropertyChanging();
                    this._usd_rate = value;
                    this.SendPropertyChanged("usd_rate");
                }
            }
        }

        /// <summary>
        /// adm_ts, adm_user and adm_is_enabled are ordinary columns here; no other setter in this
        /// class updates them.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adm_ts", DbType="DateTime")]
        public System.Nullable<System.DateTime> adm_ts
        {
            get
            {
                return this._adm_ts;
            }
            set
            {
                if ((this._adm_ts != value))
                {
                    this.SendPropertyChanging();
                    this._adm_ts = value;
                    this.SendPropertyChanged("adm_ts");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adm_user", DbType="VarChar(500)")]
        public string adm_user
        {
            get
            {
                return this._adm_user;
            }
            set
            {
                if ((this._adm_user != value))
                {
                    this.SendPropertyChanging();
                    this._adm_user = value;
                    this.SendPropertyChanged("adm_user");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_adm_is_enabled", DbType="TinyInt")]
        public System.Nullable<byte> adm_is_enabled
        {
            get
            {
                return this._adm_is_enabled;
            }
            set
            {
                if ((this._adm_is_enabled != value))
                {
                    this.SendPropertyChanging();
                    this._adm_is_enabled = value;
                    this.SendPropertyChanged("adm_is_enabled");
                }
            }
        }

        /// <summary>
        /// dog_no, dog_no_svetofor and dov_no_ are nullable int columns, while dov_no holds text.
        /// Values of the two kinds are never converted here.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dog_no", DbType="Int")]
        public System.Nullable<int> dog_no
        {
            get
            {
                return this._dog_no;
            }
            set
            {
                if ((this._dog_no != value))
                {
                    this.SendPropertyChanging();
                    this._dog_no = value;
                    this.SendPropertyChanged("dog_no");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dog_date", DbType="DateTime")]
        public System.Nullable<System.DateTime> dog_date
        {
            get
            {
                return this._dog_date;
            }
            set
            {
                if ((this._dog_date != value))
                {
                    this.SendPropertyChanging();
                    this._dog_date = value;
                    this.SendPropertyChanged("dog_date");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dog_no_svetofor", DbType="Int")]
        public System.Nullable<int> dog_no_svetofor
        {
            get
            {
                return this._dog_no_svetofor;
            }
            set
            {
                if ((this._dog_no_svetofor != value))
                {
                    this.SendPropertyChanging();
                    this._dog_no_svetofor = value;
                    this.SendPropertyChanged("dog_no_svetofor");
                }
            }
        }

        /// <summary>
        /// bux_email is limited to 50 characters, while email1 and email2 allow 500.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_bux_email", DbType="VarChar(50)")]
        public string bux_email
        {
            get
            {
                return this._bux_email;
            }
            set
            {
                if ((this._bux_email != value))
                {
                    this.SendPropertyChanging();
                    this._bux_email = value;
                    this.SendPropertyChanged("bux_email");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_f_balance", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> f_balance
        {
            get
            {
                return this._f_balance;
            }
            set
            {
                if ((this._f_balance != value))
                {
                    this.SendPropertyChanging();
                    this._f_balance = value;
                    this.SendPropertyChanged("f_balance");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_f_ocl9", DbType="Decimal(28,4)")]
        public System.Nullable<decimal> f_ocl9
        {
            get
            {
                return this._f_ocl9;
            }
            set
            {
                if ((this._f_ocl9 != value))
                {
                    this.SendPropertyChanging();
                    this._f_ocl9 = value;
                    this.SendPropertyChanged("f_ocl9");
                }
            }
        }

        /// <summary>
        /// IsDbGenerated keeps this column out of inserts, and AutoSync.Always makes the
        /// DataContext re-read it after every insert and update. UpdateCheck.Never leaves it out of
        /// the optimistic concurrency comparison, so a value changed in the database does not cause
        /// a conflict.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_f_balance_virtual", AutoSync=AutoSync.Always, DbType="Decimal(29,4)", IsDbGenerated=true, UpdateCheck=UpdateCheck.Never)]
        public System.Nullable<decimal> f_balance_virtual
        {
            get
            {
                return this._f_balance_virtual;
            }
            // The setter still stores the value and raises events, but the value is not sent on
            // insert, and the DataContext replaces it with the database value after each insert
            // and update.
            set
            {
                if ((this._f_balance_virtual != value))
                {
                    this.SendPropertyChanging();
                    this._f_balance_virtual = value;
                    this.SendPropertyChanged("f_balance_virtual");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_back_site", DbType="DateTime")]
        public System.Nullable<System.DateTime> back_site
        {
            get
            {
                return this._back_site;
            }
            set
            {
                if ((this._back_site != value))
                {
                    this.SendPropertyChanging();
                    this._back_site = value;
                    this.SendPropertyChanged("back_site");
                }
            }
        }

        /// <summary>
        /// cl_par_dlvday is a nullable int with no association in this class, so the value is
        /// stored as given.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_cl_par_dlvday", DbType="Int")]
        public System.Nullable<int> cl_par_dlvday
        {
            get
            {
                return this._cl_par_dlvday;
            }
            set
            {
                if ((this._cl_par_dlvday != value))
                {
                    this.SendPropertyChanging();
                    this._cl_par_dlvday = value;
                    this.SendPropertyChanged("cl_par_dlvday");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_gr", DbType="VarChar(50)")]
        public string gr
        {
            get
            {
                return this._gr;
            }
            set
            {
                if ((this._gr != value))
                {
                    this.SendPropertyChanging();
                    this._gr = value;
                    this.SendPropertyChanged("gr");
                }
            }
        }

        /// <summary>
        /// a_online_co_name allows 50 characters and a_online_co_info allows 1000.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_a_online_co_name", DbType="VarChar(50)")]
        public string a_online_co_name
        {
            get
            {
                return this._a_online_co_name;
            }
            set
            {
                if ((this._a_online_co_name != value))
                {
                    this.SendPropertyChanging();
                    this._a_online_co_name = value;
                    this.SendPropertyChanged("a_online_co_name");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_a_online_co_info", DbType="VarChar(1000)")]
        public string a_online_co_info
        {
            get
            {
                return this._a_online_co_info;
            }
            set
            {
                if ((this._a_online_co_info != value))
                {
                    this.SendPropertyChanging();
                    this._a_online_co_info = value;
                    this.SendPropertyChanged("a_online_co_info");
                }
            }
        }

        /// <summary>
        /// The setter accepts any byte from 0 to 255. Null cannot be assigned because the column is
        /// NOT NULL.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ignore_ocl_motion", DbType="TinyInt NOT NULL")]
        public byte ignore_ocl_motion
        {
            get
            {
                return this._ignore_ocl_motion;
            }
            set
            {
                if ((this._ignore_ocl_motion != value))
                {
                    this.SendPropertyChanging();
                    this._ignore_ocl_motion = value;
                    this.SendPropertyChanged("ignore_ocl_motion");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dov_no", DbType="VarChar(500)")]
        public string dov_no
        {
            get
            {
                return this._dov_no;
            }
            set
            {
                if ((this._dov_no != value))
                {
                    this.SendPropertyChanging();
                    this._dov_no = value;
                    this.SendPropertyChanged("dov_no");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dov_date", DbType="DateTime")]
        public System.Nullable<System.DateTime> dov_date
        {
            get
            {
                return this._dov_date;
            }
            set
            {
                if ((this._dov_date != value))
                {
                    this.SendPropertyChanging();
                    this._dov_date = value;
                    this.SendPropertyChanged("dov_date");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_clients_represent_data", DbType="Int")]
        public System.Nullable<int> id_clients_represent_data
        {
            get
            {
                return this._id_clients_represent_data;
            }
            set
            {
                if ((this._id_clients_represent_data != value))
                {
                    this.SendPropertyChanging();
                    this._id_clients_represent_data = value;
                    this.SendPropertyChanged("id_clients_represent_data");
                }
            }
        }

        /// <summary>
        /// trust_face allows 100 characters, a different limit from the 500 of dov_no beside it.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_trust_face", DbType="VarChar(100)")]
        public string trust_face
        {
            get
            {
                return this._trust_face;
            }
            set
            {
                if ((this._trust_face != value))
                {
                    this.SendPropertyChanging();
                    this._trust_face = value;
                    this.SendPropertyChanged("trust_face");
                }
            }
        }

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dov_no_", DbType="Int")]
        public System.Nullable<int> dov_no_
        {
            get
            {
                return this._dov_no_;
            }
            set
            {
                if ((this._dov_no_ != value))
                {
                    this.SendPropertyChanging();
                    this._dov_no_ = value;
                    this.SendPropertyChanged("dov_no_");
                }
            }
        }

        /// <summary>
        /// change_dt is a required column, and nothing in this class fills it, so it must be
        /// assigned before a new client is inserted.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_change_dt", DbType="DateTime NOT NULL")]
        public System.DateTime change_dt
        {
            get
            {
                return this._change_dt;
            }
            set
            {
                if ((this._change_dt != value))
                {
                    this.SendPropertyChanging();
                    this._change_dt = value;
                    this.SendPropertyChanged("change_dt");
                }
            }
        }

        /// <summary>
        /// id_clients_represent_managers and id_clients_represent_data hold key values with no
        /// association in this class.
        /// </summary>
        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_id_clients_represent_managers", DbType="Int")]
        public System.Nullable<int> id_clients_represent_managers
        {
            get
            {
                return this._id_clients_represent_managers;
            }
            set
            {
                if ((this._id_clients_represent_managers != value))
                {
                    this.SendPropertyChanging();
                    this._id_clients_represent_managers = value;
                    this.SendPropertyChanged("id_clients_represent_managers");
                }
            }
        }

        /// <summary>
        /// This is the other side of client_client: it gathers every client whose id_parent equals
        /// this client's id_clients, giving the children of this node in the tree.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="client_client", Storage="_clients", ThisKey="id_clients", OtherKey="id_parent")]
        public EntitySet<client> clients
        {
            get
            {
                return this._clients;
            }
            set
            {
                // Assign replaces the set's contents with the given entities. Each removal and
                // addition goes through detach_clients and attach_clients, so every affected
                // child's client1 and id_parent are rewired.
                this._clients.Assign(value);
            }
        }

        /// <summary>
        /// This is the foreign key side of client_client. It resolves id_parent to the parent
        /// entity, or null when id_parent is null.
        /// </summary>
        [global::System.Data.Linq.Mapping.AssociationAttribute(Name="client_client", Storage="_client1", ThisKey="id_parent", OtherKey="id_clients", IsForeignKey=true)]
        public client client1
        {
            get
            {
                // On a client loaded through a DataContext with deferred loading, the first read
                // may load the parent row. After that HasLoadedOrAssignedValue is true and the
                // id_parent setter throws.
                return this._client1.Entity;
            }
            set
            {
                client previousValue = this._client1.Entity;
                // Equal references normally skip the body, but not before any value has been
                // loaded or assigned. For example, setting client1 to null on a new client still
                // runs the body, sets id_parent to null and marks the reference assigned.
                if (((previousValue != value) 
                            || (this._client1.HasLoadedOrAssignedValue == false)))
                {
                    // Raised once, before either side of the relationship is touched, so a tracker
                    // snapshots this client while its old parent and key are still in place.
                    this.SendPropertyChanging();
                    if ((previousValue != null))
                    {
                        // The reference is cleared before the removal because Remove calls
                        // detach_clients, which sets this client1 to null. With the reference
                        // already null and assigned, that nested call sees equal values and
                        // returns at once instead of recursing.
                        this._client1.Entity = null;
                        previousValue.clients.Remove(this);
                    }
                    // Storing the new parent before the Add below matters. Add calls
                    // attach_clients, which assigns client1 again, and that nested call finds the
                    // same reference already assigned and returns.
                    this._client1.Entity = value;
                    if ((value != null))
                    {
                        value.clients.Add(this);
                        // The key is written to the field rather than through id_parent, because
                        // the reference is now assigned and the property setter would throw. For a
                        // parent whose id_clients is 7, id_parent becomes 7.
                        this._id_parent = value.id_clients;
                    }
                    else
                    {
                        // Detaching from a parent clears the key to null, so the row is saved
                        // without a parent.
                        this._id_parent = default(Nullable<int>);
                    }
                    // Only client1 is announced as changed. No PropertyChanged is raised for
                    // id_parent, even though the key was rewritten above.
                    this.SendPropertyChanged("client1");
                }
            }
        }

        /// <summary>
        /// PropertyChanging is raised with the shared empty-name args, and PropertyChanged with the
        /// name of the changed property.
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is virtual so a subclass can change how changes are announced. Each column
        /// setter and the client1 setter call it before storing anything.
        /// </summary>
        protected virtual void SendPropertyChanging()
        {
            if ((this.PropertyChanging != null))
            {
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// A new args object carrying the property name is created on each raise. No args are
        /// created when there are no subscribers.
        /// </summary>
        protected virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// The EntitySet calls this when a child is added to clients, including from the child's
        /// own client1 setter. It points the child at this parent, which copies this id_clients
        /// into the child's id_parent.
        /// </summary>
        private void attach_clients(client entity)
        {
            // This parent raises PropertyChanging because its set of children is about to change.
            // A tracker then sees this parent as touched along with the child.
            this.SendPropertyChanging();
            // For a parent not yet inserted, the key copied here is 0, because the database has
            // not yet assigned id_clients.
            entity.client1 = this;
        }

        /// <summary>
        /// The EntitySet calls this when a child is removed from clients. Setting the child's
        /// client1 to null clears its id_parent, so a removed child is left with no parent rather
        /// than being deleted.
        /// </summary>
        private void detach_clients(client entity)
        {
            this.SendPropertyChanging();
            entity.client1 = null;
        }
    }
}
