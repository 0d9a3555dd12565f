namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Typ identyfikatora podmiotu nadrzędnego
    /// </summary>
    public enum EntityRolesParentEntityIdentifierType
    {
        Nip
    }
}
