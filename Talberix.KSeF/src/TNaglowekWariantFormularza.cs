using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Talberix.KSeF
{
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable()]
    [XmlType(Namespace="http://www.w3.org/2001/XMLSchema")]
    public enum TNaglowekWariantFormularza
    {
        
        /// <summary>
        /// 3
        /// </summary>
        [XmlEnum("3")]
        Wariant3 = 3,
    }
}
