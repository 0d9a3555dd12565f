// Stands in for the KSeF 2.0 API (a test/dev stand-in): KSeF tokens, KSeF certificates, permissions and rate limits.
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace KsefServer;

public static partial class KsefServerApp
{
    const int EnrollmentLimit = 300, CertificateLimit = 100;

    static readonly Dictionary<string, string> SubjectFields = new()
    {
        ["2.5.4.3"] = "commonName", ["2.5.4.6"] = "countryName", ["2.5.4.42"] = "givenName", ["2.5.4.4"] = "surname",
        ["2.5.4.5"] = "serialNumber", ["2.5.4.45"] = "uniqueIdentifier", ["2.5.4.10"] = "organizationName", ["2.5.4.97"] = "organizationIdentifier"
    };

    static void MapTokens(WebApplication app, State s)
    {
        app.MapPost("/api/v2/tokens", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var perms = Arr(b?["permissions"]).Select(p => En(p, State.Perms)).OfType<string>().ToList();
            if (perms.Count == 0 || Str(b?["description"]) is not { Length: > 0 } description) throw new ApiError(400, 21405, "Wymagane są uprawnienia i opis tokena");
            var t = s.NewToken(me.Nip, description, perms, State.Author(me));
            return J(new { referenceNumber = t.Ref, token = t.Value }, 202);
        });

        app.MapGet("/api/v2/tokens", (HttpContext c) =>
        {
            var me = s.Who(c);
            var q = c.Request.Query;
            var list = s.Tokens.Values.Where(t => t.Nip == me.Nip
                    && (q["statuses"].Count == 0 || q["statuses"].Contains(t.Status, StringComparer.OrdinalIgnoreCase))
                    && (q["description"].Count == 0 || t.Description.Contains(q["description"]!, StringComparison.OrdinalIgnoreCase))
                    && (q["authorIdentifier"].Count == 0 || q["authorIdentifier"] == t.Author)
                    && (q["authorIdentifierType"].Count == 0 || string.Equals(q["authorIdentifierType"], t.AuthorType, StringComparison.OrdinalIgnoreCase)))
                .OrderByDescending(t => t.Created).ToList();
            var (page, next) = Page(list, c.Request);
            return J(new { continuationToken = next, tokens = page.Select(TokenInfo) });
        });

        app.MapGet("/api/v2/tokens/{rn}", (HttpContext c, string rn) => J(TokenInfo(OwnToken(s, c, rn))));

        app.MapDelete("/api/v2/tokens/{rn}", (HttpContext c, string rn) =>
        {
            OwnToken(s, c, rn).Status = "Revoked";
            return Results.NoContent();
        });

        app.MapGet("/api/v2/certificates/limits", (HttpContext c) =>
        {
            var me = s.Who(c);
            var (enrollments, active) = CertificateCounts(s, me.Nip);
            return J(new
            {
                canRequest = enrollments < EnrollmentLimit && active < CertificateLimit,
                enrollment = new { remaining = EnrollmentLimit - enrollments, limit = EnrollmentLimit },
                certificate = new { remaining = CertificateLimit - active, limit = CertificateLimit }
            });
        });

        app.MapGet("/api/v2/certificates/enrollments/data", (HttpContext c) =>
        {
            var me = s.Who(c);
            var data = new Dictionary<string, string>();
            if (me.Cert == null) (data["commonName"], data["countryName"], data["organizationIdentifier"]) = (me.Nip, "PL", "VATPL-" + me.Nip);
            else
                foreach (var rdn in me.Cert.SubjectName.EnumerateRelativeDistinguishedNames().Where(r => !r.HasMultipleElements))
                    if (SubjectFields.TryGetValue(rdn.GetSingleElementType().Value ?? "", out var field)) data[field] = rdn.GetSingleElementValue() ?? "";
            return J(data);
        });

