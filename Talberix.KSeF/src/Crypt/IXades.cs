namespace Talberix.KSeF.Crypt
{
    /// <summary>
    /// Usługa podpisu XAdES dokumentu XML
    /// </summary>
    public interface IXades
    {
        /// <summary>
        /// Podpisuje dokument (podpis otaczany)
        /// </summary>
        /// <param name="xml">dokument do podpisania</param>
        /// <returns>podpisany dokument</returns>
        string SignXmlFile(string xml);
    }
}
