/*
 * Runs an OnlineSession in proxy mode against the shared test server, which answers as KSeF under
 * localhost and as the proxy under 127.0.0.1. ProxySession builds each session, and every test
 * sends or renders the converted pyramid invoice. The tests cover a send that ends in a KSeF
 * number and status 200, then a PDF fetch, the custom, link-only and offline visualisations, a
 * client that authorises itself before sending, and a bad token that the proxy turns into a 401
 * with a failed session.
 */
using System.Net;
using System.Text;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Invoice;
using Talberix.KSeF.Sessions;

namespace Ksef.Tests;

/// <summary>
/// K12: tryb proxy (logowanie przez stronę proxy serwera zastępczego) i wizualizacje PDF InvoicePdf
/// </summary>
public class ProxyTests : IClassFixture<KsefServerFixture>
{
    readonly KsefServerFixture server;

    /// <summary>
    /// xUnit creates one fixture per test class and hands it in here, so every test in the class
    /// talks to the same running server.
    /// </summary>
    public ProxyTests(KsefServerFixture server) => this.server = server;

    /// <summary>KSeF pod adresem localhost, proxy pod 127.0.0.1 tego samego serwera; klient sam się nie loguje.</summary>
    OnlineSession ProxySession(string token = KsefServerFixture.KsefToken) => new()
    {
        EnvironmentUrl = server.Url.Replace("127.0.0.1", "localhost"),
        ContextVatNum = KsefServerFixture.Nip,
        UseProxy = true,
        ProxyUrl = server.Url,
        ProxyRealTargetUrlHeader = "Talberix-Target",
        OpeningWaitingRetriesDelay = 50,
        AuthDataContainer = new AuthDataContainer { KsefToken = token, SessionAuthorizationType = SessionAuthorizationType.TOKEN },
    };

    /// <summary>
    /// Decodes the PDF bytes as ASCII so that text written into the PDF can be found with Contains;
    /// any byte above 127 turns into '?', so only ASCII fragments can be checked.
    /// </summary>
    static string PdfText(byte[] pdf) => Encoding.ASCII.GetString(pdf);

    [Fact]
    public void ProxySessionSendsInvoiceAndFetchesItsPdf()
    {
        var session = ProxySession();
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");

        // The session was never authorised explicitly, so the sending call must open the session
        // by itself through the proxy.
        var results = session.ProcessSingleInvoiceSending(faktura);

        var ksefNumber = results.InvoiceKsefNumber();
        // A KSeF number starts with the context NIP followed by a hyphen.
        Assert.StartsWith($"{KsefServerFixture.Nip}-", ksefNumber);
        Assert.Equal(200, results.SessionFinalStatus());
        // Tokeny wróciły w AuthContainerAfter, adres KSeF w nagłówku celu
        Assert.True(session.AuthDataContainer.LastAuthenticationTokens.IsTokenValid());
        Assert.Equal(session.EnvironmentUrl, session.RealTargetUrl);

        // Setting fetchFakturaObject to true also fills visualization.Faktura, which the last
        // assertion compares against the invoice that was sent.
        var visualization = session.FetchKsefInvoice(ksefNumber, fetchFakturaObject: true);

        // PdfContent comes back as base64 and has to be decoded before the PDF header can be
        // checked.
        var pdf = PdfText(Convert.FromBase64String(visualization.PdfContent));
        Assert.StartsWith("%PDF-1.4", pdf);
        Assert.Contains($"Faktura {faktura.Fa.P_2}", pdf);
        Assert.Contains($"Numer KSeF: {ksefNumber}", pdf);
        Assert.Equal(faktura.Fa.P_2, visualization.Faktura.Fa.P_2);
    }

    [Fact]
    public async Task VisualizationCallsReturnPdfAndLinks()
    {
        var session = ProxySession();
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");

        // Takes raw invoice XML rather than the object, and returns that same XML next to the
        // base64 PDF.
        var custom = session.GenerateCustomVisualization(faktura.ToXml());
        Assert.Contains($"Faktura {faktura.Fa.P_2}", PdfText(Convert.FromBase64String(custom.PdfContent)));
        Assert.Equal(faktura.ToXml(), custom.Xml);

        // Tylko linki: treść pod adresem PdfPath
        var links = session.GetVisualization(faktura, "5260250274-20260101-ABCDEF-00");
        Assert.Null(links.PdfContent);
        // The PDF at PdfPath is downloaded with a plain HttpClient, outside the session.
        using var http = new HttpClient();
        Assert.StartsWith("%PDF-", PdfText(await http.GetByteArrayAsync(links.PdfPath)));

        // The offline container is built locally, and GetPdfOfflineVisualization fills both
        // PdfBytes and PdfPath on it.
        var offline = KsefInvoiceContainer.CreateOfflineInvoice(faktura);
        offline.GetPdfOfflineVisualization(session);
        Assert.Contains("Faktura wystawiona w trybie offline", PdfText(offline.PdfBytes));
        Assert.NotNull(offline.PdfPath);
    }

    [Fact]
    public void ProxyClientLoggedInItselfSendsInvoice()
    {
        var session = ProxySession();
        // The client logs in before sending, and the send that follows has to succeed on the same
        // session.
        Assert.True(session.AuthorizationInit(KsefServerFixture.Nip));

        var results = session.ProcessSingleInvoiceSending(ConversionTests.Convert("pyramid_invoice.xml"));

        Assert.StartsWith($"{KsefServerFixture.Nip}-", results.InvoiceKsefNumber());
        Assert.Equal(200, results.SessionFinalStatus());
    }

    [Fact]
    public void ProxyRefusesWhenItCannotLogIn()
    {
        // The proxy cannot log in with this token, so the session never opens.
        var session = ProxySession("zly-token");
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");

        var results = session.ProcessSingleInvoiceSending(faktura);

        Assert.Equal("Nie udało się otworzyć sesji interaktywnej.", results.ErrorMessage);
        // The proxy's 401 and its explanation stay in LastWebCommunicationResponse after the
        // failed send.
        Assert.Equal(HttpStatusCode.Unauthorized, session.LastWebCommunicationResponse.HttpStatusCode);
        Assert.Contains("Proxy nie zalogowało się do KSeF", session.LastWebCommunicationResponse.ApiResponse);
        // After a failed login, fetching an invoice gives an object whose PdfContent is null
        // instead of throwing.
        Assert.Null(session.FetchKsefInvoice("5260250274-20260101-ABCDEF-00").PdfContent);
    }
}
