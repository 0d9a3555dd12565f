// Przykład: plik Pyramid -> faktura KSeF (XML i HTML) -> wysyłka online do KSeF (tu: zastępczy serwer) -> numer KSeF i UPO.
// Użycie: KsefExample [adres serwera] [NIP] [token KSeF] [plik Pyramid] [folder wyjściowy]
using System.Text;
using Pyramid2KsefXml;
using Pyramid2KsefXml.Pyramid;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Sessions;

string url = args.Length > 0 ? args[0] : "http://127.0.0.1:5080";
string nip = args.Length > 1 ? args[1] : "5260250274";
string token = args.Length > 2 ? args[2] : "moj-token";
string pyramidFile = Path.GetFullPath(args.Length > 3 ? args[3] : "tests/Ksef.Tests/Data/pyramid_invoice.xml");
string outputFolder = Path.GetFullPath(args.Length > 4 ? args[4] : "ksef-out");
Directory.CreateDirectory(outputFolder);
// Arkusze XSL podglądu HTML są czytane z Xsl/ względem katalogu bieżącego (są w katalogu programu)
Directory.SetCurrentDirectory(AppContext.BaseDirectory);

// 1. Konwersja pliku Pyramid do faktury KSeF FA(3)
var pyramidInvoice = new SerializeDeserialize<PyramidInvoice>().DeserializeDataFromFile(pyramidFile);
var faktura = new PyramidConverter(pyramidInvoice).ConvertToKsefFaktura();
string name = faktura.InvoiceId();
File.WriteAllText(Path.Combine(outputFolder, $"{name}_KSeF.xml"), faktura.ToIndentXml(), Encoding.UTF8);
File.WriteAllText(Path.Combine(outputFolder, $"{name}.html"), HtmlBuilder.GetHtmlFromFaktura(faktura), Encoding.UTF8);
Console.WriteLine($"Faktura {faktura.Fa.P_2}: zapisano XML i HTML w {outputFolder}");

// 2. Logowanie tokenem KSeF i wysyłka faktury w sesji interaktywnej
var session = new OnlineSession
{
    EnvironmentUrl = url,
    AuthDataContainer = new AuthDataContainer { KsefToken = token, SessionAuthorizationType = SessionAuthorizationType.TOKEN },
};
if (!session.AuthorizationInit(nip))
{
    Console.Error.WriteLine("Logowanie tokenem KSeF nie powiodło się");
    return 1;
}
var results = session.ProcessSingleInvoiceSending(faktura);
string ksefNumber = results.InvoiceKsefNumber();
if (ksefNumber == null)
{
    Console.Error.WriteLine($"Faktura nie została przyjęta: {results.ErrorMessage ?? results.Invoice()?.StatusDetails()}");
    return 1;
}

// 3. Numer KSeF i UPO faktury
Console.WriteLine($"Numer KSeF: {ksefNumber}");
string upoFile = Path.Combine(outputFolder, $"UPO_{ksefNumber}.xml");
File.WriteAllText(upoFile, session.GetSessionInvoiceUpo(results.SessionReferenceNumber, results.Invoice().ReferenceNumber), Encoding.UTF8);
Console.WriteLine($"UPO: {upoFile}");
return 0;
