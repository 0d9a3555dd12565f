/*
 * Exercises invoice retrieval, metadata search, encrypted export, KSeF tokens, certificates,
 * permissions and rate limits against the shared in-process server. Each test instance logs in
 * with the fixture token in the Nip context. Invoices are built from the Pyramid sample through
 * ConversionTests.Convert and given unique numbers. Send returns their KSeF numbers in sending
 * order. Because server state builds up across tests, queries are bounded by a time window taken
 * just before sending, or filtered by a unique description or name.
 */
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using Talberix.KSeF;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Credentials;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Sessions;
using static Ksef.Tests.OnlineSessionTests;

namespace Ksef.Tests;

/// <summary>
/// K6–K11: pobieranie, wyszukiwanie i eksport faktur; tokeny, certyfikaty, uprawnienia i limity na zastępczym serwerze KSeF
/// </summary>
public class InvoiceQueryTests : IClassFixture<KsefServerFixture>
{
    /// <summary>
    /// Buyer is the second party on sales invoices and the login context of BuyerSession. IssueDate
    /// is the issue date the Pyramid sample carries (the verify link below encodes the same day),
    /// used by the lookups by number.
    /// </summary>
    const string Nip = KsefServerFixture.Nip, Buyer = "7740001454", IssueDate = "2026-12-10";
    readonly KsefServerFixture server;
    readonly OnlineSession session;

    public InvoiceQueryTests(KsefServerFixture server)
    {
        this.server = server;
        // xUnit creates the class once per test method, so each test gets a freshly authorised
        // session while all of them share one server.
        session = TokenSession(server.Url);
        Assert.True(session.AuthorizationInit(Nip));
    }

    /// <summary>Faktura z pliku Pyramid o podanym numerze, sprzedawcy i nabywcy</summary>
    static Faktura Invoice(string number, string seller = Nip, string buyer = Buyer)
    {
        // Converts the sample afresh on every call, so callers may change the result freely. The
        // two NIPs decide whether the invoice is a sale or a purchase for a given context.
        var faktura = ConversionTests.Convert("pyramid_invoice.xml");
        faktura.Fa.P_2 = number;
        faktura.Podmiot1.DaneIdentyfikacyjne.NIP = seller;
        faktura.Podmiot2.DaneIdentyfikacyjne.NIP = buyer;
        return faktura;
    }

    /// <summary>Wysyła faktury w jednej sesji interaktywnej i zwraca ich numery KSeF</summary>
    static List<string> Send(OnlineSession sender, params Faktura[] invoices)
    {
        // The first invoice opens the interactive session and the response is stored on the
        // sender. Each invoice is sent with the session's KeyParameters. Statuses are then read
        // per reference, so the result is indexed like the input: three invoices give three KSeF
        // numbers in the same order. An empty array fails at invoices[0].
        var open = sender.InteractiveSessionOpen(invoices[0]);
        sender.LastOpenOnlineSessionResponse = open;
        var references = invoices.Select(f => sender.InvoiceSend(f, open.KeyParameters).ReferenceNumber).ToList();
        return references.Select(r => sender.GetSessionInvoiceStatus(open.ReferenceNumber, r).KsefNumber).ToList();
    }

    /// <summary>Sesja innej osoby (certyfikat) w kontekście nabywcy Buyer</summary>
    OnlineSession BuyerSession()
    {
        // Creates a temporary PFX for a different person, logs in with it in the Buyer context and
        // deletes the file after authorisation. The returned session issues invoices with Buyer as
        // seller.
        var pfx = PfxFile("CN=Anna Nowak, C=PL", "haslo");
        var buyer = CertificateSession(server.Url, pfx, "haslo");
        Assert.True(buyer.AuthorizationInit(Buyer));
        File.Delete(pfx);
        return buyer;
    }

    /// <summary>
    /// A GUID in N format keeps numbers, descriptions and names apart from those other tests leave
    /// on the shared server.
    /// </summary>
    static string Unique(string prefix) => $"{prefix}/{Guid.NewGuid():N}";

