/*
 * Shape of the JSON returned for bill calls, plus a lookup of its result_code in
 * Constants.statuses: null for a missing response or an unknown code, and SingleOrDefault throws
 * if two statuses share the code.
 */
using System.Linq;

namespace Renrilix.Qiwi.Entities
{
    public class QiwiBillResponse
    {
        public MakeInvoiceResponseModel response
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
    public class MakeInvoiceResponseModel
    {
        public int result_code
        {
            get;
            set;
        }
        public Bill bill
        {
            get;
            set;
        }
    }
}
