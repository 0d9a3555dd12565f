namespace Talberix.KSeF.Communication.Common
{
    /// <summary>
    /// Typ schematu JSON (tylko "string", zob. TypeEnumConverter)
    /// </summary>
    public enum TypeEnum
    {
        String
    }
}
