// The part of a shop's web application: Program QIWI_ADDRESS SQL_CONNECTION_STRING
using Renrilix.Qiwi;
using Renrilix.Qiwi.Concrete;
using Renrilix.Qiwi.Entities;
using Renrilix.Qiwi.RenrilixProcessing;
using Renrilix.Qiwi.SqlData;
using System;
using System.Data.SqlClient;
using System.Linq;

static class Program
{
    static void Main(string[] args)
    {
        // args[0] is the service's base address, taken without a trailing slash; the {0}, {1} and
        // {2} slots follow the prv, bills and refund segments of the path.
        Constants.QiwiUrls.BillUrl = args[0] + "/api/v2/prv/{0}/bills/{1}";
        Constants.QiwiUrls.RefundUrl = args[0] + "/api/v2/prv/{0}/bills/{1}/refund/{2}";

        // The shop (client 100) and its branch (client 101) that takes the payments.
        using (var con = new SqlConnection(args[1]))
        using (var cmd = new SqlCommand("INSERT INTO clients (id_clients, id_parent, name) VALUES (100, NULL, 'shop'), (101, 100, 'branch');" +
            "INSERT INTO epayment_clients (id_epayment_system, id_clients, login, shop_id, API_ID, API_password, AC)" +
            " VALUES (11, 100, 'qiwi-shop', '2042', 'api-id', 'api-secret', 1)", con))
        {
            con.Open();
            cmd.ExecuteNonQuery();
        }

        var balance = new BalanceService(args[1]);
        var qiwi = new QiwiService();
        // Client 101 has no epayment_clients row of its own; the one inserted above belongs to its
        // parent 100, and its shop_id, '2042', must parse as an int to serve as the provider id.
        var account = balance.GetEpaymentClient(101);
        int prv_id = int.Parse(account.shop_id);
        Console.WriteLine("payment account: " + account.login + ", provider " + prv_id);

        var bills = new Bill[2];
        for (int i = 0; i < bills.Length; i++)
        {
            // Each bill id is the time to the second plus the loop index, so the two bills differ,
            // but a rerun within the same second repeats them; the amounts come out as 150.5 and
            // 301.0.
            bills[i] = new Bill
            {
                bill_id = DateTime.Now.ToString("yyyyMMddHHmmss") + "-" + (i + 1),
                user = "tel:+79991112233",
                amount = 150.5m * (i + 1),
                ccy = ValuteOld.RUB,
                comment = "order " + (i + 1),
                lifetime = DateTime.Now.AddDays(Constants.LifeTimeDeltaInDays)
            };
            var issued = qiwi.PutBill(prv_id, bills[i], account.API_ID, account.API_password);
            // The issued bill is recorded as a balance row for client 101 under the parent's
            // epayment account id.
            int id = balance.PutBillRegistration(101, account.id_epayment_clients, bills[i], issued, "127.0.0.1", PaySourceEnum.qw.ToString());
            Console.WriteLine("bill " + bills[i].bill_id + ": " + issued.GetResponseStatus().Description + ", " + issued.response.bill.status + ", registered as balance row " + id);
        }

        var status = qiwi.GetBillStatus(prv_id, bills[0].bill_id, account.API_ID, account.API_password);
        Console.WriteLine("bill " + bills[0].bill_id + " reads " + status.response.bill.status);

        var rejected = qiwi.RejectBill(prv_id, bills[1].bill_id, account.API_ID, account.API_password);
        Console.WriteLine("bill " + bills[1].bill_id + " is now " + rejected.response.bill.status);
        // The status from the reject reply itself, not a fresh read, is what gets recorded.
        Console.WriteLine("status notification recorded: " + balance.BillStatusNotification(rejected, rejected.response.bill));

        var row = new BalanceService(args[1]).GetQiwiBalanceByBill(bills[1].bill_id);
        Console.WriteLine("balance row " + row.id_epayment_balance + ": " + row.summa_rur + " RUB, " + row.qiwi_status + ", shop " + row.epayment_client.login);
        Console.WriteLine("QIWI on for client 101 by AC: " + balance.IsEpaymentSystemOn(101, Constants.QIWI, "AC"));

        // Nothing above pays bill 0, so this asks for a refund of 10, refund id 1, on an unpaid
        // bill; the printed description shows the outcome.
        var refund = qiwi.RefundForBill(prv_id, bills[0].bill_id, 1, 10m, account.API_ID, account.API_password);
        Console.WriteLine("refund of the unpaid bill: " + refund.GetResponseStatus().Description);

        using (var dc = new QiwiPaymentDataContext())
        {
            // The parameterless context uses its own configured connection rather than args[1];
            // Single throws unless exactly one row holds the bill id in ID_statement.
            var first = dc.epayment_balances.Single(b => b.ID_statement == bills[0].bill_id);
            Console.WriteLine("through the configured connection: balance row " + first.id_epayment_balance + " is " + first.qiwi_status);
        }
    }
}
