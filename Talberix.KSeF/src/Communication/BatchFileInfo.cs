using System.Collections.Generic;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// Opis całej paczki ZIP (przed zaszyfrowaniem) i jej części
    /// </summary>
    public class BatchFileInfo
    {
        public long FileSize { get; set; }
        public string FileHash { get; set; }
        public List<BatchFilePartInfo> FileParts { get; set; }
    }
}
