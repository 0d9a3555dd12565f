namespace Talberix.KSeF.XSL
{
    /// <summary>
    /// Położenie logo (nazwa trafia do opcji wizualizacji czytanych przez arkusz XSL)
    /// </summary>
    public enum LogoPosition
    {
        Left,
        LeftTop,
        Right
    }
}
