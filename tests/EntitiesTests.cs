/*
 * Unit tests check four things on the entity types: result codes mapped to status descriptions,
 * the HMAC-SHA1 signature of a bill, a bill turned into form fields, and DataAnnotations
 * validation of bills and refunds. FixedBill gives a bill with the signed fields set, so hashes
 * and field values stay stable. UnderCommaCulture runs a call with a comma decimal separator to
 * show that numbers come out the same under any thread culture.
 */
using Renrilix.Qiwi.Entities;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Threading;
using Xunit;

namespace Renrilix.Qiwi.Tests
{
    public class EntitiesTests
    {
        static Bill FixedBill()
        {
            return new Bill
            {
                bill_id = "B1",
                user = "tel:+79991112233",
                amount = 10.50m,
                ccy = ValuteOld.RUB,
                comment = "c",
                lifetime = new DateTime(2015, 3, 1, 18, 5, 0),
                prv_name = "shop",
                status = StatusesEnum.paid
            };
        }

        static T UnderCommaCulture<T>(Func<T> action)
        {
            var saved = Thread.CurrentThread.CurrentCulture;
            // InvariantCulture is read-only, so it is cloned before the separator changes; the
            // finally block restores the saved culture even if the action throws, leaving later
            // tests on the thread unaffected.
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            Thread.CurrentThread.CurrentCulture = comma;
            try { return action(); }
            finally { Thread.CurrentThread.CurrentCulture = saved; }
        }

        [Fact]
        public void GetResponseStatus_names_known_codes_and_gives_null_otherwise()
        {
            // Code 150 should map to a fatal status and 0 to a non-fatal one; an unknown code such
            // as 4242, or a response with no inner model, gives null.
            var fatal = new QiwiBillResponse { response = new MakeInvoiceResponseModel { result_code = 150 } }.GetResponseStatus();
            Assert.Equal("Ошибка авторизации", fatal.Description);
            Assert.True(fatal.Fatality);

            var ok = new QiwiRefundResponse { response = new RefundResponseModel { result_code = 0 } }.GetResponseStatus();
            Assert.Equal("Успех", ok.Description);
            Assert.False(ok.Fatality);

            Assert.Null(new QiwiBillResponse { response = new MakeInvoiceResponseModel { result_code = 4242 } }.GetResponseStatus());
            Assert.Null(new QiwiRefundResponse { response = new RefundResponseModel { result_code = 4242 } }.GetResponseStatus());
            Assert.Null(new QiwiBillResponse().GetResponseStatus());
            Assert.Null(new QiwiRefundResponse().GetResponseStatus());
        }

        [Fact]
        public void GetSHA1Hash_matches_an_outside_hmac_under_any_culture()
        {
            // printf '%s' '10.50|B1|RUB||c||shop|paid|tel:+79991112233' | openssl dgst -sha1 -hmac KEY -binary | base64
            const string expected = "pvsIXiNTOC0xaMVS29lbaJku9g8=";
            Assert.Equal(expected, FixedBill().GetSHA1Hash("KEY"));
            // Under the comma culture a culture-dependent amount would read "10,50" and change the
            // signature, so equal hashes show it is written as "10.50".
            Assert.Equal(expected, UnderCommaCulture(() => FixedBill().GetSHA1Hash("KEY")));
        }

        [Fact]
        public void ToDictionary_gives_the_form_fields_of_an_issued_bill()
        {
            var bill = FixedBill();
            bill.comment = null;
            // Under the comma culture the amount still reads "10.50" and the lifetime is an ISO
            // 8601 local time; status and error are not sent, a null comment is left out, and a
            // null bill gives null.
            Dictionary<string, string> fields = UnderCommaCulture(() => bill.ToDictionary());

            Assert.Equal("10.50", fields["amount"]);
            Assert.Equal("2015-03-01T18:05:00", fields["lifetime"]);
            Assert.Equal("RUB", fields["ccy"]);
            Assert.Equal("tel:+79991112233", fields["user"]);
            Assert.False(fields.ContainsKey("status"));
            Assert.False(fields.ContainsKey("comment"));
            Assert.False(fields.ContainsKey("error"));
            Assert.Null(((Bill)null).ToDictionary());
        }

        static bool IsValid(object entity)
        {
            // The final true makes the validator check every attribute, not only Required ones.
            return Validator.TryValidateObject(entity, new ValidationContext(entity), new List<ValidationResult>(), true);
        }

        [Fact]
        public void DataAnnotations_refuse_a_bad_user_and_a_zero_refund_id()
        {
            Assert.True(IsValid(FixedBill()));

            var bill = FixedBill();
            // Without the "tel:" prefix the user fails validation; likewise refund_id 0 is refused
            // and 1 accepted.
            bill.user = "79991112233";
            Assert.False(IsValid(bill));

            Assert.False(IsValid(new Refund { refund_id = 0, amount = 1m }));
            Assert.True(IsValid(new Refund { refund_id = 1, amount = 1m }));
        }
    }
}
