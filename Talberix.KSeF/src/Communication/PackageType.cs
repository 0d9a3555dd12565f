namespace Talberix.KSeF.Communication
{
	using System;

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

	//<xs:simpleType name="PackageTypeType">
	//	<xs:restriction base="xs:token">
	//		< xs:enumeration value="INVOICE_PACKAGE">
	//		</ xs:enumeration>
	//		< xs:enumeration value="INVOICE_PART">
	//		</ xs:enumeration>
	//		< xs:enumeration value="ORD_PACKAGE">
	//		</ xs:enumeration>
	//		< xs:enumeration value="ORD_PART">
	//		</ xs:enumeration>
	//		< xs:enumeration value="UPO_PACKAGE">
	//		</ xs:enumeration>
	//		< xs:enumeration value="UPO_PART">
	//		</ xs:enumeration>
	//	</ xs:restriction>
	//</ xs:simpleType >

	//<xs:simpleType name="CompressionTypeType">
	//	<xs:restriction base="xs:token">
	//		< xs:enumeration value="ZIP">
	//		</ xs:enumeration>
	//	</ xs:restriction>
	//</ xs:simpleType >

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/types/2021/10/01/0001")]
	public class PackageType
	{

		private PackageTypeType packageType1Field;

		private CompressionTypeType compressionTypeField;

		private string valueField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PackageType")]
		public PackageTypeType PackageType1
		{
			get
			{
				return this.packageType1Field;
			}
			set
			{
				this.packageType1Field = value;
			}
		}

		/// <remarks/>
		public CompressionTypeType CompressionType
		{
			get
			{
				return this.compressionTypeField;
			}
			set
			{
				this.compressionTypeField = value;
			}
		}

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
