using Talberix.KSeF.Crypt;
namespace Talberix.KSeF.Communication
{

    /// <summary>
    /// Request to open an online session: the form code plus encryption information.
    /// </summary>
    public class OpenOnlineSessionRequest
    {
        public FormCode FormCode { get; set; }
        public EncryptionInfo Encryption { get; set; }

    }


}
