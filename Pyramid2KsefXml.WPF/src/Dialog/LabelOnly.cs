namespace Pyramid2KsefXml.WPF.Dialog
{
    /// <summary>
    /// Etykieta - tylko tekst
    /// </summary>
    public class LabelOnly
    {
        /// <summary>
        /// Marker type with no state, used as a field type for a text-only row.
        /// </summary>
        public LabelOnly()
        {
        }
    }
}
