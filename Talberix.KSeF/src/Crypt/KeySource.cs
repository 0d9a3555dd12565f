namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Źródło certyfikatu: plik albo magazyn certyfikatów użytkownika
    /// </summary>
    public enum KeySource
    {
        FILE,
        STORAGE
    }
}
