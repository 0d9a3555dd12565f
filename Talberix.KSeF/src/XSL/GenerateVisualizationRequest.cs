/*
 * Request data: XML text (empty by default), a links-only flag that defaults to false, and a
 * custom parameter string.
 */
namespace Talberix.KSeF.XSL
{
    public class GenerateVisualizationRequest
    {
        public string CustomWkHtmlParams { get; set; }

        public bool LinksOnly { get; set; } = false;

        public string Xml { get; set; } = string.Empty;
    }
}
