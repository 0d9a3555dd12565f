/*
 * Query body whose criteria object is either a list_all or a list_id subtype.
 */
namespace Talberix.KSeF.Communication.Credentials
{
    public class QuerySyncCredentialsRequest
    {
        public QueryCriteriaCredentialsType queryCriteria { get; set; }
    }
}
