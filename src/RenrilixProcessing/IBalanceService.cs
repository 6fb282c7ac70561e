/*
 * Contract for the database side of QIWI billing that BalanceService implements: registering a
 * created bill, recording bill and refund notifications, starting refunds, and looking up balance
 * rows and payment clients by bill id, balance id or client id.
 */
using Renrilix.Qiwi.Entities;
using Renrilix.Qiwi.SqlData;

namespace Renrilix.Qiwi.RenrilixProcessing
{
    public interface IBalanceService
    {
        int GetMaxIdEpaymentBalanceByClient(int id_clients);
        epayment_client GetEpaymentClient(int id_clients);
        /// <summary>
        /// In BalanceService, -1 here means the registration call failed with an exception, and 0
        /// that no row came back.
        /// </summary>
        int PutBillRegistration(int id_clients, int id_epayment_clients, Bill bill, QiwiBillResponse qiwiResponse, string ip, string pay_source);
        bool BillStatusNotification(QiwiBillResponse bill, Bill notify);
        epayment_client GetShopInfo(string bill_id);
        epayment_balance GetQiwiBalanceByBill(string bill_id);
        epayment_balance GetBalanceById(int id_epayment_balance);
        bool RefundStatusNotification(QiwiRefundResponse refund, Bill bill, int id_epayment_balance);
        bool ReturnQiwiPayment(int id_epayment_balance, int refund_id, decimal amount);
        bool OrderStatusNotification(QiwiBillResponse bill);
        bool IsEpaymentSystemOn(int id_clients, int sys, string payment_type);
        epayment_client GetTerminalEpaymentClient(int id_clients);
    }
}
