namespace Talberix.KSeF.XSL
{
    /// <summary>
    /// Źródło arkusza XSL: plik albo klasa prekompilowana (XslType)
    /// </summary>
    public enum XslCompilationOption
    {
        FILE,
        TYPE
    }
}
