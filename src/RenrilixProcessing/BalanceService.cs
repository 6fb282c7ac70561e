/*
 * Records QIWI billing events in SQL Server and looks up the payment rows and shop settings they
 * refer to. Each recording method opens its own SqlConnection and calls a stored procedure, whose
 * @action text picks the branch, then reads one column of the result. Any exception in these
 * methods is swallowed into -1 for int results or false for bool ones. Lookup methods instead
 * query one LINQ to SQL context, built in the constructor and shared for the instance's lifetime,
 * which loads the epayment_client of each balance row along with it. Lookups return null when
 * nothing matches.
 */
using Renrilix.Qiwi.Abstract;
using Renrilix.Qiwi.Entities;
using Renrilix.Qiwi.SqlData;
using System.Data.SqlClient;
using System.Linq;
using System.Web.UI;

namespace Renrilix.Qiwi.RenrilixProcessing
{
    public class BalanceService : IBalanceService
    {
        /// <summary>
        /// Only the stored-procedure methods use this. Each builds a fresh connection from it, so
        /// those calls share no connection or transaction with each other or with dc.
        /// </summary>
        private readonly string _connectionString;

        /// <summary>
        /// Shared by all LINQ lookup methods of this instance; none of the stored-procedure methods
        /// go through it.
        /// </summary>
        private readonly QiwiPaymentDataContext dc;
        private System.Data.Linq.Table<global::Renrilix.Qiwi.SqlData.epayment_balance> epayment_balance_table;
        private System.Data.Linq.Table<global::Renrilix.Qiwi.SqlData.epayment_client> epayment_client_table;
        private System.Data.Linq.Table<global::Renrilix.Qiwi.SqlData.client> client_table;

        public BalanceService(string connectionString)
        {
            _connectionString = connectionString;

            // Load options must be assigned before the context runs any query, since LINQ to SQL
            // refuses them afterwards. Here they make every epayment_balance read through dc come
            // with its epayment_client in the same query.
            var options = new System.Data.Linq.DataLoadOptions();
            options.LoadWith<global::Renrilix.Qiwi.SqlData.epayment_balance>(item => item.epayment_client);

            dc = new QiwiPaymentDataContext(connectionString);
            dc.LoadOptions = options;

            this.epayment_balance_table = dc.epayment_balances;
            this.epayment_client_table = dc.epayment_clients;
            this.client_table = dc.clients;
        }

