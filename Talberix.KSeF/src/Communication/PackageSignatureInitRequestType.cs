namespace Talberix.KSeF.Communication
{
	using System;
	using System.Text;


	//<xs:complexType name="PackageSignatureInitRequestType">
	//<xs:sequence>
	//<xs:element name="Package" type="PackageType" ></xs:element>
	//<xs:element name="PackageFileHash" type="PackageFileHashType" ></xs:element>
	//<xs:element name="PackagePartsList" maxOccurs="1000" >
	//<xs:complexType>
	//<xs:sequence>
	//<xs:element name="PackagePartSignature" type="PackagePartSignatureInitRequestType" minOccurs="0" maxOccurs="unbounded" ></xs:element>
	//</xs:sequence>
	//</xs:complexType>
	//</xs:element>
	//</xs:sequence>
	//</xs:complexType>

	//<xs:complexType name="PackagePartSignatureInitRequestType">
	//	<xs:sequence>
	//		< xs:element name="OrdinalNumber" type="xs:integer">
	//		</ xs:element>
	//		< xs:element name="PartFileName" type="xs:string">
	//		</ xs:element>
	//		< xs:element name="PartFileHash" type="PartFileHashType">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="File50MBHashType">
	//	<xs:sequence>
	//		< xs:element name="HashSHA" type="HashSHAType">
	//		</ xs:element>
	//		< xs:element name="FileSize" type="xs:integer">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="HashSHAType">
	//	<xs:sequence>
	//		< xs:element name="Algorithm" type="xs:token" default="SHA-256" />
	//		< xs:element name="Encoding" type="xs:token" default="Base64" />
	//		< xs:element name="Value" type="xs:token">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="PartFileHashType">
	//	<xs:complexContent>
	//		<xs:extension base="File50MBHashType" />
	//	</xs:complexContent>
	//</xs:complexType>

	//<xs:complexType name="PackageType">
	//	<xs:sequence>
	//		< xs:element name="PackageType" type="PackageTypeType">
	//		</ xs:element>
	//		< xs:element name="CompressionType" type="CompressionTypeType">
	//		</ xs:element>
	//	</ xs:sequence>
	//	< xs:attribute name="Value" type="xs:token">
	//	</ xs:attribute>
	//</ xs:complexType >

	//<xs:complexType name="FileUnlimitedHashType">
	//	<xs:sequence>
	//		< xs:element name="HashSHA" type="HashSHAType">
	//		</ xs:element>
	//		< xs:element name="FileSize" type="xs:long">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="HashSHAType">
	//	<xs:sequence>
	//		< xs:element name="Algorithm" type="xs:token" default="SHA-256" />
	//		< xs:element name="Encoding" type="xs:token" default="Base64" />
	//		< xs:element name="Value" type="xs:token">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="PackageFileHashType">
	//	<xs:complexContent>
	//		<xs:extension base="FileUnlimitedHashType" />
	//	</xs:complexContent>
	//</xs:complexType>


	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/init/request/2021/10/01/0001")]
	public class PackageSignatureInitRequestType
	{

		private PackageType packageField;

		private PackageFileHashType packageFileHashField;

		private PackagePartSignatureInitRequestType[] packagePartsListField;

		/// <remarks/>
		public PackageType Package
		{
			get
			{
				return this.packageField;
			}
			set
			{
				this.packageField = value;
			}
		}

		/// <remarks/>
		public PackageFileHashType PackageFileHash
		{
			get
			{
				return this.packageFileHashField;
			}
			set
			{
				this.packageFileHashField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlArrayItemAttribute("PackagePartSignature", IsNullable = false)]
		public PackagePartSignatureInitRequestType[] PackagePartsList
		{
			get
			{
				return this.packagePartsListField;
			}
			set
			{
				this.packagePartsListField = value;
			}
		}
	}
}
