/*
 * One key/value pair carried in a package part's headerEntryList.
 */
namespace Talberix.KSeF.Communication.Batch
{
    public class HeaderEntryType
    {
        public string key { get; set; }
        public string value { get; set; }
    }
}
