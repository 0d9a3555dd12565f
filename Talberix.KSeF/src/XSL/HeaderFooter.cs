namespace Talberix.KSeF.XSL
{
    /// <summary>
    /// Nagłówek albo stopka strony PDF
    /// </summary>
    public enum HeaderFooter
    {
        Header,
        Footer
    }
}
