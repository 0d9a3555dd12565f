namespace Talberix.KSeF.Communication
{
    using System.Xml.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorisationContextTokenType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(AuthorisationContextSignedType))]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/online/types/2021/10/01/0001")]
    public abstract class AuthorisationContextType
    {

        private string challengeField;

        private SubjectIdentifierByType identifierField;

        private DocumentTypeType documentTypeField;

        private EncryptionType encryptionField;
        public string Challenge
        {
            get
            {
                return this.challengeField;
            }
            set
            {
                this.challengeField = value;
            }
        }

        public SubjectIdentifierByType Identifier
        {
            get
            {
                return this.identifierField;
            }
            set
            {
                this.identifierField = value;
            }
        }

        public DocumentTypeType DocumentType
        {
            get
            {
                return this.documentTypeField;
            }
            set
            {
                this.documentTypeField = value;
            }
        }

        public EncryptionType Encryption
        {
            get
            {
                return this.encryptionField;
            }
            set
            {
                this.encryptionField = value;
            }
        }
    }
}
