/*
 * Bill statuses, a currency list and payment sources; BalanceService sends StatusesEnum.paid to
 * the database as the text "paid", not 1.
 */
namespace Renrilix.Qiwi.Entities
{
    public enum StatusesEnum
    {
        waiting = 0,
        paid = 1,
        rejected = 2,
        unpaid = 3,
        expired = 4,
        processing = 5,
        success = 6,
        fail = 7
    }

    public enum ValuteOld
    {
        RUB = 0
    }

    public enum PaySourceEnum
    {
        mobile,
        qw
    }
}
