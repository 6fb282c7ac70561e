/*
 * Contract for calls to the QIWI billing service: create a bill, query its status, reject it,
 * request a refund of a given amount and query that refund. Each call carries the provider id and
 * API credentials.
 */
using Renrilix.Qiwi.Entities;

namespace Renrilix.Qiwi.Abstract
{
    public interface IQiwiService
    {
        QiwiBillResponse PutBill(int prv_id, Bill bill, string API_ID, string API_password);
        QiwiBillResponse GetBillStatus(int prv_id, string bill_id, string API_ID, string API_password);
        QiwiBillResponse RejectBill(int prv_id, string bill_id, string API_ID, string API_password);
        QiwiRefundResponse RefundForBill(int prv_id, string bill_id, int refund_id, decimal amount, string API_ID, string API_password);
        QiwiRefundResponse GetRefundStatus(int prv_id, string bill_id, int refund_id, string API_ID, string API_password);
    }
}
