/*
 * Tests drive QiwiService over HTTP against a QiwiApiStub, which QiwiApiFixture starts once per
 * class for provider 2042 with a fixed API id and secret. Before any test runs, the fixture points
 * the static Constants.QiwiUrls templates at the stub's address, so every QiwiService in the
 * process then calls the stub. Each test issues bills with fresh GUID ids and marks them paid in
 * the stub when a refund needs a paid bill. It then checks result codes and statuses in the parsed
 * answers. Error cases expect the provider's codes in result_code rather than exceptions.
 */
using Renrilix.Qiwi.Concrete;
using Renrilix.Qiwi.Entities;
using Renrilix.Qiwi.Stubs;
using System;
using Xunit;

namespace Renrilix.Qiwi.Tests
{
    public sealed class QiwiApiFixture : IDisposable
    {
        public const int PrvId = 2042;
        public readonly QiwiApiStub Api = new QiwiApiStub(0, PrvId, "api-id", "api-secret");

        public QiwiApiFixture()
        {
            // In the templates {0} takes the provider id, {1} the bill id and {2} the refund id;
            // they are static and Dispose does not restore them.
            Constants.QiwiUrls.BillUrl = Api.Address + "/api/v2/prv/{0}/bills/{1}";
            Constants.QiwiUrls.RefundUrl = Api.Address + "/api/v2/prv/{0}/bills/{1}/refund/{2}";
        }

        public void Dispose() { Api.Dispose(); }
    }

    public class QiwiServiceTests : IClassFixture<QiwiApiFixture>
    {
        const int prv = QiwiApiFixture.PrvId;
        readonly QiwiApiFixture fixture;
        /// <summary>
        /// Credentials travel with each call rather than through the constructor, so one service
        /// can send both the right and the wrong secret.
        /// </summary>
        readonly QiwiService service = new QiwiService();

        public QiwiServiceTests(QiwiApiFixture fixture) { this.fixture = fixture; }

        static Bill NewBill(decimal amount = 150.5m)
        {
            return new Bill
            {
                bill_id = Guid.NewGuid().ToString("N"),
                user = "tel:+79991112233",
                amount = amount,
                ccy = ValuteOld.RUB,
                comment = "order 7",
                lifetime = DateTime.Now.AddDays(Constants.LifeTimeDeltaInDays)
            };
        }

        QiwiBillResponse Issue(Bill bill)
        {
            return service.PutBill(prv, bill, "api-id", "api-secret");
        }

        Bill IssuePaid(decimal amount)
        {
            // MarkPaid changes the bill's state inside the stub directly, since no QiwiService
            // call pays a bill, and refunds of unpaid bills are refused.
            var bill = NewBill(amount);
            Issue(bill);
            fixture.Api.MarkPaid(prv, bill.bill_id);
            return bill;
        }

        [Fact]
        public void PutBill_issues_a_waiting_bill()
        {
            var bill = NewBill();
            var answer = Issue(bill);
            Assert.Equal(0, answer.response.result_code);
            Assert.Equal(bill.bill_id, answer.response.bill.bill_id);
            Assert.Equal(StatusesEnum.waiting, answer.response.bill.status);
            Assert.Equal(150.5m, answer.response.bill.amount);
            Assert.Equal("order 7", answer.response.bill.comment);
        }

        [Fact]
        public void GetBillStatus_reads_an_issued_bill()
        {
            var bill = NewBill();
            Issue(bill);
            var answer = service.GetBillStatus(prv, bill.bill_id, "api-id", "api-secret");
            Assert.Equal(0, answer.response.result_code);
            Assert.Equal(StatusesEnum.waiting, answer.response.bill.status);
            Assert.Equal(bill.user, answer.response.bill.user);
        }

        [Fact]
        public void RejectBill_rejects_an_unpaid_bill()
        {
            var bill = NewBill();
            Issue(bill);
            // The rejected status is expected both in the reply and in a later status read.
            Assert.Equal(StatusesEnum.rejected, service.RejectBill(prv, bill.bill_id, "api-id", "api-secret").response.bill.status);
            Assert.Equal(StatusesEnum.rejected, service.GetBillStatus(prv, bill.bill_id, "api-id", "api-secret").response.bill.status);
        }

        [Fact]
        public void RefundForBill_refunds_part_of_a_paid_bill()
        {
            var bill = IssuePaid(100m);
            // Refund id 1 takes 40.25 of the 100 paid, and the answer should echo that id and
            // amount.
            var answer = service.RefundForBill(prv, bill.bill_id, 1, 40.25m, "api-id", "api-secret");
            Assert.Equal(0, answer.response.result_code);
            Assert.Equal(1, answer.response.refund.refund_id);
            Assert.Equal(StatusesEnum.success, answer.response.refund.status);
            Assert.Equal(40.25m, answer.response.refund.amount);
        }

        [Fact]
        public void GetRefundStatus_reads_a_refund()
        {
            var bill = IssuePaid(100m);
            service.RefundForBill(prv, bill.bill_id, 3, 100m, "api-id", "api-secret");
            // The status read uses refund id 3, under which the full 100 was refunded.
            var answer = service.GetRefundStatus(prv, bill.bill_id, 3, "api-id", "api-secret");
            Assert.Equal(0, answer.response.result_code);
            Assert.Equal(StatusesEnum.success, answer.response.refund.status);
            Assert.Equal(100m, answer.response.refund.amount);
        }

        [Fact]
        public void Bill_calls_report_the_providers_error_codes()
        {
            // A wrong secret gives code 150, which GetResponseStatus marks fatal; issuing the same
            // bill id a second time gives 215, and an unknown bill id gives 210.
            var refused = service.PutBill(prv, NewBill(), "api-id", "wrong");
            Assert.Equal(150, refused.response.result_code);
            Assert.True(refused.GetResponseStatus().Fatality);

            var bill = NewBill();
            Issue(bill);
            Assert.Equal(215, Issue(bill).response.result_code);
            Assert.Equal(210, service.GetBillStatus(prv, "no-such-bill", "api-id", "api-secret").response.result_code);
        }

        [Fact]
        public void Refunds_of_unpaid_bills_or_past_the_amount_are_refused()
        {
            var unpaid = NewBill();
            Issue(unpaid);
            // Refunding a bill that was issued but never paid gives 319.
            Assert.Equal(319, service.RefundForBill(prv, unpaid.bill_id, 1, 1m, "api-id", "api-secret").response.result_code);

            var paid = IssuePaid(50m);
            Assert.Equal(0, service.RefundForBill(prv, paid.bill_id, 1, 30m, "api-id", "api-secret").response.result_code);
            // Of the 50 paid, refund 1 takes 30; refund 2 for another 30 would total 60 > 50 and
            // gets 242, and because it was refused, its status read gives 210, the same code as an
            // unknown bill.
            Assert.Equal(242, service.RefundForBill(prv, paid.bill_id, 2, 30m, "api-id", "api-secret").response.result_code);
            Assert.Equal(210, service.GetRefundStatus(prv, paid.bill_id, 2, "api-id", "api-secret").response.result_code);
        }
    }
}
