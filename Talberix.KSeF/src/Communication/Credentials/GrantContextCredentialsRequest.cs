/*
 * Wraps a context grant under the grantContextCredentials member name.
 */
namespace Talberix.KSeF.Communication.Credentials
{
	public class GrantContextCredentialsRequest
	{
        public GrantContextCredentialsRequestType grantContextCredentials { get; set; }
	}
}
