namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Opis jednej zaszyfrowanej części paczki (rozmiar i skrót SHA-256 po zaszyfrowaniu)
    /// </summary>
    public class BatchFilePartInfo
    {
        public int OrdinalNumber { get; set; }
        public string FileName { get; set; }
        public long FileSize { get; set; }
        public string FileHash { get; set; }
    }
}
