/*
 * Integration tests run BalanceService against a SqlServerStub that SqlServerFixture seeds once
 * per test class with three clients and three accounts. Most tests build a bill with a fresh GUID
 * id and register it through PutBillRegistration for client 101. They then read the row back by
 * bill id or by row id and check the stored fields. Every test in the class shares one database
 * and nothing is deleted, so tests rely on unique bill ids and on client ids that no other test
 * writes. Several reads go through a new BalanceService, which shares only the connection string
 * with the instance that wrote the row.
 */
using Renrilix.Qiwi.Entities;
using Renrilix.Qiwi.RenrilixProcessing;
using Renrilix.Qiwi.Stubs;
using System;
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using Xunit;

namespace Renrilix.Qiwi.Tests
{
    public sealed class SqlServerFixture : IDisposable
    {
        /// <summary>
        /// One server per fixture, so all tests of the class see the same rows; Dispose releases it
        /// after the last test.
        /// </summary>
        public readonly SqlServerStub Server = new SqlServerStub(0);

        public SqlServerFixture()
        {
            // Shop 100 owns the accounts of its client 101; client 200 has an account of its own.
            using (var con = new SqlConnection(Server.ConnectionString))
            using (var cmd = new SqlCommand(
                "INSERT INTO clients (id_clients, id_parent, name) VALUES (100, NULL, 'shop'), (101, 100, 'branch'), (200, NULL, 'apple pay');" +
                "INSERT INTO epayment_clients (id_epayment_clients, id_epayment_system, id_clients, login, API_ID, AC, PC) VALUES" +
                " (1, 11, 100, 'qiwi-shop', 'api-id', 1, 0), (2, 15, 100, 'terminal', NULL, NULL, NULL), (3, 5, 200, 'sber', NULL, NULL, NULL)", con))
            {
                con.Open();
                // ExecuteNonQuery sums the rows of both INSERT statements in the batch, 3 clients
                // plus 3 accounts, so 6 confirms the whole seed went in.
                Assert.Equal(6, cmd.ExecuteNonQuery());
            }
        }

        public void Dispose() { Server.Dispose(); }
    }

    /// <summary>
    /// xUnit builds SqlServerFixture once for this class and hands it to the new instance it makes
    /// for each test, so the seed and every registered bill persist between tests.
    /// </summary>
    public class BalanceServiceTests : IClassFixture<SqlServerFixture>
    {
        readonly string connectionString;
        readonly BalanceService service;

        public BalanceServiceTests(SqlServerFixture fixture)
        {
            connectionString = fixture.Server.ConnectionString;
            service = new BalanceService(connectionString);
        }

        static Bill NewBill(decimal amount)
        {
            // The "N" format gives 32 hex digits without hyphens, different on each call, and the
            // fixed lifetime lets end_date be compared exactly after the round trip.
            return new Bill
            {
                bill_id = Guid.NewGuid().ToString("N"),
                user = "tel:+79991112233",
                amount = amount,
                comment = "order 7",
                lifetime = new DateTime(2030, 1, 2, 3, 4, 5),
                status = StatusesEnum.waiting
            };
        }

        static QiwiBillResponse Answer(Bill bill)
        {
            return new QiwiBillResponse { response = new MakeInvoiceResponseModel { result_code = 0, bill = bill } };
        }

        int Register(Bill bill, int id_clients = 101)
        {
            // Client 101 is the branch whose parent shop 100 owns account 1; the result is the new
            // balance row id, which other tests pass to GetBalanceById and ReturnQiwiPayment.
            return service.PutBillRegistration(id_clients, 1, bill, Answer(bill), "10.0.0.7", PaySourceEnum.qw.ToString());
        }

        [Fact]
        public void PutBillRegistration_registers_a_bill_that_reads_back_with_its_shop()
        {
            var bill = NewBill(150.5m);
            int id = Register(bill);
            Assert.True(id > 0);

            // Although the bill belongs to client 101, the row is expected to carry account 1 of
            // parent shop 100, with the lifetime stored as end_date and the enum names stored as
            // text.
            var row = service.GetQiwiBalanceByBill(bill.bill_id);
            Assert.Equal(id, row.id_epayment_balance);
            Assert.Equal(150.5m, row.summa_rur);
            Assert.Equal("waiting", row.qiwi_status);
            Assert.Equal("qw", row.payment_type);
            Assert.Equal(bill.lifetime, row.end_date);
            Assert.Equal("qiwi-shop", row.epayment_client.login);

            var same = service.GetBalanceById(id);
            Assert.Equal(bill.bill_id, same.ID_statement);
            Assert.Equal("api-id", same.epayment_client.API_ID);
        }

        [Fact]
        public void GetMaxIdEpaymentBalanceByClient_gives_the_newest_row_of_the_client()
        {
            // Client 300 is not in the clients table and no other test uses it, so the maximum is
            // this test's second row; client 301 has no rows and yields 0, whereas the failure
            // test expects -1 when the server is unreachable.
            Register(NewBill(10m), 300);
            int newest = Register(NewBill(20m), 300);
            Assert.Equal(newest, service.GetMaxIdEpaymentBalanceByClient(300));
            Assert.Equal(0, service.GetMaxIdEpaymentBalanceByClient(301));
        }

