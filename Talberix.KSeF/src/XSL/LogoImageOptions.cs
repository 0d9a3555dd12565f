/*
 * Logo placement: a position plus optional margins and size limits.
 * XslTransformationOptions.AsXmlDoc writes out only the values that are not null.
 */
namespace Talberix.KSeF.XSL
{
    public class LogoImageOptions
    {
        public LogoPosition? LogoPosition;

        public LogoImageOptions(LogoPosition position, int? marginLeft = null, int? marginTop = null)
        {
            LogoPosition = position;
            MarginLeft = marginLeft;
            MarginTop = marginTop;
        }
        public int? MarginLeft { get; set; }
        public int? MarginTop { get; set; }
        public int? MarginBottom { get; set; }
        public int? MaxHeight { get; set; }
        public int? MaxWidth { get; set; }
    }
}
