/*
 * Tests batch sending against the fixture's KSeF server. Each test logs in with the fixture's KSeF
 * token and builds a batch of three invoices, two added as objects and one from a temporary XML
 * file, with a part size small enough to force several parts. The batch is then opened, its
 * encrypted parts uploaded and the session closed, in that order, each step using what the open
 * call returned. The first test follows the session status to the UPO and reads every listed
 * invoice back by its KSeF number. The second corrupts one part and expects a refused upload,
 * status 405 and no UPO.
 */
using Talberix.KSeF;
using Talberix.KSeF.Communication;

namespace Ksef.Tests;

/// <summary>
/// K5: wysyłka wsadowa (ZIP, podział, szyfrowanie części, otwarcie, wysłanie części, zamknięcie, UPO)
/// </summary>
public class BatchSessionTests : IClassFixture<KsefServerFixture>
{
    readonly KsefServerFixture _server;

    public BatchSessionTests(KsefServerFixture server) => _server = server;

    /// <summary>
    /// Fails the test at once if token authorization for the fixture's NIP does not succeed, so the
    /// tests below never run with a session that is not logged in.
    /// </summary>
    OnlineSession LoggedIn()
    {
        var session = new OnlineSession { EnvironmentUrl = _server.Url };
        session.AuthDataContainer.KsefToken = KsefServerFixture.KsefToken;
        session.AuthDataContainer.SessionAuthorizationType = SessionAuthorizationType.TOKEN;
        Assert.True(session.AuthorizationInit(KsefServerFixture.Nip));
        return session;
    }

    /// <summary>
    /// Every invoice starts from the same converted Pyramid file, so only P_2 tells them apart; the
    /// UPO check relies on those numbers to match each document to its invoice.
    /// </summary>
    static Faktura Invoice(string number)
    {
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        faktura.Fa.P_2 = number;
        return faktura;
    }

    static BatchSesssion Batch(OnlineSession session, string prefix)
    {
        // With ZipPartMaxSize at 1000, three invoices no longer fit in one part, which the first
        // test asserts through partUploadRequests.Count > 1.
        var batch = new BatchSesssion(session) { ZipPartMaxSize = 1000 };
        batch.AddInvoice(Invoice($"{prefix}/1"));
        batch.AddInvoice(Invoice($"{prefix}/2"));
        // A GUID file name keeps parallel runs from sharing the file; it is deleted straight after
        // AddInvoiceFile, so the batch can only hold it if that call reads the file before
        // returning.
        var file = Path.Combine(Path.GetTempPath(), $"{Guid.NewGuid():N}.xml");
        File.WriteAllText(file, Invoice($"{prefix}/3").ToXml());
        batch.AddInvoiceFile(file);
        File.Delete(file);
        return batch;
    }

    [Fact]
    public void BatchOfInvoicesIsSentConfirmedByUpoAndReadBackByKsefNumber()
    {
        var session = LoggedIn();
        // A fresh GUID prefix gives invoice numbers such as WS/<guid>/1 that no earlier run has
        // sent to the same server.
        var batch = Batch(session, $"WS/{Guid.NewGuid():N}");

        var opened = batch.BatchSessionOpenInternal();
        Assert.True(opened.partUploadRequests.Count > 1);
        Assert.True(batch.BatchSessionUploadInternal(opened));
        Assert.DoesNotContain("x-ms-blob-type", batch.RequestHeaders.Keys);
        Assert.IsType<WebCommunicationResponse>(batch.BatchSessionClose(opened.referenceNumber));

        var status = batch.GetSessionStatus(opened.referenceNumber);
        Assert.Equal(200, status.Status.code);
        var upo = batch.GetUpo(status.Upo.Pages.Single().DownloadUrl);
        Assert.Equal(opened.referenceNumber, upo.NumerReferencyjny);
        Assert.Equal(3, upo.Dokument.Count);
        foreach (var doc in upo.Dokument)
        {
            var invoice = session.InvoiceGet(doc.NumerKSeFDokumentu);
            Assert.Equal(doc.NumerFaktury, ((Faktura)invoice.Faktura).Fa.P_2);
        }
    }

    [Fact]
    public void PartAlteredInTransitIsRefused()
    {
        var batch = Batch(LoggedIn(), $"WS/{Guid.NewGuid():N}");

        var opened = batch.BatchSessionOpenInternal();
        // Flips all eight bits of the first byte of the second encrypted part after the session
        // was opened, so the uploaded bytes differ from what the open call was given.
        batch.PartListEncrypted[1][0] ^= 0xFF;
        Assert.False(batch.BatchSessionUploadInternal(opened));
        // The session is still closed, so that the status query below reports the failed batch.
        batch.BatchSessionClose(opened.referenceNumber);

        var status = batch.GetSessionStatus(opened.referenceNumber);
        Assert.Equal(405, status.Status.code);
        Assert.Null(status.Upo);
    }
}
