/*
 * Revocation body with exactly the fields of a context grant.
 */
namespace Talberix.KSeF.Communication.Credentials
{
	public class RevokeContextCredentialsRequestType : GrantContextCredentialsRequestType
	{
	}
}
