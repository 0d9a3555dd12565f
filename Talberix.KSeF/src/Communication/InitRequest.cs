namespace Talberix.KSeF.Communication
{
	using System;

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/init/request/2021/10/01/0001")]
	[System.Xml.Serialization.XmlRootAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/init/request/2021/10/01/0001", IsNullable = false)]
	public class InitRequest
	{

		private SubjectIdentifierByType identifierField;

		private DocumentTypeType documentTypeField;

		private EncryptionType encryptionField;

		private PackageSignatureInitRequestType packageSignatureField;

		/// <remarks/>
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

		/// <remarks/>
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

		/// <remarks/>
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

		/// <remarks/>
		public PackageSignatureInitRequestType PackageSignature
		{
			get
			{
				return this.packageSignatureField;
			}
			set
			{
				this.packageSignatureField = value;
			}
		}
	}
}