        app.MapPost("/api/v2/certificates/enrollments", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var (enrollments, active) = CertificateCounts(s, me.Nip);
            if (enrollments >= EnrollmentLimit || active >= CertificateLimit) throw new ApiError(400, 25001, "Przekroczono limit wniosków lub certyfikatów");
            var req = CertificateRequest.LoadSigningRequest(Convert.FromBase64String(Str(b?["csr"]) ?? ""), HashAlgorithmName.SHA256, CertificateRequestLoadOptions.Default, RSASignaturePadding.Pkcs1);
            var type = En(b?["certificateType"], "Authentication", "Offline") ?? "Authentication";
            req.CertificateExtensions.Add(new X509BasicConstraintsExtension(false, false, 0, true));
            req.CertificateExtensions.Add(new X509KeyUsageExtension(type == "Offline" ? X509KeyUsageFlags.NonRepudiation : X509KeyUsageFlags.DigitalSignature, true));
            req.CertificateExtensions.Add(X509AuthorityKeyIdentifierExtension.CreateFromCertificate(s.Cert, true, false));
            var from = Date(Str(b?["validFrom"])) ?? DateTimeOffset.UtcNow;
            var serial = RandomNumberGenerator.GetBytes(16);
            serial[0] &= 0x7F;
            using var crt = req.Create(s.Cert.SubjectName, X509SignatureGenerator.CreateForRSA(s.Key, RSASignaturePadding.Pkcs1), from, from.AddYears(2), serial);
            var ic = new IssuedCert
            {
                Serial = crt.SerialNumber, Nip = me.Nip, Name = Str(b?["certificateName"]) ?? "", Type = type,
                CommonName = crt.GetNameInfo(X509NameType.SimpleName, false), From = from, To = from.AddYears(2), Der = crt.RawData
            };
            s.Certs[ic.Serial] = ic;
            var en = new Enrollment { Ref = State.NewRef("CE"), Nip = me.Nip, Serial = ic.Serial };
            s.Enrollments[en.Ref] = en;
            return J(new { referenceNumber = en.Ref, timestamp = Iso(en.Requested) }, 202);
        });

        app.MapGet("/api/v2/certificates/enrollments/{rn}", (HttpContext c, string rn) =>
        {
            var me = s.Who(c);
            var en = s.Enrollments.GetValueOrDefault(rn) is { } x && x.Nip == me.Nip ? x : throw new ApiError(400, 25002, "Wniosek o podanym numerze referencyjnym nie istnieje", rn);
            // In this stub every enrollment found reports code 200 at once, because the
            // certificate is issued during the POST. The real KSeF service processes enrollments
            // asynchronously and can report a request as still in progress or as rejected.
            return J(new { requestDate = Iso(en.Requested), status = St(200, "Certyfikat wydany"), certificateSerialNumber = en.Serial });
        });

        app.MapPost("/api/v2/certificates/retrieve", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var found = Arr((await Body(c.Request))?["certificateSerialNumbers"]).Select(n => s.Certs.GetValueOrDefault(Str(n) ?? "")).Where(x => x?.Nip == me.Nip);
            return J(new { certificates = found.Select(x => new { certificate = Convert.ToBase64String(x!.Der), certificateName = x.Name, certificateSerialNumber = x.Serial, certificateType = x.Type }) });
        });

        app.MapPost("/api/v2/certificates/{sn}/revoke", (HttpContext c, string sn) =>
        {
            var me = s.Who(c);
            var x = s.Certs.GetValueOrDefault(sn) is { } ic && ic.Nip == me.Nip ? ic : throw new ApiError(400, 25003, "Certyfikat o podanym numerze seryjnym nie istnieje", sn);
            x.Status = "Revoked";
            return Results.NoContent();
        });

        app.MapPost("/api/v2/certificates/query", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var now = DateTimeOffset.UtcNow;
            string Status(IssuedCert x) => x.Status == "Active" && x.To < now ? "Expired" : x.Status;
            var (serial, name, type, status, expiresAfter) = (Str(b?["certificateSerialNumber"]), Str(b?["name"]), En(b?["type"], "Authentication", "Offline"),
                En(b?["status"], "Active", "Blocked", "Revoked", "Expired"), Date(Str(b?["expiresAfter"])));
            var list = s.Certs.Values.Where(x => x.Nip == me.Nip && (serial == null || x.Serial == serial) && (name == null || x.Name.Contains(name, StringComparison.OrdinalIgnoreCase))
                && (type == null || x.Type == type) && (status == null || Status(x) == status) && (expiresAfter == null || x.To > expiresAfter)).OrderBy(x => x.From).ToList();
            var (page, hasMore) = PageNo(list, c.Request);
            return J(new
            {
                certificates = page.Select(x => new
                {
                    certificateSerialNumber = x.Serial, name = x.Name, type = x.Type, commonName = x.CommonName, status = Status(x),
                    subjectIdentifier = new { type = "Nip", value = x.Nip }, validFrom = Iso(x.From), validTo = Iso(x.To), lastUseDate = Iso(x.LastUse)
                }),
                hasMore
            });
        });

        app.MapPost("/api/v2/permissions/query/personal/grants", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var types = Arr(b?["permissionTypes"]).Select(n => En(n, State.Perms)).ToList();
            var (author, context) = (State.Author(me), Str(b?["contextIdentifier"]?["value"]));
            var list = (context != null && context != me.Nip) || En(b?["permissionState"], "Active", "Inactive") == "Inactive" ? []
                : (me.Token?.Permissions ?? [.. State.Perms[..4]]).Where(p => types.Count == 0 || types.Contains(p)).Select(p => new
                {
                    id = $"{me.Token?.Ref ?? me.Ref}-{p}", contextIdentifier = new { type = "Nip", value = me.Nip }, authorizedIdentifier = new { type = author.Type, value = author.Value },
                    targetIdentifier = new { type = "Nip", value = me.Nip }, permissionScope = p, description = me.Token?.Description ?? "Właściciel", permissionState = "Active",
                    startDate = Iso(me.Token?.Created ?? me.Start), canDelegate = false
                }).ToList();
            var (page, hasMore) = PageNo(list, c.Request);
            return J(new { permissions = page, hasMore });
        });

        app.MapGet("/api/v2/permissions/query/entities/roles", (HttpContext c) =>
        {
            var me = s.Who(c);
            var (page, hasMore) = PageNo(s.EntityRoles.Where(r => r.Nip == me.Nip).ToList(), c.Request);
            return J(new { roles = page.Select(r => new { role = r.Role, description = "Rola startowa", startDate = Iso(r.Start) }), hasMore });
        });

        app.MapGet("/api/v2/rate-limits", (HttpContext c) =>
        {
            s.Who(c);
            return J(new[] { "onlineSession", "batchSession", "invoiceSend", "invoiceStatus", "sessionList", "sessionInvoiceList", "sessionMisc",
                "invoiceMetadata", "invoiceExport", "invoiceExportStatus", "invoiceDownload", "other" }
                .ToDictionary(n => n, n => new { perSecond = 10, perMinute = 60, perHour = 600 }));
        });
    }

    static KsefToken OwnToken(State s, HttpContext c, string rn)
    {
        var me = s.Who(c);
        return s.Tokens.GetValueOrDefault(rn) is { } t && t.Nip == me.Nip ? t : throw new ApiError(400, 21440, "Token o podanym numerze referencyjnym nie istnieje", rn);
    }

    static object TokenInfo(KsefToken t) => new
    {
        referenceNumber = t.Ref, authorIdentifier = new { type = t.AuthorType, value = t.Author }, contextIdentifier = new { type = "Nip", value = t.Nip },
        description = t.Description, requestedPermissions = t.Permissions, dateCreated = Iso(t.Created), lastUseDate = Iso(t.LastUse), status = t.Status, statusDetails = Array.Empty<string>()
    };

    static (int Enrollments, int Active) CertificateCounts(State s, string nip) =>
        (s.Enrollments.Values.Count(e => e.Nip == nip), s.Certs.Values.Count(x => x.Nip == nip && x.Status == "Active" && x.To > DateTimeOffset.UtcNow));
}
