namespace Talberix.KSeF.Communication
{
	using System;

	//<xs:complexType name="SubjectIdentifierByType" abstract="true">
	//	<xs:sequence>
	//		< xs:element name="Identifier" type="IdentifierType" />
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="SubjectIdentifierInternalType">
	//	<xs:complexContent>
	//		<xs:extension base="SubjectIdentifierByType" />
	//	</xs:complexContent>
	//</xs:complexType>

	//<xs:complexType name="SubjectIdentifierByCompanyType">
	//	<xs:complexContent>
	//		<xs:extension base="SubjectIdentifierByType" />
	//	</xs:complexContent>
	//</xs:complexType>

	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectIdentifierInternalType))]
	[System.Xml.Serialization.XmlIncludeAttribute(typeof(SubjectIdentifierByCompanyType))]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public abstract class SubjectIdentifierByType
	{

		private string identifierField;

		/// <remarks/>
		public string Identifier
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
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class SubjectIdentifierInternalType : SubjectIdentifierByType
	{
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class SubjectIdentifierByCompanyType : SubjectIdentifierByType
	{
	}
}
