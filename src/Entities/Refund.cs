/*
 * Refund record returned inside RefundResponseModel. The Range attribute requires refund_id to be
 * at least 1, and {0} in its message is replaced by the display name.
 */
using System.ComponentModel.DataAnnotations;

namespace Renrilix.Qiwi.Entities
{
    public class Refund
    {
        [Display(Name = "Номер операции возврата")]
        [Range(1,int.MaxValue, ErrorMessage = "{0}-положительное целое число")]
        public int refund_id { get; set; }

        [Display(Name = "Сумма возврата")]
        public decimal amount { get; set; }
        public StatusesEnum status { get; set; }
        public int ? error { get; set; }
        public string user { get; set; }

    }
}
