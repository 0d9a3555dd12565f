/*
 * Describes one part of a batch package: its ordinal number, part file name, method and url
 * strings, and the header entries attached to it.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Batch
{
    public class PackagePartSignatureInitResponseType
    {
        public int ordinalNumber { get; set; }
        public string partFileName { get; set; }
        public string method { get; set; }
        public string url { get; set; }
        public List<HeaderEntryType> headerEntryList { get; set; }
    }
}
