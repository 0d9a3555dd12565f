/*
 * Covers OnlineSession and BatchSesssion v1 API calls against the in-process server. The tests
 * check v1 session status and termination, payload building, internal identifiers, token
 * revocation, credential grants and revocation, fetching an export part to a file, and finishing a
 * batch upload. LoggedIn sets ContextVatNum and authorises in the Nip context. Two tests use an
 * OnlineSession that never calls AuthorizationInit.
 */
using System.IO.Compression;
using System.Security.Cryptography;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Batch;
using Talberix.KSeF.Communication.Credentials;
using Talberix.KSeF.Communication.Invoice;
using Talberix.KSeF.Communication.Invoice.V1;
using Talberix.KSeF.Crypt;

namespace Ksef.Tests;

/// <summary>
/// K13: wywołania API v1 (api/online/..., api/batch/Finish) odpowiadane ze stanu serwera zastępczego
/// </summary>
public class LegacyV1Tests : IClassFixture<KsefServerFixture>
{
    const string Nip = KsefServerFixture.Nip;
    readonly KsefServerFixture server;

    public LegacyV1Tests(KsefServerFixture server) => this.server = server;

    OnlineSession LoggedIn()
    {
        var session = OnlineSessionTests.TokenSession(server.Url);
        session.ContextVatNum = Nip;
        Assert.True(session.AuthorizationInit(Nip));
        return session;
    }

    [Fact]
    public void SessionStatusAndTerminateFollowTheOnlineSession()
    {
        var session = LoggedIn();
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        // Opens an interactive session or reuses one already open. Its reference number is what
        // the v1 status and terminate calls report.
        var open = session.SessionInitOrUseOpened(faktura);
        Assert.NotNull(session.InvoiceSend(faktura, open.KeyParameters).ReferenceNumber);

        // While the session is open, v1 status gives processing code 100 and no Potwierdzenie.
        // After V1SessionTerminate the code is 200, and the confirmation lists the session and the
        // invoice's KSeF number.
        var active = session.V1GetSesssionStatus(10, 0, true, open.ReferenceNumber);
        Assert.Equal((open.ReferenceNumber, 100), (active.referenceNumber, active.processingCode));
        Assert.Null(active.Potwierdzenie);

        var terminated = session.V1SessionTerminate();
        Assert.Equal((open.ReferenceNumber, 200), (terminated.referenceNumber, terminated.processingCode));

        var closed = session.V1GetSesssionStatus(10, 0, false, open.ReferenceNumber);
        Assert.Equal(200, closed.processingCode);
        Assert.Equal(open.ReferenceNumber, closed.Potwierdzenie.NumerReferencyjny);
        var invoice = session.GetSessionInvoicesStatus(open.ReferenceNumber).Invoices.Single();
        Assert.Equal(faktura.Fa.P_2, invoice.InvoiceNumber);
        Assert.Equal(invoice.KsefNumber, closed.Potwierdzenie.Dokument.Single().NumerKSeFDokumentu);
        // Brak aktywnej sesji do zakończenia
        Assert.False(session.V1SessionTerminate().IsSuccessfull());
    }

