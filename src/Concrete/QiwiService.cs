/*
 * Wraps the bill and refund calls of the QIWI REST API over HttpWebRequest. Each public method
 * fills a URL template from Constants.QiwiUrls with the provider id, the bill id and, for refunds,
 * the refund id. It then passes the HTTP verb, the form fields and the API credentials to
 * MakeRequest. MakeRequest puts the fields in the query string for GET, or in a URL-encoded UTF-8
 * body for POST, PUT and PATCH, and returns the raw response text. The caller deserializes that
 * text with the shared JavaScriptSerializer into a QiwiBillResponse or a QiwiRefundResponse.
 */
using Renrilix.Qiwi.Abstract;
using Renrilix.Qiwi.Entities;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Renrilix.Qiwi.Concrete
{
    public class QiwiService : IQiwiService
    {
        /// <summary>
        /// Fixes the decimal separator to a point, so amounts are written the same under any thread
        /// culture: 150.5m becomes "150.5" even where the culture would write "150,5".
        /// </summary>
        static readonly IFormatProvider provider = new NumberFormatInfo() { NumberDecimalSeparator = ".", NumberDecimalDigits = 2 };
        /// <summary>
        /// One serializer instance is reused by every method here, and JSON keys such as
        /// result_code map onto the lowercase property names of the response entities.
        /// </summary>
        readonly JavaScriptSerializer js = new JavaScriptSerializer()
        {
        };

        /// <summary>
        /// Выставление счета
        /// </summary>
        public QiwiBillResponse PutBill(int prv_id, Bill bill, string API_ID, string API_password)
        {
            // bill.ToDictionary supplies every non-null Bill property except status as a form
            // field, so bill_id travels both in the URL and in the body.
            string data = this.MakeRequest("PUT",
                String.Format(Constants.QiwiUrls.BillUrl, prv_id, bill.bill_id),
                bill.ToDictionary(),
                true,
                API_ID,
                API_password);

            // HttpWebRequest.GetResponse throws WebException for HTTP error statuses, so a refused
            // request reaches the caller as an exception and not as a null here.
            if (data != null)
                return js.Deserialize(data, typeof(QiwiBillResponse)) as QiwiBillResponse;

            else return null;
        }


        /// <summary>
        /// Sends one synchronous request and returns the whole response body as a string; method is
        /// compared case-insensitively, and null parameters give an empty query or body. With
        /// authorization, API_ID and API_password are joined by a colon and Base64-encoded into a
        /// Basic header, so "abc" and "xyz" give "Basic YWJjOnh5eg==".
        /// </summary>
        string MakeRequest(string method, string url, Dictionary<string, string> parameters, bool authorization, string API_ID, string API_password)
        {
            if (String.Compare(method, "GET", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // With null parameters, as GetBillStatus and GetRefundStatus pass, the URL ends in
                // a bare "?".
                url += "?" + MakeParams(parameters);
            }
            string result;
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = method;
            request.Credentials = CredentialCache.DefaultNetworkCredentials;
            request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
            if (authorization)
            {
                var auth = API_ID + ":" + API_password;
                byte[] b = System.Text.Encoding.ASCII.GetBytes(auth);
                var s = Convert.ToBase64String(b);
                request.Headers.Add("Authorization", "Basic " + s);
                request.Accept = "application/json";
            }
            // Only these methods write a body. PATCH is checked here because RejectBill sends it.
            if (String.Compare(method, "POST", true) == 0 || String.Compare(method, "PUT", true) == 0 || String.Compare(method, "PATCH", true) == 0)
            {
                // ContentLength counts UTF-8 bytes, not characters, so Cyrillic text in a comment
                // field is measured correctly; it has to be set before GetRequestStream opens the
                // stream.
                var byteData = Encoding.UTF8.GetBytes(MakeParams(parameters));
                request.ContentLength = byteData.Length;
                using (var stream = request.GetRequestStream())
                {
                    stream.Write(byteData, 0, byteData.Length);
                    stream.Flush();
                }
            }
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                using (StreamReader sr = new StreamReader(response.GetResponseStream()))
                {
                    result = sr.ReadToEnd();
                }
            }
            return result;
        }
        /// <summary>
        /// Joins key=value pairs with "&amp;" in the dictionary's enumeration order, URL-encoding
        /// only the values. For amount "10.50" and comment "a b" the result is
        /// "amount=10.50&amp;comment=a+b", and a null or empty dictionary gives an empty string.
        /// </summary>
        string MakeParams(Dictionary<string, string> data)
        {
            string queryParamsString = "";
            if (data != null)
            {
                int i = 0;
                foreach (string key in data.Keys)
                {
                    // The counter only marks the first pair, which gets no leading "&".
                    i++;
                    var tmp = key + "=" + HttpUtility.UrlEncode(data[key]);
                    if (i == 1) queryParamsString = tmp;
                    else queryParamsString += "&" + tmp;
                }
            }
            return queryParamsString;
        }

        /// <summary>
        ///Предоставление информации о статусе счета
        /// </summary>
        public QiwiBillResponse GetBillStatus(int prv_id, string bill_id, string API_ID, string API_password)
        {
            string data = this.MakeRequest("GET",
            String.Format(Constants.QiwiUrls.BillUrl, prv_id, bill_id),
            null,
            true,
            API_ID,
            API_password);

            if (data != null)
                return js.Deserialize(data, typeof(QiwiBillResponse)) as QiwiBillResponse;

            else return null;
        }

        /// <summary>
        /// Отмена неоплаченного счета
        /// </summary>
        public QiwiBillResponse RejectBill(int prv_id, string bill_id, string API_ID, string API_password)
        {
            // Rejecting is a PATCH of the same bill URL with the single field status=rejected.
            string data = MakeRequest("PATCH",
            String.Format(Constants.QiwiUrls.BillUrl, prv_id, bill_id),
            new Dictionary<string, string>() { { @"status", "rejected" } },
            true,
            API_ID,
            API_password);

            if (data != null)
                return js.Deserialize(data, typeof(QiwiBillResponse)) as QiwiBillResponse;

            else return null;
        }

        /// <summary>
        /// Запрос на возврат платежа по счету
        /// </summary>
        public QiwiRefundResponse RefundForBill(int prv_id, string bill_id, int refund_id, decimal amount, string API_ID, string API_password)
        {
            // The refund URL takes prv_id, bill_id and refund_id in that order, and the amount
            // goes in the PUT body, formatted with the point-separated provider.
            string data = this.MakeRequest("PUT",
            String.Format(Constants.QiwiUrls.RefundUrl, prv_id, bill_id, refund_id),
            new Dictionary<string, string>() { { @"amount", amount.ToString(provider) } },
            true,
            API_ID,
            API_password);

            if (data != null)
                return js.Deserialize(data, typeof(QiwiRefundResponse)) as QiwiRefundResponse;

            else return null;
        }

        /// <summary>
        /// Запрос статуса запроса возврата по счету
        /// </summary>
        public QiwiRefundResponse GetRefundStatus(int prv_id, string bill_id, int refund_id, string API_ID, string API_password)
        {
            string data = this.MakeRequest("GET",
            String.Format(Constants.QiwiUrls.RefundUrl, prv_id, bill_id, refund_id),
            null,
            true,
            API_ID,
            API_password);

            if (data != null)
                return js.Deserialize(data, typeof(QiwiRefundResponse)) as QiwiRefundResponse;

            else return null;
        }
    }
}
