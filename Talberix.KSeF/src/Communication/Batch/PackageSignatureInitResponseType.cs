/*
 * Names a batch package and lists its part entries, as returned inside BatchSessionInitResponse.
 */
using System.Collections.Generic;

namespace Talberix.KSeF.Communication.Batch
{
    public class PackageSignatureInitResponseType
    {
        public string packageName { get; set; }
        public List<PackagePartSignatureInitResponseType> packagePartSignatureList { get; set; }
    }
}