    [Fact]
    public void InvoiceSendRequestBuildsEncryptedAndPlainPayloads()
    {
        var xml = ConversionTests.Convert("pyramid_invoice.xml").ToXml();
        // A random 32-byte key and 16-byte IV as hex. With key parameters the payload is encrypted
        // and SymmetricHelper must recover the XML; without them it is plain base64 of the UTF-8
        // XML.
        var key = new KeyParameters { Key = Convert.ToHexString(RandomNumberGenerator.GetBytes(32)), IV = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)) };

        var encrypted = Assert.IsType<InvoicePayloadEncryptedType>(new InvoiceSendRequest(xml, key).invoicePayload);
        Assert.Equal(xml, new SymmetricHelper(key).Decrypt(encrypted.encryptedInvoiceBody));
        var plain = Assert.IsType<InvoicePayloadPlainType>(new InvoiceSendRequest(xml).invoicePayload);
        Assert.Equal(xml, System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(plain.invoiceBody)));
    }

    [Fact]
    public void InternalIdentifierIsGeneratedFromNipAndDigits()
    {
        var session = new OnlineSession { EnvironmentUrl = server.Url };

        // The result is the NIP, a dash, the four given digits and one further digit. Input of the
        // wrong length returns an object with an exception set.
        Assert.Matches($"^{Nip}-0001\\d$", session.GenerateInternalIdentifier($"{Nip}0001").internalIdentifier);
        Assert.NotNull(session.GenerateInternalIdentifier("123").exception);
    }

    [Fact]
    public void RevokedTokenNoLongerLogsIn()
    {
        var session = LoggedIn();
        var token = session.GenerateKsefToken("Token do unieważnienia");

        // Revoking under a different NIP fails. Under the owning context it gives code 200 and an
        // element reference whose credentials status also reads 200.
        Assert.False(session.RevokeToken(token.referenceNumber, "1111111111").IsSuccessfull());
        var revoked = session.RevokeToken(token.referenceNumber, Nip);

        Assert.Equal(200, revoked.processingCode);
        Assert.Equal(200, session.CredentialsStatus(revoked.elementReferenceNumber).processingCode);
        Assert.Equal(AuthenticationTokenStatus.Revoked, session.GetKsefTokenStatus(token.referenceNumber).status);
        // Both the v2 token status and a fresh login see the v1 revocation.
        Assert.False(OnlineSessionTests.TokenSession(server.Url, token.token).AuthorizationInit(Nip));
    }

    [Fact]
    public void CredentialsAreGrantedQueriedAndRevoked()
    {
        // No AuthorizationInit here: the credentials calls run with only the environment URL and
        // the context NIP set.
        var session = new OnlineSession { EnvironmentUrl = server.Url, ContextVatNum = Nip };
        var person = new CredentialsIdentifierRequestIndividualNipType { type = IdentifierType.nip, identifier = "1111111111" };
        var role = new CredentialsRoleRequestContextDescribedType { roleType = CredentialsRoleType.invoice_write, roleDescription = "Wystawianie faktur" };

        // Two kinds of grant: a plain PESEL grant with invoice_read, and a context grant of
        // invoice_write to a person identified by NIP. Both are looked up by identifier in the Nip
        // context; another context finds nothing.
        var grant = session.CredentialsGrant(IdentifierType.pesel, "80010112345", new List<CredentialsRoleRequestTokenType> { new(CredentialsRoleType.invoice_read) });
        var contextGrant = session.CredentialsContextGrant(person, role);

        Assert.Equal(200, session.CredentialsStatus(grant.elementReferenceNumber).processingCode);
        Assert.Equal(200, contextGrant.processingCode);
        var plain = session.CredentialsContextGet(Nip, null, "80010112345").credentialsList.Single();
        Assert.Equal((CredentialsType.list_plain, CredentialsIdentifierResponseTypeType.pesel, "invoice_read"), (plain.type, plain.identifier.type, plain.credentialsRoleList.Single().roleType));
        var context = session.CredentialsContextGet(Nip, null, "1111111111").credentialsList.Single();
        // ToString renders a context credential as type=identifier: roles.
        Assert.Equal("nip=1111111111: invoice_write", context.ToString());
        Assert.Empty(session.CredentialsContextGet("9999999999", null, "1111111111").credentialsList);

        Assert.Equal(200, session.CredentialsContextRevoke(person, role).processingCode);
        Assert.Empty(session.CredentialsContextGet(Nip, null, "1111111111").credentialsList);
        // Revoking a second time fails because nothing is left to revoke. An unknown element
        // reference yields an exception object.
        Assert.False(session.CredentialsContextRevoke(person, role).IsSuccessfull());
        Assert.NotNull(session.CredentialsStatus("brak").exception);
    }

    [Fact]
    public void QueryResultPartIsFetchedToFile()
    {
        var session = LoggedIn();
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        var ksefNumber = session.ProcessSingleInvoiceSending(faktura).InvoiceKsefNumber();
        // A wide window around today covers the invoice just sent. Part "1" is fetched into the
        // folder, passed with a trailing slash.
        var export = session.PurchQueryAsyncInit(InvoiceQuerySubjectType.Subject1, DateTime.Today.AddYears(-5), DateTime.Today.AddYears(1));
        var folder = Directory.CreateTempSubdirectory().FullName;
        try
        {
            var file = session.InvoicesQueryAsyncFetchToFile(export.OperationReferenceNumber, "1", folder + "/");

            // Część jest zaszyfrowana kluczem sesji (AES-256-CBC)
            using var aes = Aes.Create();
            // The part is decrypted with the session's SymmetricKey and CurrentIV. The plaintext
            // is a ZIP that must contain an entry named after the KSeF number with .xml.
            aes.Key = Convert.FromHexString(session.SymmetricKey);
            var zip = aes.DecryptCbc(File.ReadAllBytes(file), Convert.FromHexString(session.CurrentIV));
            using var archive = new ZipArchive(new MemoryStream(zip));
            Assert.Contains(archive.Entries, e => e.FullName == $"{ksefNumber}.xml");
            // After the fetch ContentType reads application/json again. A part that does not exist
            // returns null instead of a path.
            Assert.Equal("application/json", session.ContentType);
            Assert.Null(session.InvoicesQueryAsyncFetchToFile(export.OperationReferenceNumber, "2", folder));
        }
        finally { Directory.Delete(folder, true); }
    }

    [Fact]
    public void BatchUploadedThroughV1IsFinished()
    {
        // The open response of the batch session is copied into the v1 BatchSessionInitResponse
        // shape (ordinal, method, URL, headers) so UploadZippedInvoices can take it.
        var batch = new BatchSesssion(LoggedIn());
        batch.AddInvoice(ConversionTests.Convert("pyramid_invoice.xml"));
        var open = batch.BatchSessionOpenInternal();
        var init = new BatchSessionInitResponse
        {
            packageSignature = new PackageSignatureInitResponseType
            {
                packagePartSignatureList = open.partUploadRequests.Select(p => new PackagePartSignatureInitResponseType
                {
                    ordinalNumber = p.ordinalNumber, method = p.method, url = p.url,
                    headerEntryList = p.headers.Select(h => new HeaderEntryType { key = h.Key, value = h.Value }).ToList()
                }).ToList()
            }
        };

        Assert.True(batch.UploadZippedInvoices(init));
        // After the upload, the request headers of the batch session hold no x-ms-blob-type entry.
        Assert.False(batch.RequestHeaders.ContainsKey("x-ms-blob-type"));
        // V1BatchFinish closes the batch. Status then reports 200 with one document, and a second
        // finish fails.
        Assert.Equal(open.referenceNumber, batch.V1BatchFinish(open.referenceNumber).referenceNumber);

        var status = batch.V1GetSesssionStatus(10, 0, false, open.referenceNumber);
        Assert.Equal(200, status.processingCode);
        Assert.Single(status.Potwierdzenie.Dokument);
        Assert.False(batch.V1BatchFinish(open.referenceNumber).IsSuccessfull());
    }
}
