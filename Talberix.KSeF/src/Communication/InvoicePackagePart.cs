namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Jedna część paczki eksportu; Url pobiera się bez uwierzytelnienia, zawartość jest zaszyfrowana
    /// </summary>
    public class InvoicePackagePart
    {
        public int OrdinalNumber { get; set; }
        public string PartName { get; set; }
        public string Method { get; set; }
        public string Url { get; set; }
        public long PartSize { get; set; }
        public string PartHash { get; set; }
        public long EncryptedPartSize { get; set; }
        public string EncryptedPartHash { get; set; }
        public string ExpirationDate { get; set; }
    }
}
