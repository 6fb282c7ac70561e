/*
 * Same as the bill response but carrying a Refund. GetResponseStatus returns null for a missing
 * response or an unknown code, and throws if two statuses share the code.
 */
using System.Linq;

namespace Renrilix.Qiwi.Entities
{
    public class QiwiRefundResponse
    {
        public RefundResponseModel response
        {
            get;
            set;
        }
        public ResponseStatus GetResponseStatus()
        {
            if (response == null) return null;
            return Constants.statuses.SingleOrDefault(s => s.result_code == response.result_code);
        }
    }

    public class RefundResponseModel
    {
        public int result_code { get; set; }
        public Refund refund { get; set; }


    }
}
