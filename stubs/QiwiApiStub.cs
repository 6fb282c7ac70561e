// Stand-in for the QIWI wallet REST API (https://w.qiwi.com/api/v2), for tests and the example only:
// an HttpListener on loopback that issues, reads, rejects and refunds bills kept in memory, with
// the result codes of the real API. Bills are paid only by a test's own call of MarkPaid.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using System.Web.Script.Serialization;

namespace Renrilix.Qiwi.Stubs
{
    public class QiwiApiStub : IDisposable
    {
        class StoredBill
        {
            public string bill_id, ccy, user, comment, status;
            public decimal amount;
            public DateTime lifetime;
            public Dictionary<string, StoredRefund> refunds = new Dictionary<string, StoredRefund>();
        }

        class StoredRefund
        {
            public string refund_id, status;
            public decimal amount;
        }

        static readonly Regex route = new Regex(@"^/api/v2/prv/(\d+)/bills/([^/]+)(?:/refund/([^/]+))?$");
        readonly HttpListener listener = new HttpListener();
        readonly int prv_id;
        readonly string authorization;
        /// <summary>
        /// Bills live only in this process's memory, keyed by prv_id and bill_id, and are gone once
        /// it stops, whereas the real service keeps them.
        /// </summary>
        readonly Dictionary<string, StoredBill> bills = new Dictionary<string, StoredBill>();

        /// <summary>Base address for Constants.QiwiUrls, such as http://127.0.0.1:PORT.</summary>
        public string Address { get; private set; }

        /// <summary>Serves one shop, prv_id, with its API pair; port 0 takes a free port.</summary>
        public QiwiApiStub(int port, int prv_id, string API_ID, string API_password)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            this.prv_id = prv_id;
            authorization = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(API_ID + ":" + API_password));
            // This serves plain HTTP on loopback, while the real API is reached over HTTPS.
            Address = "http://127.0.0.1:" + port;
            listener.Prefixes.Add(Address + "/");
            listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        /// <summary>The customer pays outside the library; only a test's own call does it here.</summary>
        public void MarkPaid(int prv_id, string bill_id)
        {
            lock (bills) bills[prv_id + "/" + bill_id].status = "paid";
        }

        public void Dispose()
        {
            listener.Close();
        }

        /// <summary>
        /// Requests are handled one at a time on this single background thread, unlike the real
        /// service.
        /// </summary>
        void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }
                using (var response = context.Response)
                {
                    // Mono's listener may drop a kept-alive connection as the client reuses it.
                    response.KeepAlive = false;
                    var match = route.Match(context.Request.Url.AbsolutePath);
                    if (!match.Success)
                    {
                        response.StatusCode = 404;
                        continue;
                    }
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                        body = reader.ReadToEnd();
                    object answer;
                    lock (bills) answer = Answer(context.Request, match, HttpUtility.ParseQueryString(body));
                    var bytes = Encoding.UTF8.GetBytes(new JavaScriptSerializer().Serialize(new Dictionary<string, object> { { "response", answer } }));
                    response.ContentType = "application/json";
                    response.OutputStream.Write(bytes, 0, bytes.Length);
                }
            }
        }

        object Answer(HttpListenerRequest request, Match match, System.Collections.Specialized.NameValueCollection form)
        {
            // Only the one shop and API pair given to the constructor are known; any other gets
            // result code 150, whereas the real service answers for every registered shop.
            if (match.Groups[1].Value != prv_id.ToString() || request.Headers["Authorization"] != authorization)
                return Code(150);
            string bill_id = Uri.UnescapeDataString(match.Groups[2].Value);
            StoredBill bill;
            bills.TryGetValue(prv_id + "/" + bill_id, out bill);
            string method = request.HttpMethod;

            if (!match.Groups[3].Success)
            {
                if (method == "PUT") return PutBill(bill_id, bill, form);
                if (bill == null) return Code(210);
                if (bill.status == "waiting" && bill.lifetime < DateTime.Now) bill.status = "expired";
                if (method == "PATCH" && form["status"] != "rejected") return Code(341);
                if (method == "PATCH" && bill.status == "waiting") bill.status = "rejected";
                return BillAnswer(bill);
            }

            string refund_id = Uri.UnescapeDataString(match.Groups[3].Value);
            if (bill == null) return Code(210);
            StoredRefund refund;
            bill.refunds.TryGetValue(refund_id, out refund);
            if (method != "PUT")
                return refund == null ? Code(210) : RefundAnswer(refund, bill);

            decimal amount;
            if (form["amount"] == null) return Code(341);
            if (!TryAmount(form["amount"], out amount)) return Code(5);
            if (bill.status != "paid") return Code(319);
            decimal refunded = 0;
            foreach (var earlier in bill.refunds.Values) refunded += earlier.amount;
            if (refunded + amount > bill.amount) return Code(242);
            if (refund != null) return Code(215);
            refund = new StoredRefund { refund_id = refund_id, amount = amount, status = "success" };
            bill.refunds.Add(refund_id, refund);
            return RefundAnswer(refund, bill);
        }

        object PutBill(string bill_id, StoredBill bill, System.Collections.Specialized.NameValueCollection form)
        {
            decimal amount;
            DateTime lifetime;
            if (form["amount"] == null || form["ccy"] == null || form["user"] == null || form["lifetime"] == null)
                return Code(341);
            if (!TryAmount(form["amount"], out amount)
                || !DateTime.TryParseExact(form["lifetime"], "yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out lifetime))
                return Code(5);
            if (amount < 1) return Code(241);
            if (amount > 15000) return Code(242);
            if (!Regex.IsMatch(form["user"], @"^tel:\+\d+$")) return Code(303);
            if (bill != null) return Code(215);
            bill = new StoredBill { bill_id = bill_id, amount = amount, ccy = form["ccy"], user = form["user"], comment = form["comment"], lifetime = lifetime, status = "waiting" };
            bills.Add(prv_id + "/" + bill_id, bill);
            return BillAnswer(bill);
        }

        static bool TryAmount(string text, out decimal amount)
        {
            return decimal.TryParse(text, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out amount);
        }

        static Dictionary<string, object> Code(int result_code)
        {
            return new Dictionary<string, object> { { "result_code", result_code } };
        }

        static object BillAnswer(StoredBill bill)
        {
            var answer = Code(0);
            answer["bill"] = new Dictionary<string, object>
            {
                { "bill_id", bill.bill_id }, { "amount", bill.amount.ToString("0.00", CultureInfo.InvariantCulture) },
                { "ccy", bill.ccy }, { "status", bill.status }, { "error", 0 }, { "user", bill.user }, { "comment", bill.comment }
            };
            return answer;
        }

        static object RefundAnswer(StoredRefund refund, StoredBill bill)
        {
            var answer = Code(0);
            answer["refund"] = new Dictionary<string, object>
            {
                { "refund_id", refund.refund_id }, { "amount", refund.amount.ToString("0.00", CultureInfo.InvariantCulture) },
                { "status", refund.status }, { "error", 0 }, { "user", bill.user }
            };
            return answer;
        }
    }
}
