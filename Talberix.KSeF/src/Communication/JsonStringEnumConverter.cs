namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// An internal class whose only member is an empty parameterless constructor.
    /// </summary>
    internal class JsonStringEnumConverter
    {
        public JsonStringEnumConverter()
        {
        }
    }
}
