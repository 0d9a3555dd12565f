/*
 * Runs an OnlineSession client against the KSeF test server provided by the shared
 * KsefServerFixture. It covers logging in with a KSeF token, with a PFX certificate file and with
 * a server-issued KSeF certificate, as well as encryption key setup, sending an invoice online and
 * paging through session and invoice lists. Static helpers build sessions aimed at the fixture URL
 * and are internal so other test classes can reuse them. All tests in the class share one server
 * instance, so assertions on server-side lists use membership checks and lower bounds rather than
 * exact counts.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Talberix.KSeF;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Enums;
using Talberix.KSeF.Crypt;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Sessions;

namespace Ksef.Tests;

/// <summary>
/// K1–K4: logowanie, klucze, wysyłka faktury online i zapytania o sesje na zastępczym serwerze KSeF
/// </summary>
public class OnlineSessionTests : IClassFixture<KsefServerFixture>
{
    const string Nip = KsefServerFixture.Nip;
    /// <summary>
    /// Supplied by xUnit through IClassFixture and shared by every test in this class.
    /// </summary>
    readonly KsefServerFixture server;

    public OnlineSessionTests(KsefServerFixture server) => this.server = server;

    /// <summary>
    /// A small OpeningWaitingRetriesDelay keeps the waits between retries short while a session is
    /// being opened.
    /// </summary>
    internal static OnlineSession NewSession(string url, AuthDataContainer auth) =>
        new OnlineSession { EnvironmentUrl = url, AuthDataContainer = auth, OpeningWaitingRetriesDelay = 50 };

    /// <summary>
    /// The default is the fixture's accepted token, and passing any other string produces a session
    /// whose login should be refused.
    /// </summary>
    internal static OnlineSession TokenSession(string url, string token = KsefServerFixture.KsefToken) =>
        NewSession(url, new AuthDataContainer { KsefToken = token, SessionAuthorizationType = SessionAuthorizationType.TOKEN });

    /// <summary>Certyfikat podpisu z kluczem zapisany do pliku PFX (do usunięcia przez wołającego)</summary>
    internal static string PfxFile(string subject, string password)
    {
        using var rsa = RSA.Create(2048);
        // The validity window starts one day back and ends a year ahead, so the certificate is
        // already valid when it is used.
        using var certificate = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
            .CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(1));
        // The "N" format gives 32 hex digits with no hyphens, so each call writes a separate
        // temporary file.
        var path = Path.Combine(Path.GetTempPath(), $"ksef-{Guid.NewGuid():N}.pfx");
        // The PFX export holds the private key under the password, so it is still usable after the
        // RSA object is disposed.
        File.WriteAllBytes(path, certificate.Export(X509ContentType.Pfx, password));
        return path;
    }

    /// <summary>
    /// The password is passed as a SecureString through the ConvertToSecureString extension.
    /// </summary>
    internal static OnlineSession CertificateSession(string url, string pfxFile, string password) =>
        NewSession(url, new AuthDataContainer { CertificatePath = pfxFile, PrivateKeyPassword = password.ConvertToSecureString() });

    [Fact]
    public void KsefTokenLogsInRefreshesAndListsAuthSessions()
    {
        var session = TokenSession(server.Url);

        Assert.True(session.AuthorizationInit(Nip));
        var tokens = session.AuthDataContainer.LastAuthenticationTokens;
        Assert.Equal(SessionAuthorizationType.TOKEN, tokens.sessionAuthorizationType);
        Assert.True(tokens.refreshToken.IsValid);
        // This bearer token is captured while the access token is still valid, for comparison
        // after the forced expiry.
        var first = session.CurrentBearerAuthToken();

        // Wygasły token dostępu jest odświeżany tokenem odświeżającym
        tokens.accessToken.validUntil = DateTime.Now.AddMinutes(-1).ToString("o");
        // validUntil now lies one minute in the past in round-trip "o" format, so this call has to
        // obtain a new access token.
        var refreshed = session.CurrentBearerAuthToken();
        Assert.NotEqual(first, refreshed);
        // Only the access token is replaced, and the refresh token stays the same.
        Assert.Equal(tokens.refreshToken.token, session.AuthDataContainer.LastAuthenticationTokens.refreshToken.token);

        var list = session.GetActiveAuthSessions();
        Assert.Contains(list.items, i => i.IsCurrent && i.AuthenticationMethod == AuthenticationMethod.Token);
    }

    /// <summary>
    /// Wraps a real signer and rewrites the NIP in the output after signing, so the signed content
    /// no longer matches its signature.
    /// </summary>
    sealed class TamperingXades(IXades signer) : IXades
    {
        public string SignXmlFile(string xml) => signer.SignXmlFile(xml).Replace(Nip, "1111111111");
    }

    [Fact]
    public void CertificateFileLogsInAndTamperedSignatureIsRefused()
    {
        // The subject's SERIALNUMBER carries the same NIP that is later passed to
        // AuthorizationInit.
        var path = PfxFile($"CN=Jan Kowalski, SERIALNUMBER=TINPL-{Nip}, C=PL", "haslo");
        // The finally block deletes the PFX file even when an assertion fails.
        try
        {
            var session = CertificateSession(server.Url, path, "haslo");

            Assert.True(session.AuthorizationInit(Nip));
            Assert.Equal(SessionAuthorizationType.CERTIFICATE, session.AuthDataContainer.LastAuthenticationTokens.sessionAuthorizationType);
            Assert.Contains(session.GetActiveAuthSessions().items, i => i.IsCurrent && i.AuthenticationMethod == AuthenticationMethod.QualifiedSignature);

            // Treść zmieniona po podpisaniu: podpis nie pasuje
            var tampered = CertificateSession(server.Url, path, "haslo");
            // The inner Xades is built from this session's own container, so it signs with the
            // same PFX before the tampering is applied.
            tampered.CustomXadesService = new TamperingXades(new Xades(tampered.AuthDataContainer));
            Assert.False(tampered.AuthorizationInit(Nip));
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void KsefCertificateWithSeparateKeyLogsIn()
    {
        // Certyfikat KSeF wydany przez serwer na wniosek (CSR) z kluczem trzymanym osobno w PEM
        var owner = TokenSession(server.Url);
        // A logged-in owner session is needed to request a certificate.
        Assert.True(owner.AuthorizationInit(Nip));
        // The CSR subject below is built from the commonName and countryName returned here.
        var data = owner.GetCertificatesEnrollmentData();
        using var rsa = RSA.Create(2048);
        // CreateSigningRequest returns DER bytes, which are sent as Base64.
        var csr = new CertificateRequest($"CN={data.commonName}, C={data.countryName}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSigningRequest();
        var enrollment = owner.SendCertificatesEnrollment("Logowanie", KsefCertificateType.Authentication, Convert.ToBase64String(csr));
        // The status is read straight after submission, so the test expects the serial number to
        // be available at once.
        var serial = owner.GetCertificatesEnrollmentStatus(enrollment.referenceNumber).certificateSerialNumber;
        // Single also asserts that exactly one certificate comes back for the serial number.
        var certificate = owner.GetCertificates(new List<string> { serial }).certificates.Single().certificate;

        // There is no password or PFX here; the certificate and the PKCS#8 PEM key from the
        // still-live rsa object are supplied separately.
        var session = NewSession(server.Url, new AuthDataContainer
        {
            SessionAuthorizationType = SessionAuthorizationType.KSEF_CERTIFICATE,
            KsefCertificateAuthorization = certificate,
            KsefCerticateAutorizationKey = rsa.ExportPkcs8PrivateKeyPem(),
        });

        Assert.True(session.AuthorizationInit(Nip));
        Assert.Equal(SessionAuthorizationType.KSEF_CERTIFICATE, session.AuthDataContainer.LastAuthenticationTokens.sessionAuthorizationType);
        Assert.Contains(session.GetActiveAuthSessions().items, i => i.IsCurrent && i.AuthenticationMethod == AuthenticationMethod.InternalCertificate);
    }

    [Fact]
    public void InitSessionSignedRequestXmlCarriesChallengeAndForm()
    {
        var session = TokenSession(server.Url);

        var xml = System.Xml.Linq.XDocument.Parse(session.GetXml_InitSessionSignedRequest(Nip));

        // Only leaf elements are kept, keyed by local name; ToDictionary throws on a duplicate
        // name, so each leaf name must appear once.
        var values = xml.Descendants().Where(e => !e.HasElements).ToDictionary(e => e.Name.LocalName, e => e.Value);
        Assert.Equal("InitSessionSignedRequest", xml.Root.Name.LocalName);
        // Assert.Matches treats "-CR-" as a regex, so the challenge only has to contain that
        // substring.
        Assert.Matches("-CR-", values["Challenge"]);
        Assert.Equal((Nip, "FA (3)", "FA"), (values["Identifier"], values["SystemCode"], values["Value"]));

        // Sesja szyfrowana kluczem wołającego: nowe IV przy każdym otwarciu
        session.SymmetricKey = System.Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        // The caller's key is 32 random bytes written as 64 hex characters, and two
        // ConstructEncryption calls with that key must still yield different IVs.
        var iv = session.ConstructEncryption(PublicKeyCertificateUsage.SymmetricKeyEncryption).KeyParameters.IV;
        Assert.NotEqual(iv, session.ConstructEncryption(PublicKeyCertificateUsage.SymmetricKeyEncryption).KeyParameters.IV);
    }

    [Fact]
    public void WrongKsefTokenIsRefused()
    {
        var wrong = TokenSession(server.Url, "zly-token");

        Assert.False(wrong.AuthorizationInit(Nip));
        // A refused login stores no tokens, and a later call for auth sessions returns null
        // instead of throwing.
        Assert.Null(wrong.AuthDataContainer.LastAuthenticationTokens);
        Assert.Null(wrong.GetActiveAuthSessions());
    }

    [Fact]
    public void PublicKeysAndSessionKeyKeepProxyHeaders()
    {
        var session = TokenSession(server.Url);
        // This custom header must survive the following calls unchanged, and no X-Open-API header
        // may be added.
        session.RequestHeaders["X-Ksef-NIP"] = Nip;

        var certificates = session.GetPublicCertificates();
        var info = session.SymmetricKeyInfo(PublicKeyCertificateUsage.SymmetricKeyEncryption);

        // The usages from all certificates are flattened and compared in order, so the count and
        // the order must both match.
        Assert.Equal(new[] { PublicKeyCertificateUsage.KsefTokenEncryption, PublicKeyCertificateUsage.SymmetricKeyEncryption }, certificates.SelectMany(c => c.Usage));
        Assert.True(certificates.All(c => c.IsValid));
        Assert.Equal(Nip, session.RequestHeaders["X-Ksef-NIP"]);
        Assert.False(session.RequestHeaders.ContainsKey("X-Open-API"));
        Assert.Equal("KeySize: 32 b. bits, IV Size: 16 b.", info.SizeInfo);
        // Nowy klucz i IV dla każdej kolejnej sesji tego obiektu
        var next = session.SymmetricKeyInfo(PublicKeyCertificateUsage.SymmetricKeyEncryption);
        Assert.NotEqual(info.SymmetricKey, next.SymmetricKey);
        Assert.NotEqual(info.InitializationVector, next.InitializationVector);
        // The latest SymmetricKeyInfo call also leaves its key and IV on the session.
        Assert.Equal((next.SymmetricKey, next.InitializationVector), (session.SymmetricKey, session.CurrentIV));
    }

    [Fact]
    public void InvoiceSentOnlineGetsKsefNumberStatusAndUpo()
    {
        var session = TokenSession(server.Url);
        Assert.True(session.AuthorizationInit(Nip));
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        // An active session opened here should be the same one that ProcessSingleInvoiceSending
        // uses.
        var open = session.SessionInitOrUseOpened(faktura);

        var results = session.ProcessSingleInvoiceSending(faktura);

        // Otwarta, aktywna sesja zostaje użyta ponownie
        Assert.Equal(open.ReferenceNumber, results.SessionReferenceNumber);
        var ksefNumber = results.InvoiceKsefNumber();
        Assert.StartsWith($"{Nip}-", ksefNumber);
        Assert.Equal(200, results.SessionFinalStatus());
        Assert.Equal(SessionStatusInterpretation.Success, session.StatusInterpreted(results.SessionFinalStatus(), SessionStatusPurpose.SessionSummary));
        var invoice = session.GetSessionInvoiceStatus(results.SessionReferenceNumber, results.Invoice().ReferenceNumber);
        Assert.Equal((ksefNumber, "FV/2026/12/001"), (invoice.KsefNumber, invoice.InvoiceNumber));
        var upo = session.GetSessionInvoiceUpo(results.SessionReferenceNumber, invoice.ReferenceNumber);
        Assert.Contains($"<NumerKSeFDokumentu>{ksefNumber}</NumerKSeFDokumentu>", upo);
        Assert.NotEmpty(results.SessionStatusResponse.Upo.Pages);
        // A successful send leaves the session's failed-invoice list empty.
        Assert.Empty(session.GetSessionFailedInvoice(results.SessionReferenceNumber).Invoices);
    }

    [Fact]
    public void TamperedInvoiceHashIsRefused()
    {
        var session = TokenSession(server.Url);
        Assert.True(session.AuthorizationInit(Nip));
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        var open = session.SessionInitOrUseOpened(faktura);
        // The request is built from real content, then its hash is replaced with the SHA-256 of a
        // single byte, so the hash no longer matches the invoice.
        var request = new SendInvoiceRequest(faktura.ToXml(), open.KeyParameters);
        request.InvoiceHash = System.Convert.ToBase64String(SHA256.HashData(new byte[] { 1 }));

        // The request is posted directly to the endpoint so that the altered hash is sent as it
        // stands.
        var response = session.DoPostRequestWrapper($"{server.Url}/api/v2/sessions/online/{open.ReferenceNumber}/invoices", request.ToJson(), "POST", null, session.CurrentBearerAuthToken());

        Assert.False(response.Successfull);
        Assert.Equal(System.Net.HttpStatusCode.BadRequest, response.HttpStatusCode);
        Assert.Contains("21406", response.ApiResponse);
        // After the refusal, the same open session still accepts a correctly built invoice.
        Assert.NotNull(session.InvoiceSend(faktura, open.KeyParameters).ReferenceNumber);
    }

    [Fact]
    public void SessionListsPageWithContinuationToken()
    {
        var session = TokenSession(server.Url);
        Assert.True(session.AuthorizationInit(Nip));
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        var open = session.InteractiveSessionOpen(faktura);
        // The freshly opened session is stored as the last opened online session before the
        // invoices are sent.
        session.LastOpenOnlineSessionResponse = open;
        for (int i = 0; i < 3; i++) Assert.NotNull(session.InvoiceSend(faktura, open.KeyParameters).ReferenceNumber);
        // Two more online sessions bring the total to at least three, so the session list spans
        // more than one page of size 2.
        session.InteractiveSessionOpen(faktura);
        session.InteractiveSessionOpen(faktura);

        // Three invoices with page size 2 give pages of 2 and 1, so the ordinals are 1, 2, 3 and
        // the second page has no continuation token.
        var first = session.GetSessionInvoicesStatus(open.ReferenceNumber, null, 2);
        var second = session.GetSessionInvoicesStatus(open.ReferenceNumber, first.ContinuationToken, 2);
        Assert.Equal(new[] { 1, 2, 3 }, first.Invoices.Concat(second.Invoices).Select(i => i.OrdinalNumber));
        Assert.Null(second.ContinuationToken);

        var sessions = new List<SessionsQueryResponseItem>();
        var query = new GetSessionsQueryParameters { SessionType = SessionType.Online, PageSize = 2 };
        // Each page's continuation token is fed into the next query until the server returns null.
        do
        {
            var page = session.GetSessions(query);
            Assert.True(page.Sessions.Count <= 2);
            sessions.AddRange(page.Sessions);
            query.ContinuationToken = page.ContinuationToken;
        } while (query.ContinuationToken != null);
        // No session appears on more than one page.
        Assert.Equal(sessions.Count, sessions.Select(s => s.ReferenceNumber).Distinct().Count());
        Assert.Contains(sessions, s => s.ReferenceNumber == open.ReferenceNumber);
        // This is a lower bound because other tests on the shared server may add online sessions.
        Assert.True(sessions.Count >= 3);
    }
}
