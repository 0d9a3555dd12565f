using Talberix.KSeF;

namespace Talberix.KSeF.FA2
{

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.w3.org/2001/XMLSchema")]
    [HelpInfo("Numer w Bazie Danych o Odpadach")]
    public enum TNaglowekWariantFormularza {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Wariant2 = 2,
    }
}