    [Fact]
    public void InvoiceGetReturnsXmlWithVerifyLinkAndMetadata()
    {
        var faktura = Invoice(Unique("FV"));
        var ksefNumber = Send(session, faktura).Single();

        // applyMetadata also brings KSeF metadata, which is where KsefAquisitionDate, checked
        // below, comes from.
        var container = session.InvoiceGet(ksefNumber, applyMetadata: true);

        Assert.Equal(ksefNumber, container.referenceNumber);
        Assert.Equal(faktura.ToXml(), container.Content);
        Assert.Equal(faktura.Fa.P_2, ((Faktura)container.Faktura).Fa.P_2);
        // The link is made of the server URL, client-app/invoice, the seller NIP, the issue date
        // as dd-MM-yyyy and the base64url SHA-256 of the UTF-8 invoice XML. Any change in
        // serialisation therefore changes the link.
        Assert.Equal($"{server.Url}/client-app/invoice/{Nip}/10-12-2026/{SHA256.HashData(System.Text.Encoding.UTF8.GetBytes(faktura.ToXml())).EncodeBase64UrlToString()}", container.VerifyLink);
        Assert.Equal(DateTime.Now.ToString("yyyy-MM-dd"), container.KsefAquisitionDate);
        // A well-formed but unknown KSeF number returns an object whose exception list carries the
        // server error code; no exception is thrown.
        Assert.Contains("21164", session.InvoiceGet($"{Nip}-20261210-000000000000-00").exception.exceptionDetailList[0].exceptionCode);
    }

