namespace Talberix.KSeF.Communication
{
	using System;

	//<xs:complexType name="DocumentTypeType">
	//	<xs:sequence>
	//		< xs:element name="Service" type="ServiceType">
	//		</ xs:element>
	//		< xs:element name="FormCode" type="FormCodeType">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class DocumentTypeType
	{

		private ServiceType serviceField;

		private FormCodeType formCodeField;

		/// <remarks/>
		public ServiceType Service
		{
			get
			{
				return this.serviceField;
			}
			set
			{
				this.serviceField = value;
			}
		}

		/// <remarks/>
		public FormCodeType FormCode
		{
			get
			{
				return this.formCodeField;
			}
			set
			{
				this.formCodeField = value;
			}
		}
	}
}
