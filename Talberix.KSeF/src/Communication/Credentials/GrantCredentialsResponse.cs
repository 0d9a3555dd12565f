/*
 * Grant reply; it adds nothing to StatusCredentialsResponse's reference number and processing
 * fields.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class GrantCredentialsResponse : StatusCredentialsResponse
    {
       
    }
}
