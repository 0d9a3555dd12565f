namespace Talberix.KSeF
{
	using System.CodeDom.Compiler;
	using System.ComponentModel;
	using System.Xml.Serialization;

    [GeneratedCode("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [DesignerCategory("code")]
    [XmlType(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2025/06/25/13775/")]
    public class FakturaPodmiot1AdresKoresp : TAdres
    {
    }
}
