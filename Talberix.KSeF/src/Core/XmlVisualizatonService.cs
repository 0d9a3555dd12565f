using Talberix.KSeF.XSL;

namespace Talberix.KSeF.Core
{
    /// <summary>
    /// Usługa wizualizacji XML: przechowuje dokument i dołącza do niego opcje wizualizacji przed transformacją
    /// </summary>
    public class XmlVisualizatonService
    {
        private string _xml;

        public XmlVisualisation XmlDocVisualisation { get; } = new XmlVisualisation() { XslTransformationOptions = new XslTransformationOptions() };

        /// <summary>
        /// Katalog bazowy dokumentu HTML (element base)
        /// </summary>
        public string BaseHref
        {
            get => XmlDocVisualisation.XslTransformationOptions.BaseHref;
            set => XmlDocVisualisation.XslTransformationOptions.BaseHref = value;
        }

        /// <summary>
        /// Dokument XML z dołączonymi opcjami wizualizacji
        /// </summary>
        public string Xml
        {
            get => XmlDocVisualisation.AttachVisualizationOptions(_xml);
            set => _xml = value;
        }
    }
}
