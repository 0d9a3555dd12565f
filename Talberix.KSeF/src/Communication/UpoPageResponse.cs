/*
 * One UPO page: its reference number and the address to download it from.
 */
namespace Talberix.KSeF.Communication
{
    public class UpoPageResponse
    {
        public string ReferenceNumber { get; set; }

        public string DownloadUrl { get; set; }
    }
}