    [Fact]
    public void MetadataQueriesHonourSubjectDatesAndPaging()
    {
        // from is taken before sending and to one second after the last send, so the window holds
        // the invoices sent here; the equality checks on sales rely on this.
        var from = DateTime.Now;
        var numbers = Enumerable.Range(1, 3).Select(i => Unique($"FV{i}")).ToArray();
        var sales = Send(session, numbers.Select(n => Invoice(n)).ToArray());
        // Faktura zakupu: wystawiona przez innego sprzedawcę (logowanie certyfikatem w jego kontekście) dla Nip
        var seller = BuyerSession();
        // Seller and buyer are swapped: issued by Buyer to Nip, it appears as a purchase
        // (Subject2) for the main session and not among its sales.
        var purchase = Send(seller, Invoice(Unique("ZAK"), Buyer, Nip)).Single();
        var to = DateTime.Now.AddSeconds(1);

        // Page size 2 over three sales: page 0 holds two and reports HasMore; page 1 holds the
        // third and does not.
        var page0 = session.SalesInvoicesMetadataQuery(from, to, 0, 2);
        var page1 = session.SalesInvoicesMetadataQuery(from, to, 1, 2);
        Assert.True(page0.HasMore);
        Assert.False(page1.HasMore);
        Assert.Equal(sales, page0.Invoices.Concat(page1.Invoices).Select(i => i.KsefNumber));
        Assert.Equal(sales, session.SalesInvoicesMetadataQueryAll(from, to).Invoices.Select(i => i.KsefNumber));
        Assert.Equal(sales, session.InvoicesMetadataQueryStr("Subject1", from.ToString("o"), to.ToString("o")).Invoices.Select(i => i.KsefNumber));
        // A window that starts at to, after all sends, returns nothing.
        Assert.Empty(session.SalesInvoicesMetadataQuery(to, to.AddHours(1)).Invoices);

        var bought = session.PurchInvoicesMetadataQueryAll(from, to).Invoices.Single();
        Assert.Equal((purchase, Buyer), (bought.KsefNumber, bought.Seller.Nip));
        // The Str variants take round-trip ("o") date text, and a null end is accepted while still
        // returning the invoices after from.
        Assert.Equal(purchase, session.PurchInvoicesMetadataQueryStr(from.ToString("o"), null).Invoices.Single().KsefNumber);
        Assert.Equal(sales, session.SalesInvoicesMetadataQueryStr(from.ToString("o"), null).Invoices.Select(i => i.KsefNumber));

        // Lookup by invoice number and issue date: Subject1 finds sales, Subject2 finds purchases.
        Assert.Equal(sales[1], session.FindKsefInvoice(numbers[1], IssueDate, InvoiceQuerySubjectType.Subject1).OnlyInvoice.KsefNumber);
        Assert.Equal(purchase, session.FindKsefInvoiceStr(bought.InvoiceNumber, IssueDate, "Subject2").OnlyInvoice.KsefNumber);
        Assert.Equal(numbers[2], session.InvoicesMetadataSingleQuery("Subject1", sales[2], IssueDate).OnlyInvoice.InvoiceNumber);
        // The same sale queried as Subject2 is empty, because Nip was its seller and not its
        // buyer.
        Assert.Empty(session.InvoicesMetadataSingleQuery("Subject2", sales[2], IssueDate).Invoices);

        // Combined filters: an invoicing-date range in KSeF API format, a gross amount of exactly
        // 330 (every sample invoice matches, as the result shows), PLN, VAT type and online mode.
        var filters = new InvoiceQueryFilters
        {
            SubjectType = InvoiceQuerySubjectType.Subject1,
            DateRange = new InvoiceQueryDateRange { DateType = InvoiceQueryDateType.Invoicing, From = from.KsefApiFormated(true), To = to.KsefApiFormated(true) },
            Amount = new InvoiceQueryAmount { Type = AmountType.Brutto, From = 330, To = 330 },
            CurrencyCodes = new List<TKodWaluty> { TKodWaluty.PLN },
            InvoiceTypes = new List<InvoiceType> { InvoiceType.Vat },
            InvoicingMode = InvoicingMode.Online,
        };
        Assert.Equal(sales, session.InvoicesMetadataQuery(filters).Invoices.Select(i => i.KsefNumber));
        // Changing only the currency to EUR empties the result, which shows the currency filter is
        // applied.
        filters.CurrencyCodes = new List<TKodWaluty> { TKodWaluty.EUR };
        Assert.Empty(session.InvoicesMetadataQuery(filters).Invoices);

        // Filtr nabywcy: tylko faktury tego nabywcy
        var other = Send(session, Invoice(Unique("INNY"), buyer: "5213000001")).Single();
        // Currency is cleared and the end is moved past the extra invoice. The buyer filter then
        // separates the three sales to Buyer from the single one to the other NIP.
        filters.CurrencyCodes = null;
        filters.DateRange.To = DateTime.Now.AddSeconds(1).KsefApiFormated(true);
        filters.InvoiceQueryBuyerIdentifier = new InvoiceQueryBuyerIdentifier { Type = "Nip", Value = Buyer };
        Assert.Equal(sales, session.InvoicesMetadataQuery(filters).Invoices.Select(i => i.KsefNumber));
        filters.InvoiceQueryBuyerIdentifier.Value = "5213000001";
        Assert.Equal(other, session.InvoicesMetadataQuery(filters).Invoices.Single().KsefNumber);
    }

    [Fact]
    public void QueryAllReadsEveryPage()
    {
        var from = DateTime.Now;
        // 251 invoices in one interactive session; the All query must return every one of them in
        // sending order, whatever page size the server uses.
        var sales = Send(session, Enumerable.Range(1, 251).Select(i => Invoice($"FV/ALL/{i}")).ToArray());

        Assert.Equal(sales, session.InvoicesMetadataQueryAll(InvoiceQuerySubjectType.Subject1, from, DateTime.Now.AddSeconds(1)).Invoices.Select(i => i.KsefNumber));
    }

