/*
 * Reply parsed by V1BatchFinish, with no fields beyond those inherited from ApiResponse.
 */
namespace Talberix.KSeF.Communication
{
    public class BatchFinishResponse : ApiResponse
    {
    }
}
