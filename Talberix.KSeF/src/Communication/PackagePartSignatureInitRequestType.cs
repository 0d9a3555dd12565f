namespace Talberix.KSeF.Communication
{
	using System;
	using System.Text;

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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/types/2021/10/01/0001")]
	public class PackagePartSignatureInitRequestType
	{

		private string ordinalNumberField;

		private string partFileNameField;

		private PartFileHashType partFileHashField;

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
		public string OrdinalNumber
		{
			get
			{
				return this.ordinalNumberField;
			}
			set
			{
				this.ordinalNumberField = value;
			}
		}

		/// <remarks/>
		public string PartFileName
		{
			get
			{
				return this.partFileNameField;
			}
			set
			{
				this.partFileNameField = value;
			}
		}

		/// <remarks/>
		public PartFileHashType PartFileHash
		{
			get
			{
				return this.partFileHashField;
			}
			set
			{
				this.partFileHashField = value;
			}
		}
	}

	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PackageFileHashType))]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class FileUnlimitedHashType
	{

		private HashSHAType hashSHAField;

		private long fileSizeField;

		/// <remarks/>
		public HashSHAType HashSHA
		{
			get
			{
				return this.hashSHAField;
			}
			set
			{
				this.hashSHAField = value;
			}
		}

		/// <remarks/>
		public long FileSize
		{
			get
			{
				return this.fileSizeField;
			}
			set
			{
				this.fileSizeField = value;
			}
		}
	}

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/types/2021/10/01/0001")]
	public class PackageFileHashType : FileUnlimitedHashType
	{
	}
}