        [Fact]
        public void BillStatusNotification_records_the_notified_status()
        {
            var bill = NewBill(99m);
            Register(bill);
            // The status is changed on the local bill before notifying, and the row is then
            // expected to hold the paid status, the performed flag and a payment time.
            bill.status = StatusesEnum.paid;
            Assert.True(service.BillStatusNotification(Answer(bill), bill));

            var row = new BalanceService(connectionString).GetQiwiBalanceByBill(bill.bill_id);
            Assert.Equal("paid", row.qiwi_status);
            Assert.True(row.payment_performed);
            Assert.NotNull(row.payment_date_time);
        }

        [Fact]
        public void OrderStatusNotification_records_the_order_as_paid()
        {
            var bill = NewBill(99m);
            Register(bill);
            // The answer still carries the bill as waiting, yet the row is expected to read "paid"
            // afterwards.
            Assert.True(service.OrderStatusNotification(Answer(bill)));
            Assert.Equal("paid", new BalanceService(connectionString).GetQiwiBalanceByBill(bill.bill_id).qiwi_status);
        }

        [Fact]
        public void ReturnQiwiPayment_records_a_refund_within_the_amount()
        {
            int id = Register(NewBill(100m));
            // Refunds 1 and 2 total 40 + 60 = 100, exactly the bill amount, so both pass and
            // return_summa_rur accumulates to 100.
            Assert.True(service.ReturnQiwiPayment(id, 1, 40m));
            Assert.True(service.ReturnQiwiPayment(id, 2, 60m));
            Assert.Equal(100m, new BalanceService(connectionString).GetBalanceById(id).return_summa_rur);
        }

        [Fact]
        public void RefundStatusNotification_records_the_refund_status()
        {
            var bill = NewBill(100m);
            int id = Register(bill);
            var refund = new QiwiRefundResponse { response = new RefundResponseModel { result_code = 0, refund = new Refund { refund_id = 1, amount = 100m, status = StatusesEnum.success } } };
            // The refund status name "success" is expected in return_payment_response of the row
            // with this id.
            Assert.True(service.RefundStatusNotification(refund, bill, id));
            Assert.Equal("success", new BalanceService(connectionString).GetBalanceById(id).return_payment_response);
        }

        [Fact]
        public void Account_lookups_find_the_shop_accounts()
        {
            // Client 101 reaches both accounts of its parent shop 100, while shop 100 itself gets
            // null from GetEpaymentClient; client 200 owns account 3 directly.
            Assert.Equal(1, service.GetEpaymentClient(101).id_epayment_clients);
            Assert.Equal(2, service.GetTerminalEpaymentClient(101).id_epayment_clients);
            Assert.Null(service.GetEpaymentClient(100));
            Assert.Equal(3, service.GetSberEpaymentClientByApplePayClient(200).id_epayment_clients);

            var bill = NewBill(5m);
            Register(bill);
            // GetShopInfo follows the bill to the login of its account and gives null for an
            // unknown bill id.
            Assert.Equal("qiwi-shop", service.GetShopInfo(bill.bill_id).login);
            Assert.Null(service.GetShopInfo("no-such-bill"));
        }

        [Fact]
        public void IsEpaymentSystemOn_checks_the_account_and_its_payment_type()
        {
            // Account 1 has AC = 1 and PC = 0, so "AC" passes, "PC" fails and a null type is
            // accepted; client 200 owns only account 3, so it fails.
            Assert.True(service.IsEpaymentSystemOn(101, Constants.QIWI, null));
            Assert.True(service.IsEpaymentSystemOn(101, Constants.QIWI, "AC"));
            Assert.False(service.IsEpaymentSystemOn(101, Constants.QIWI, "PC"));
            Assert.False(service.IsEpaymentSystemOn(200, Constants.QIWI, null));
        }

        [Fact]
        public void Failures_give_false_or_minus_one()
        {
            var unknown = NewBill(1m);
            // The bill was never registered, so there is no row to update and the result is false.
            Assert.False(service.BillStatusNotification(Answer(unknown), unknown));
            // A 10.01 refund against a bill of 10 exceeds the amount by 0.01 and is refused.
            Assert.False(service.ReturnQiwiPayment(Register(NewBill(10m)), 1, 10.01m));

            // Port 0 lets the OS pick a free port; stopping the listener leaves that port closed,
            // so the offline service's connections are refused.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // Connect Timeout=2 caps the wait at two seconds if the attempt hangs.
            var offline = new BalanceService("Data Source=127.0.0.1," + port + ";Initial Catalog=renrilix;User ID=shop;Password=x;Connect Timeout=2");
            var bill = NewBill(1m);
            // A lost connection surfaces as -1 from methods returning ids and as false from
            // methods returning flags, not as an exception.
            Assert.Equal(-1, offline.PutBillRegistration(101, 1, bill, Answer(bill), "10.0.0.7", "qw"));
            Assert.Equal(-1, offline.GetMaxIdEpaymentBalanceByClient(101));
            Assert.False(offline.OrderStatusNotification(Answer(bill)));
            Assert.False(offline.IsEpaymentSystemOn(101, Constants.QIWI, null));
        }
    }
}
