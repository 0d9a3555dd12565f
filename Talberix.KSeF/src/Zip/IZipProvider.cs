using System.Collections.Generic;
using System.IO;
using Talberix.KSeF.Communication.Sessions;

namespace Talberix.KSeF.Zip
{
    /// <summary>
    /// Dostawca obsługi archiwów ZIP (pliki opisane przez FileMetadata z zawartością)
    /// </summary>
    public interface IZipProvider
    {
        byte[] CreateZip(Dictionary<string, FileMetadata> invoices, string zipPath, bool saveToDisk = false);

        Dictionary<string, FileMetadata> GetFileContents(string zipFilename);

        Dictionary<string, FileMetadata> GetFileContents(Stream stream);

        List<string> GetFiles(string zipFilename);
    }
}
