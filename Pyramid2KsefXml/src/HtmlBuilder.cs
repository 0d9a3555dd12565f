/*
 * Renders invoice XML as HTML. The constructor sets up a visualisation service holding the XML, an
 * Xsl\ base path and a logo. generateHtml picks an XSL sheet from the XML's root element name and
 * runs the transformation through that service. GetHtmlFromFaktura serializes a Faktura and does
 * both steps. A TraceListener set after construction is forwarded to the service's visualisation
 * object.
 */
using Pyramid2KsefXml.Pyramid;

using Talberix.KSeF;
using Talberix.KSeF.Core;
using Talberix.KSeF.Interfaces;
using Talberix.KSeF.XSL;

namespace Pyramid2KsefXml;

public class HtmlBuilder
{
	private XmlVisualizatonService? _xmlVisualizatonService = null;
	private string? _xml = null;
	private ITraceListener? _traceListener = null;

	public ITraceListener? TraceListener
	{
		get { return _traceListener; }
		// The value is passed on at once because the service already exists once the constructor
		// has run. Object initializers, as in GetHtmlFromFaktura, assign this property after the
		// constructor.
		set
		{
			_traceListener = value;
			if (_xmlVisualizatonService is not null)
				_xmlVisualizatonService.XmlDocVisualisation.TraceListener = _traceListener;
		}
	}

    public HtmlBuilder(string xml)
    {
		// Utwórz usługę XmlVisualisationService z katalogiem bazowym
		_xml = xml;
		_xmlVisualizatonService = new()
		{
			BaseHref = @"Xsl\",
			Xml = _xml
		};
		_xmlVisualizatonService.XmlDocVisualisation.XslTransformationOptions.LogoImagePath = @"Xsl\e-logo-3-y.png";

		// opcjonalnie można przekazać obiekt TraceListener do obsługi informacji diagnostycznych
		// Nadpisanie właściwości TraceListener, która normalnie jest nullem:
		if (_traceListener is not null)
			_xmlVisualizatonService.XmlDocVisualisation.TraceListener = _traceListener; 
	}
    
    public string generateHtml()
	{
		if (_xmlVisualizatonService == null)
			throw new Exception("XmlVisualizatonService nie zainicjowany");
		if (string.IsNullOrEmpty(_xml))
			throw new Exception("Xml nie zainicjowany");
		string rootNodeName = XmlVisualisation.RootNodeName(_xml);
		string? xslSheetPath = XmlVisualisation.XslSheetPathFromRoot(rootNodeName);
		// When the root name or its mapped sheet is empty, no transformation is tried and an empty
		// string is returned instead of an error.
		if (!string.IsNullOrEmpty(rootNodeName) && !string.IsNullOrEmpty(xslSheetPath))
			return XslTransformation(_xmlVisualizatonService.Xml, Filename.Path(xslSheetPath));
		return string.Empty;
	}

	private string XslTransformation(string xml, Filename xslFilename)
	{
		if (_xmlVisualizatonService?.XmlDocVisualisation == null)
			throw new Exception("XmlVisualisation nie zainicjowany");

		return _xmlVisualizatonService.XmlDocVisualisation
					.XslTransformation(xml, xslFilename);
	}

	public static string GetHtmlFromFaktura(Faktura faktura, ITraceListener? traceListener = null)
	{
		string fakturaXml = faktura.ToXml();

		var htmlBuilder = new HtmlBuilder(fakturaXml)
		{
			TraceListener = traceListener
		};

		// Wygeneruj HTML z wizualizacji
		return htmlBuilder.generateHtml();

	}
}
