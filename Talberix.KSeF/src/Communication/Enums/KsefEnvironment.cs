namespace Talberix.KSeF.Communication.Enums
{
    /// <summary>
    /// Środowisko KSeF (adresy ustala konstruktor Session)
    /// </summary>
    public enum KsefEnvironment
    {
        PROD,
        DEMO,
        TEST
    }
}
