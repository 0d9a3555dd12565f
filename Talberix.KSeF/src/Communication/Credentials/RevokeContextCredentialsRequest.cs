/*
 * Wraps a context revocation under the revokeContextCredentials member name.
 */
namespace Talberix.KSeF.Communication.Credentials
{
	public class RevokeContextCredentialsRequest
    {
        public RevokeContextCredentialsRequestType revokeContextCredentials { get; set; }
	}
}
