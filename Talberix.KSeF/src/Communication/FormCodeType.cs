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

	//xml schema files: https://ksef.mf.gov.pl/schema/
	//FormCodeType defined at https://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001/types-v1-0.xsd
	//	<xs:complexType name="FormCodeType">
	//		<xs:sequence>
	//			<xs:element name="SystemCode" type="xs:token" >
	//				<xs:annotation>
	//					<xs:documentation>Nazwa systemu przekazującego informacje, określająca z jakim systemem finansowo-księgowym
	//						systemowe wysyłanie faktur było realizowane.</xs:documentation>
	//				</xs:annotation>
	//			</xs:element>
	//			<xs:element name="SchemaVersion" type="xs:token" >
	//				<xs:annotation>
	//					<xs:documentation>Wersja schemy wskazanego typu formularza (właściwość targetNamespace schemy
	//						XML dla danego typu formularza).</xs:documentation>
	//				</xs:annotation>
	//			</xs:element>
	//			<xs:element name="TargetNamespace" type="xs:token" >
	//				<xs:annotation>
	//					<xs:documentation>Identyfikuje schemę XML powiązaną z daną wersją formularza. Przechowuje właściwość
	//						targetNamesspace dokumentu schemy XML.</xs:documentation>
	//				</xs:annotation>
	//			</xs:element>
	//			<xs:element name="Value" type="xs:token" >
	//				<xs:annotation>
	//					<xs:documentation>Stała wartość wskazująca aplikacja minimalna.</xs:documentation>
	//				</xs:annotation>
	//			</xs:element>
	//		</xs:sequence>
	//	</xs:complexType>

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class FormCodeType
	{
		private string systemCodeField;

		private string schemaVersionField;

		private string targetNamespaceField;

		private string valueField;

		/// <remarks/>
		public string SystemCode
		{
			get
			{
				return this.systemCodeField;
			}
			set
			{
				this.systemCodeField = value;
			}
		}

		/// <remarks/>
		public string SchemaVersion
		{
			get
			{
				return this.schemaVersionField;
			}
			set
			{
				this.schemaVersionField = value;
			}
		}

		/// <remarks/>
		public string TargetNamespace
		{
			get
			{
				return this.targetNamespaceField;
			}
			set
			{
				this.targetNamespaceField = value;
			}
		}

		// <FormCode><Value>FA</Value> <SystemCode> FA(1) </SystemCode>  <SchemaVersion>1-0E</SchemaVersion>  <TargetNamespace>http://crd.gov.pl/wzor/2023/06/29/12648/</TargetNamespace> </FormCode> 
		/// <remarks/>
		public string Value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}
	}
}
