/*
 * Request body that V1BatchFinishWR posts, carrying the batch reference number.
 */
namespace Talberix.KSeF.Communication
{
    public class BatchFinishRequest
    {
        public string referenceNumber { get; set; }
    }
}
