/*
 * Describes one API result code. The three-argument constructor chains to the two-argument one and
 * then sets Fatality, which otherwise stays false.
 */
namespace Renrilix.Qiwi.Entities
{
    public class ResponseStatus
    {
        public int result_code { get; set; }
        public bool Fatality { get; set; }
        public string Description { get; set; }
        public ResponseStatus() { }
        public ResponseStatus(int _result_code, string _description)
        {
            result_code = _result_code;
            Description = _description;
        }
        public ResponseStatus(int _result_code, string _description, bool _fatality):this(_result_code,_description)
        {
            Fatality = _fatality;
        }
    }
}
