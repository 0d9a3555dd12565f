/*
 * Reply carrying a generated internal identifier, its timestamp string and any ResponseException.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class GenerateInternalIdentifierResponse
    {
        public string timestamp { get; set; }
        public string internalIdentifier { get; set; }
        public ResponseException exception { get; set; }
    }
}
