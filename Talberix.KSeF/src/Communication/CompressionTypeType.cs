namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Rodzaj kompresji paczki (v1, XML)
    /// </summary>
    public enum CompressionTypeType
    {
        ZIP
    }
}
