namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Żądanie otwarcia sesji wsadowej (POST /api/v2/sessions/batch)
    /// </summary>
    public class OpenBatchSessionRequest
    {
        public FormCode FormCode { get; set; }
        public BatchFileInfo BatchFile { get; set; }
        public bool? OfflineMode { get; set; }
        public EncryptionInfo Encryption { get; set; }
    }
}
