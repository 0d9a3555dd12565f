namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora podmiotu uprawnionego
    /// </summary>
    public enum PersonalPermissionsAuthorizedIdentifierType
    {
        Nip,
        Pesel,
        Fingerprint
    }
}