    [Fact]
    public void ExportDecryptsToTheInvoicesSent()
    {
        var from = DateTime.Now;
        var invoices = new[] { Invoice(Unique("EX")), Invoice(Unique("EX")) };
        var sent = Send(session, invoices);
        var to = DateTime.Now.AddSeconds(1);

        // The export response carries the operation reference plus an AES key and IV as hex. These
        // are decoded to bytes so GetInvoiceQueryAsyncStatus can decrypt the package.
        var export = session.PurchQueryAsyncInit(InvoiceQuerySubjectType.Subject1, from, to);
        var status = session.PurchQueryAsyncStatus(export.OperationReferenceNumber);
        var result = session.GetInvoiceQueryAsyncStatus(export.OperationReferenceNumber,
            export.SymmetricKeyInfo.SymmetricKey.HexStringToByteArray(), export.SymmetricKeyInfo.InitializationVector.HexStringToByteArray());

        // SizeInfo reports a 32-byte key and a 16-byte IV.
        Assert.Equal("KeySize: 32 b. bits, IV Size: 16 b.", export.SymmetricKeyInfo.SizeInfo);
        Assert.Equal((200, 2L), (status.Status.code, status.Package.InvoiceCount));
        Assert.Equal(200, result.Status.code);
        // Package order is not relied on: invoices are reordered by their position in sent before
        // comparing. The metadata list, by contrast, is compared in sending order.
        Assert.Equal(sent, result.Invoices.Select(i => i.referenceNumber).OrderBy(n => sent.IndexOf(n)));
        Assert.Equal(invoices.Select(f => f.ToXml()), result.Invoices.OrderBy(i => sent.IndexOf(i.referenceNumber)).Select(i => i.Content));
        Assert.Equal(sent, result.MetadataResponse.Invoices.Select(i => i.KsefNumber));
    }

    [Fact]
    public void KsefTokenIsGeneratedListedAndRevoked()
    {
        var description = Unique("Token testowy");
        // Three tokens share one unique description so the listing can be filtered to just them.
        // The first token works for login right away.
        var generated = Enumerable.Range(0, 3).Select(_ => session.GenerateKsefToken(description)).ToList();
        Assert.True(TokenSession(server.Url, generated[0].token).AuthorizationInit(Nip));

        // Page size 2 over three tokens: the first call returns a continuation token, and the
        // second call uses it and returns none. Both sides are sorted, since listing order is not
        // asserted.
        var query = new GetTokenQueryParameters { Description = description, PageSize = 2 };
        var first = session.GetKsefTokens(query);
        query.ContinuationToken = first.continuationToken;
        var second = session.GetKsefTokens(query);
        Assert.Equal(generated.Select(g => g.referenceNumber).OrderBy(r => r), first.tokens.Concat(second.tokens).Select(t => t.referenceNumber).OrderBy(r => r));
        Assert.Null(second.continuationToken);

        var status = session.GetKsefTokenStatus(generated[0].referenceNumber);
        Assert.Equal((AuthenticationTokenStatus.Active, description), (status.status, status.description));
        // LastUseDateDateTime is set because generated[0] was used to log in above.
        Assert.NotNull(status.LastUseDateDateTime);

        // After revocation the token reads Revoked, is the only one listed with that status for
        // this description, and can no longer log in.
        Assert.True(session.RevokeKsefToken(generated[0].referenceNumber).Successfull);
        Assert.Equal(AuthenticationTokenStatus.Revoked, session.GetKsefTokenStatus(generated[0].referenceNumber).status);
        Assert.Equal(generated[0].referenceNumber, session.GetKsefTokens(new GetTokenQueryParameters { Description = description, Statuses = new[] { AuthenticationTokenStatus.Revoked } }).tokens.Single().referenceNumber);
        Assert.False(TokenSession(server.Url, generated[0].token).AuthorizationInit(Nip));
    }

