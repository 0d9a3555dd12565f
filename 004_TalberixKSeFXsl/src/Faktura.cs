namespace Talberix.KSeF.Xsl {
    using System;
    using System.Xml;
    using System.Xml.XPath;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "2.0.0.0")]
    public static partial class Faktura {
        
        private static Type[] ebTypes;
        
        private static XPathNavigator SyncToNavigator(XPathNavigator cached, XPathNavigator target) {
            if (((cached != null) 
                        && cached.MoveTo(target))) {
                return cached;
            }
            return target.Clone();
        }
        
        private static void Execute(XmlQueryRuntime runtime) {
            Root(runtime);
        }
        
        private static void Root(XmlQueryRuntime runtime) {
            XmlQueryOutput output = runtime.Output;
            output.WriteStartRoot();
            if ((runtime.XsltFunctions.RegisterDecimalFormat(new XmlQualifiedName("pl", ""), "Infinity", "NaN", ". %‰0#;-") == 0)) {
                ac(runtime, runtime.ExternalContext.DefaultDataSource);
            }
            output.WriteEndRoot();
        }
        
        private static void WriteTitle(XmlQueryRuntime runtime) {
            XmlQueryOutput output = runtime.Output;
            output.StartElementContentUnchecked();
            output.WriteStringUnchecked("\n\t\t  e-FAKTURA KSeF\n   \t");
        }
    }
}
