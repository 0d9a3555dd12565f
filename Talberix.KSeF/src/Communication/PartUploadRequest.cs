/*
 * One upload instruction for a batch part: ordinal, HTTP method, URL and headers.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    public class PartUploadRequest
    {
        public int ordinalNumber { get; set; }
        public string method { get; set; }
        public string url { get; set; }
        public Dictionary<string, string> headers { get; set; }
    }
}
