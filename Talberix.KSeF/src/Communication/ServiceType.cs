namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Usługa (v1, XML)
    /// </summary>
    public enum ServiceType
    {
        KSeF
    }
}