    [Fact]
    public void KsefCertificateIsEnrolledRetrievedQueriedAndRevoked()
    {
        var limits = session.GetCertificatesLimits();
        Assert.True(limits.canRequest);
        // Enrollment data gives the CSR subject parts: the common name is the context NIP and the
        // country is PL.
        var data = session.GetCertificatesEnrollmentData();
        Assert.Equal((Nip, "PL"), (data.commonName, data.countryName));

        using var rsa = RSA.Create(2048);
        // A fresh 2048-bit RSA key signs the PKCS#10 request with SHA-256 and PKCS#1 v1.5 padding;
        // the DER request is sent base64-encoded.
        var csr = new CertificateRequest($"CN={data.commonName}, C={data.countryName}", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1).CreateSigningRequest();
        var name = Unique("Certyfikat");
        var enrollment = session.SendCertificatesEnrollment(name, KsefCertificateType.Authentication, Convert.ToBase64String(csr));
        var enrollmentStatus = session.GetCertificatesEnrollmentStatus(enrollment.referenceNumber);
        // Code 200 here means the serial number is available for retrieval below.
        Assert.Equal(200, enrollmentStatus.status.code);
        var serial = enrollmentStatus.certificateSerialNumber;

        var retrieved = session.GetCertificates(new List<string> { serial }).certificates.Single();
        using var certificate = X509CertificateLoader.LoadCertificate(Convert.FromBase64String(retrieved.certificate));
        // Equal SubjectPublicKeyInfo bytes show that the issued certificate carries the key from
        // the request.
        Assert.Equal(rsa.ExportSubjectPublicKeyInfo(), certificate.PublicKey.ExportSubjectPublicKeyInfo());
        Assert.Equal((name, KsefCertificateType.Authentication), (retrieved.certificateName, retrieved.certificateType));
        // The enrollment used up one from the remaining limit read at the start.
        Assert.Equal(limits.enrollment.remaining - 1, session.GetCertificatesLimits().enrollment.remaining);

        var found = session.CertificatesQuery(new QueryCertificatesRequest { name = name }).certificates.Single();
        Assert.Equal((serial, CertificateListItemStatus.Active), (found.certificateSerialNumber, found.status));

        Assert.True(session.RevokeCertificate(serial, CertificateRevocationReason.Superseded).Successfull);
        Assert.Equal(CertificateListItemStatus.Revoked, session.CertificatesQuery(new QueryCertificatesRequest { certificateSerialNumber = serial }).certificates.Single().status);
        Assert.Empty(session.CertificatesQuery(new QueryCertificatesRequest { name = name, status = CertificateListItemStatus.Active }).certificates);
        // Logging in with the revoked certificate and its PEM private key must fail.
        var revoked = NewSession(server.Url, new AuthDataContainer
        {
            SessionAuthorizationType = SessionAuthorizationType.KSEF_CERTIFICATE,
            KsefCertificateAuthorization = retrieved.certificate,
            KsefCerticateAutorizationKey = rsa.ExportPkcs8PrivateKeyPem(),
        });
        Assert.False(revoked.AuthorizationInit(Nip));
    }

    [Fact]
    public void PermissionsRolesAndRateLimitsAreRead()
    {
        // The fixture token login holds InvoiceWrite in the Nip context. The default call fits on
        // one page, and page 0 of size 2 returns exactly two entries.
        var privileges = session.GetMyPrivilleges(Nip);
        Assert.Contains(privileges.Permissions, p => p.PermissionScope == PersonalPermissionScope.InvoiceWrite && p.ContextIdentifier.Value == Nip);
        Assert.False(privileges.HasMore);
        Assert.Equal(2, session.GetMyPrivilleges(Nip, 0, 2).Permissions.Count);

        // Role podmiotu z ustawienia serwera --SeedEntityRole, tylko dla zalogowanego kontekstu, stronicowane
        var roles = session.GetEntityRoles();
        // Roles come back in the order given in the fixture's --SeedEntityRole. Page 1 of size 1
        // holds the second and last role, and another context has none.
        Assert.Equal(new[] { EntityRoleType.VatGroupUnit, EntityRoleType.LocalGovernmentUnit }, roles.Roles.Select(r => r.Role));
        Assert.False(roles.HasMore);
        var second = session.GetEntityRoles(1, 1);
        Assert.Equal((EntityRoleType.LocalGovernmentUnit, false), (second.Roles.Single().Role, second.HasMore));
        Assert.Empty(BuyerSession().GetEntityRoles().Roles);

        // GetRateLimits returns raw JSON text, parsed here to read the online-session per-minute
        // limit.
        var limits = Newtonsoft.Json.Linq.JObject.Parse(session.GetRateLimits());
        Assert.Equal(60, (int)limits["onlineSession"]["perMinute"]);
    }
}
