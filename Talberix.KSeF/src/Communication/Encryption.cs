namespace Talberix.KSeF.Communication
{
	using System;
	using System.Text;

	//<xs:complexType name="EncryptionType">
	//	<xs:sequence>
	//		< xs:element name="EncryptionKey" type="EncryptionKeyType">
	//		</ xs:element>
	//		< xs:element name="EncryptionInitializationVector" type="EncryptionInitializationVectorType">
	//		</ xs:element>
	//		< xs:element name="EncryptionAlgorithmKey" type="EncryptionAlgorithmKeyType">
	//		</ xs:element>
	//		< xs:element name="EncryptionAlgorithmData" type="EncryptionAlgorithmDataType">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="EncryptionKeyType">
	//	<xs:sequence>
	//		< xs:element name="Encoding" type="xs:token" default="Base64" />
	//		< xs:element name="Algorithm" type="xs:token" default="AES" />
	//		< xs:element name="Size" type="xs:int" default="256" />
	//		< xs:element name="Value" type="xs:token">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="EncryptionInitializationVectorType">
	//	<xs:sequence>
	//		< xs:element name="Encoding" type="xs:token" default="Base64" />
	//		< xs:element name="Bytes" type="EncryptionIvLengthType" default="16" />
	//		< xs:element name="Value" type="xs:token">
	//		</ xs:element>
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:simpleType name="EncryptionIvLengthType">
	//	<xs:restriction base="xs:int">
	//		< xs:enumeration value="16">
	//		</ xs:enumeration>
	//	</ xs:restriction>
	//</ xs:simpleType >

	//<xs:complexType name="EncryptionAlgorithmKeyType">
	//	<xs:sequence>
	//		< xs:element name="Algorithm" type="xs:token" default="RSA" />
	//		< xs:element name="Mode" type="xs:token" default="ECB" />
	//		< xs:element name="Padding" type="xs:token" default="PKCS#1" />
	//	</ xs:sequence>
	//</ xs:complexType >

	//<xs:complexType name="EncryptionAlgorithmDataType">
	//	<xs:sequence>
	//		< xs:element name="Algorithm" type="xs:token" default="AES" />
	//		< xs:element name="Mode" type="xs:token" default="CBC" />
	//		< xs:element name="Padding" type="xs:token" default="PKCS#7" />
	//	</ xs:sequence>
	//</ xs:complexType >

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class EncryptionAlgorithmDataType
	{

		private string algorithmField;

		private string modeField;

		private string paddingField;

		public EncryptionAlgorithmDataType()
		{
			this.algorithmField = "AES";
			this.modeField = "CBC";
			this.paddingField = "PKCS#7";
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
		public string Mode
		{
			get
			{
				return this.modeField;
			}
			set
			{
				this.modeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string Padding
		{
			get
			{
				return this.paddingField;
			}
			set
			{
				this.paddingField = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class EncryptionAlgorithmKeyType
	{

		private string algorithmField;

		private string modeField;

		private string paddingField;

		public EncryptionAlgorithmKeyType()
		{
			this.algorithmField = "RSA";
			this.modeField = "ECB";
			this.paddingField = "PKCS#1";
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
		public string Mode
		{
			get
			{
				return this.modeField;
			}
			set
			{
				this.modeField = value;
			}
		}

		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType = "token")]
		public string Padding
		{
			get
			{
				return this.paddingField;
			}
			set
			{
				this.paddingField = value;
			}
		}
	}

	/// <remarks/>
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class EncryptionInitializationVectorType
	{

		private string encodingField;

		private int bytesField;

		private string valueField;

		public EncryptionInitializationVectorType()
		{
			this.encodingField = "Base64";
			this.bytesField = 16;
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
		public int Bytes
		{
			get
			{
				return this.bytesField;
			}
			set
			{
				this.bytesField = value;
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
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class EncryptionKeyType
	{

		private string encodingField;

		private string algorithmField;

		private int sizeField;

		private string valueField;

		public EncryptionKeyType()
		{
			this.encodingField = "Base64";
			this.algorithmField = "AES";
			this.sizeField = 256;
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
		public int Size
		{
			get
			{
				return this.sizeField;
			}
			set
			{
				this.sizeField = value;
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

	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://ksef.mf.gov.pl/schema/gtw/svc/types/2021/10/01/0001")]
	public class EncryptionType
	{

		private EncryptionKeyType encryptionKeyField;

		private EncryptionInitializationVectorType encryptionInitializationVectorField;

		private EncryptionAlgorithmKeyType encryptionAlgorithmKeyField;

		private EncryptionAlgorithmDataType encryptionAlgorithmDataField;

		/// <remarks/>
		public EncryptionKeyType EncryptionKey
		{
			get
			{
				return this.encryptionKeyField;
			}
			set
			{
				this.encryptionKeyField = value;
			}
		}

		/// <remarks/>
		public EncryptionInitializationVectorType EncryptionInitializationVector
		{
			get
			{
				return this.encryptionInitializationVectorField;
			}
			set
			{
				this.encryptionInitializationVectorField = value;
			}
		}

		/// <remarks/>
		public EncryptionAlgorithmKeyType EncryptionAlgorithmKey
		{
			get
			{
				return this.encryptionAlgorithmKeyField;
			}
			set
			{
				this.encryptionAlgorithmKeyField = value;
			}
		}

		/// <remarks/>
		public EncryptionAlgorithmDataType EncryptionAlgorithmData
		{
			get
			{
				return this.encryptionAlgorithmDataField;
			}
			set
			{
				this.encryptionAlgorithmDataField = value;
			}
		}

		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public Crypt.KeyParameters KeyParameters { get; internal set; }

	}
}
