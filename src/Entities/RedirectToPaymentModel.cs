/*
 * Holds shop, transaction, an optional iframe flag, and success and failure URLs as plain settable
 * properties.
 */
namespace Renrilix.Qiwi.Entities
{
    public class RedirectToPaymentModel
    {
        public string shop { get; set; }
        public string transaction { get; set; }
        public bool? iframe { get; set; }
        public string successUrl { get; set; }
        public string failUrl { get; set; }
    }
}