        /// <summary>
        /// Stores a bill just created with QIWI. Bill id, amount, currency, status, user and
        /// comment come from qiwiResponse's bill; only lifetime comes from the bill that was sent.
        /// Returns the procedure's res from its first row, 0 when no row comes back, and -1 on any
        /// exception, for example a null qiwiResponse.response or a res that is not an int.
        /// </summary>
        public int PutBillRegistration(int id_clients, int id_epayment_clients, Bill bill, QiwiBillResponse qiwiResponse, string ip, string pay_source)
        {
            var result = 0;

            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "PUT_BILL");
                        cmd.Parameters.AddWithValue("@id_clients", id_clients);
                        cmd.Parameters.AddWithValue("@id_epayment_clients", id_epayment_clients);
                        cmd.Parameters.AddWithValue("@result_code", qiwiResponse.response.result_code);
                        cmd.Parameters.AddWithValue("@bill_id", qiwiResponse.response.bill.bill_id);
                        cmd.Parameters.AddWithValue("@amount", qiwiResponse.response.bill.amount);
                        cmd.Parameters.AddWithValue("@ccy", qiwiResponse.response.bill.ccy);
                        // Status goes as text via ToString, which for an enum value is its member
                        // name, not its number.
                        cmd.Parameters.AddWithValue("@status", qiwiResponse.response.bill.status.ToString());
                        // @error is only added when the response carries one; otherwise the
                        // procedure gets no @error parameter at all.
                        if (qiwiResponse.response.bill.error.HasValue)
                            cmd.Parameters.AddWithValue("@error", qiwiResponse.response.bill.error.Value);
                        cmd.Parameters.AddWithValue("@user", qiwiResponse.response.bill.user);
                        cmd.Parameters.AddWithValue("@comment", qiwiResponse.response.bill.comment);
                        cmd.Parameters.AddWithValue("@lifetime", bill.lifetime);
                        cmd.Parameters.AddWithValue("@ip", ip);
                        // pay_source is passed through unchanged, while the display label beside
                        // it is fixed whatever the source is.
                        cmd.Parameters.AddWithValue("@payment_type", pay_source);
                        cmd.Parameters.AddWithValue("@payment_type_ru", "Visa QIWI Wallet");

                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            // Only the first row is read. With no row, result stays 0, which
                            // callers cannot tell apart from a res of 0.
                            if (reader.Read())
                                result = (int)reader["res"];
                        }
                    }
                }
            }
            catch { result = -1; }

            return result;
        }

        /// <summary>
        /// Records a status notification for a bill: only result_code comes from bill, and every
        /// other value comes from notify. True only when the first row's res is exactly 1; no row,
        /// any other res or any exception gives false.
        /// </summary>
        public bool BillStatusNotification(QiwiBillResponse bill, Bill notify)
        {
            var result = false;
            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "QIWI_NOTIFICATION");
                        cmd.Parameters.AddWithValue("@result_code", bill.response.result_code);
                        cmd.Parameters.AddWithValue("@bill_id", notify.bill_id);
                        cmd.Parameters.AddWithValue("@status", notify.status.ToString());
                        cmd.Parameters.AddWithValue("@user", notify.user);
                        cmd.Parameters.AddWithValue("@comment", notify.comment);
                        cmd.Parameters.AddWithValue("@amount", notify.amount);
                        cmd.Parameters.AddWithValue("@command", notify.command);
                        
                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                result = (int)reader["res"] == 1;
                        }
                    }
                }
            }
            catch { result = false; }
            return result;
        }

        /// <summary>
        /// Sends the same QIWI_NOTIFICATION action as BillStatusNotification, but builds it from
        /// the QIWI response alone. Status is forced to "paid" and command to "bill", whatever
        /// status the response holds. Success is again a res of 1.
        /// </summary>
        public bool OrderStatusNotification(QiwiBillResponse bill)
        {
            var result = false;
            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "QIWI_NOTIFICATION");
                        cmd.Parameters.AddWithValue("@result_code", bill.response.result_code);
                        cmd.Parameters.AddWithValue("@bill_id", bill.response.bill.bill_id);
                        cmd.Parameters.AddWithValue("@status", StatusesEnum.paid.ToString());
                        cmd.Parameters.AddWithValue("@user", bill.response.bill.user);
                        cmd.Parameters.AddWithValue("@comment", bill.response.bill.comment);
                        cmd.Parameters.AddWithValue("@amount", bill.response.bill.amount);
                        cmd.Parameters.AddWithValue("@command", "bill");

                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                result = (int)reader["res"] == 1;
                        }
                    }
                }
            }
            catch { result = false; }
            return result;
        }

        /// <summary>
        /// Starts a refund record for a balance row. The code needs at least two result sets: the
        /// first must have a row, which is read and ignored, then NextResult moves to the second,
        /// whose first row's res must be 0 for true. A missing first row or second set, or any
        /// exception, gives false.
        /// </summary>
        public bool ReturnQiwiPayment(int id_epayment_balance, int refund_id, decimal amount)
        {
            var result = false;
            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "RETURN_PAYMENT");
                        cmd.Parameters.AddWithValue("@id_epayment_balance", id_epayment_balance);
                        cmd.Parameters.AddWithValue("@refund_id", refund_id);
                        cmd.Parameters.AddWithValue("@amount", amount);

                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                if(reader.NextResult())
                                    if(reader.Read())
                                        result = (int)reader["res"] == 0;
                        }
                    }
                }
            }
            catch { result = false; }
            return result;
        }

        /// <summary>
        /// Uses the same RETURN_PAYMENT action as ReturnQiwiPayment but also sends the refund's
        /// result code, status and refund id with the bill's details. It reads res from the first
        /// result set rather than the second, and is true only when that res is 0.
        /// </summary>
        public bool RefundStatusNotification(QiwiRefundResponse refund, Bill bill, int id_epayment_balance)
        {
            var result = false;
            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "RETURN_PAYMENT");
                        cmd.Parameters.AddWithValue("@result_code", refund.response.result_code);
                        cmd.Parameters.AddWithValue("@bill_id", bill.bill_id);
                        cmd.Parameters.AddWithValue("@status", refund.response.refund.status.ToString());
                        cmd.Parameters.AddWithValue("@id_epayment_balance", id_epayment_balance);
                        cmd.Parameters.AddWithValue("@user", bill.user);
                        cmd.Parameters.AddWithValue("@comment", bill.comment);
                        cmd.Parameters.AddWithValue("@amount", bill.amount);
                        cmd.Parameters.AddWithValue("@command", bill.command);
                        cmd.Parameters.AddWithValue("@refund_id", refund.response.refund.refund_id);
                        
                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                result = (int)reader["res"] == 0;
                        }
                    }
                }
            }
            catch { result = false; }
            return result;
        }

        /// <summary>
        /// Returns the procedure's max column for the client, 0 when no row comes back and -1 on
        /// any exception. A NULL in max fails the (int) cast, so it also returns -1, the same as a
        /// database error.
        /// </summary>
        public int GetMaxIdEpaymentBalanceByClient(int id_clients)
        {
            var result = 0;

            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    using (var cmd = new SqlCommand("epayment_balance_billing_proc", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "MAX");
                        cmd.Parameters.AddWithValue("@id_clients", id_clients);

                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                result = (int)reader["max"];
                        }
                    }
                }
            }
            catch { result = -1; }

            return result;
        }

        /// <summary>
        /// Finds the payment client owning the balance row whose ID_statement equals bill_id,
        /// joined on id_epayment_clients. The query runs as SQL on dc and gives null when no row
        /// matches. With several matches, which comes first is not fixed, since there is no
        /// ordering.
        /// </summary>
        public epayment_client GetShopInfo(string bill_id)
        {
            return (from e in this.epayment_client_table
                    join b in this.epayment_balance_table on e.id_epayment_clients equals b.id_epayment_clients
                    where b.ID_statement == bill_id
                    select e).FirstOrDefault();
        }

        /// <summary>
        /// The join matches the epayment client's id_clients against the given client's id_parent,
        /// so the result belongs to that client's parent. It is restricted to the QIWI payment
        /// system and is null when none exists.
        /// </summary>
        public epayment_client GetEpaymentClient(int id_clients)
        {
            return (from e in this.epayment_client_table
                    join c in this.client_table on e.id_clients equals c.id_parent
                    where c.id_clients == id_clients && e.id_epayment_system == Constants.QIWI
                    select e).FirstOrDefault();
        }

        /// <summary>
        /// Same parent-client join as GetEpaymentClient, differing only in filtering on
        /// Constants.TERMINAL.
        /// </summary>
        public epayment_client GetTerminalEpaymentClient(int id_clients)
        {
            return (from e in this.epayment_client_table
                    join c in this.client_table on e.id_clients equals c.id_parent
                    where c.id_clients == id_clients && e.id_epayment_system == Constants.TERMINAL
                    select e).FirstOrDefault();
        }

        /// <summary>
        /// The bill id is matched against ID_statement. Because of the load options, the returned
        /// row already has its epayment_client loaded.
        /// </summary>
        public epayment_balance GetQiwiBalanceByBill(string bill_id)
        {
            return this.epayment_balance_table.FirstOrDefault(it => it.ID_statement == bill_id);
        }
        /// <summary>
        /// Looks up by id_epayment_balance; null when absent, with the epayment_client likewise
        /// loaded.
        /// </summary>
        public epayment_balance GetBalanceById(int id_epayment_balance)
        {
            return this.epayment_balance_table.FirstOrDefault(it => it.id_epayment_balance == id_epayment_balance);
        }

        /// <summary>
        /// Получение платёжной системы сбербанка для оплаты через applePay.
        /// </summary>
        public epayment_client GetSberEpaymentClientByApplePayClient(int idClient)
        {
            // Unlike GetEpaymentClient, this matches the client's own id_clients rather than its
            // parent's. It compares id_epayment_system with a literal instead of a Constants
            // value.
            return this.epayment_client_table.FirstOrDefault(ec => ec.id_clients == idClient && ec.id_epayment_system == 5);
        }

        /// <summary>
        /// The payment type filter is only sent when payment_type has non-blank text; any error,
        /// missing row or non-bool result gives false.
        /// </summary>
        public bool IsEpaymentSystemOn(int id_clients, int sys, string payment_type )
        {
            var result = false;

            try
            {
                using (var con = new SqlConnection(_connectionString))
                {
                    // This check goes through epayment_system_sp, not the billing procedure, with
                    // the CHECK action.
                    using (var cmd = new SqlCommand("epayment_system_sp", con))
                    {
                        cmd.CommandType = System.Data.CommandType.StoredProcedure;
                        cmd.Parameters.AddWithValue("@action", "CHECK");
                        cmd.Parameters.AddWithValue("@id_clients", id_clients);
                        cmd.Parameters.AddWithValue("@id_epayment_system", sys);
                        if (!string.IsNullOrWhiteSpace (payment_type))
                            cmd.Parameters.AddWithValue("@payment_type", payment_type);

                        con.Open();
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (reader.Read())
                                result = (bool)reader["result"];
                        }
                    }
                }
            }
            catch { result = false; }

            return result;
        }
    }
}
