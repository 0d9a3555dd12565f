namespace Talberix.KSeF.Communication
{
	using System;
	using System.Text;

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

	[System.Xml.Serialization.XmlIncludeAttribute(typeof(PartFileHashType))]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class File50MBHashType
	{

		private HashSHAType hashSHAField;

		private string fileSizeField;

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
		[System.Xml.Serialization.XmlElementAttribute(DataType = "integer")]
		public string FileSize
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

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class HashSHAType
	{

		private string algorithmField;

		private string encodingField;

		private string valueField;

		public HashSHAType()
		{
			this.algorithmField = "SHA-256";
			this.encodingField = "Base64";
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string Algorithm
		{
			get
			{
				return this.algorithmField;
			}
			set
			{
				this.algorithmField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string Encoding
		{
			get
			{
				return this.encodingField;
			}
			set
			{
				this.encodingField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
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

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/batch/types/2021/10/01/0001")]
	public class PartFileHashType : File50MBHashType
	{
	}
}
