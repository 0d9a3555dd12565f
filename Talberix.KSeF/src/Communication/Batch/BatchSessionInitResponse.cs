/*
 * Reply to starting a batch session: ApiResponse members plus the package signature.
 */
namespace Talberix.KSeF.Communication.Batch
{
    public class BatchSessionInitResponse : ApiResponse
    {
        public PackageSignatureInitResponseType packageSignature { get; set; }
    }
}
