/*
 * File kinds a dialog field can pick; DialogFieldParam defaults to All.
 */
namespace Pyramid2KsefXml.WPF;

public enum FileType
{
    Certificate,
    PemFile,
    Directory,
    XmlFile,
    XsltFile,
    All,
    Images
}
