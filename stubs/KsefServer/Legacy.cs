// Stands in for the KSeF 2.0 API (a test/dev stand-in): the legacy v1 calls (api/online/..., api/batch/Finish) answered from the same state.
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;

namespace KsefServer;

public static partial class KsefServerApp
{
    /// <summary>Role v1 w kolejności wyliczenia klienta (klient wysyła indeks).</summary>
    static readonly string[] Roles = ["owner", "introspection", "invoice_read", "invoice_write", "payment_confirmation_write", "credentials_read", "credentials_manage",
        "self_invoicing", "tax_representative", "enforcement_operations", "court_bailiff", "enforcement_authority", "local_government_unit", "local_government_sub_unit",
        "vat_group_unit", "vat_group_sub_unit"];

    static void MapLegacy(WebApplication app, State s)
    {
        // Klient v1 nie wysyła nagłówka uwierzytelnienia; token dostępu, gdy jest, zawęża kontekst.
        string? Context(HttpContext c) => s.TryWho(c)?.Nip;
        // With no access token it takes the newest matching online session of any context, whereas
        // KSeF v1 identified the session by the SessionToken header.
        Sess? Latest(HttpContext c, Func<Sess, bool> where) =>
            s.Sessions.Values.Where(x => x.Type == "Online" && (Context(c) is not { } nip || x.Nip == nip) && where(x)).MaxBy(x => x.Created);
        object Done(string rn, int code, string desc) => new { timestamp = Iso(DateTimeOffset.UtcNow), referenceNumber = rn, elementReferenceNumber = rn, processingCode = code, processingDescription = desc };

        app.MapGet("/api/online/Session/Status", (HttpContext c) =>
        {
            var q = c.Request.Query;
            var ss = (q["ReferenceNumber"].Count > 0 ? s.Sessions.GetValueOrDefault(q["ReferenceNumber"]!) : Latest(c, _ => true))
                ?? throw new ApiError(400, 21170, "Sesja nie istnieje", q["ReferenceNumber"].ToString());
            int size = int.TryParse(q["PageSize"], out var ps) ? Math.Max(1, ps) : 10, offset = int.TryParse(q["PageOffset"], out var po) ? Math.Max(0, po) : 0;
            return J(new
            {
                timestamp = Iso(DateTimeOffset.UtcNow), referenceNumber = ss.Ref, processingCode = ss.Code, processingDescription = ss.Desc,
                upo = ss.Upo.Count == 0 ? null : Convert.ToBase64String(s.Blobs[ss.Upo[0].Blob].Data),
                creationTimestamp = Iso(ss.Created), lastUpdateTimestamp = Iso(ss.Updated), numberOfElements = ss.Invoices.Count, pageSize = size, pageOffset = offset,
                invoiceStatusList = bool.TryParse(q["IncludeDetails"], out var details) && details
                    ? ss.Invoices.Skip(offset * size).Take(size).Select(i => new
                    {
                        acquisitionTimestamp = Iso(i.Acq), elementReferenceNumber = i.Ref, invoiceNumber = i.Number, ksefReferenceNumber = i.KsefNumber,
                        processingCode = i.Code.ToString(), processingDescription = i.Desc
                    }) : null
            });
        });

        app.MapGet("/api/online/Session/Terminate", (HttpContext c) =>
        {
            var ss = Latest(c, x => x.Code == 100) ?? throw new ApiError(400, 21180, "Brak aktywnej sesji interaktywnej");
            s.Close(ss);
            return J(Done(ss.Ref, 200, "Sesja zakończona"));
        });

        app.MapGet("/api/online/Session/GenerateInternalIdentifier/{digits}", (string digits) =>
        {
            if (!Regex.IsMatch(digits, @"^\d{14}$")) throw new ApiError(400, 21405, "Oczekiwano 14 cyfr (NIP i 4 cyfry)", digits);
            var check = digits.Select((ch, k) => (ch - '0') * (k % 2 == 0 ? 1 : 3)).Sum() % 10;
            return J(new { timestamp = Iso(DateTimeOffset.UtcNow), internalIdentifier = $"{digits[..10]}-{digits[10..]}{check}" });
        });

        app.MapPost("/api/online/Credentials/{op}", async (HttpContext c, string op) =>
        {
            var b = await Body(c.Request);
            var rn = State.NewRef("CR");
            string desc;
            (string Type, string Id) Ident(JsonNode? n) => (En(n?["type"], "nip", "pesel", "onip", "fingerprint") ?? "", Str(n?["identifier"]) ?? "");
            (string, string) Role(JsonNode? n) => (En(n?["roleType"], Roles) ?? "", Str(n?["roleDescription"]) ?? "");
            switch (op.ToLowerInvariant())
            {
                case "grant":
                case "contextgrant":
                case "revoke":
                case "contextrevoke":
                    {
                        var kind = op.ToLowerInvariant();
                        var r = b?[kind switch { "grant" => "grantCredentials", "revoke" => "revokeCredentials", "contextgrant" => "grantContextCredentials", _ => "revokeContextCredentials" }];
                        var id = Ident(r?["credentialsIdentifier"]);
                        var roles = kind.StartsWith("context") ? [Role(r?["credentialsRole"])] : Arr(r?["credentialsRoleList"]).Select(Role).ToList();
                        var context = (kind.StartsWith("context") ? Str(r?["contextIdentifier"]?["identifier"]) : null) ?? Context(c);
                        var g = s.LegacyGrants.FirstOrDefault(x => x.Context == context && x.IdType == id.Type && x.Id == id.Id);
                        if (kind.EndsWith("grant"))
                        {
                            if (g == null) s.LegacyGrants.Add(g = new LegacyGrant { Context = context, Kind = kind == "grant" ? "list_plain" : "list_context", IdType = id.Type, Id = id.Id });
                            g.Roles.AddRange(roles.Where(x => !g.Roles.Any(y => y.Type == x.Item1)));
                            desc = "Uprawnienia nadane";
                        }
                        else
                        {
                            if (g == null || g.Roles.RemoveAll(x => roles.Any(y => y.Item1 == x.Type)) == 0) throw new ApiError(400, 21460, "Brak uprawnień do odebrania", id.Id);
                            if (g.Roles.Count == 0) s.LegacyGrants.Remove(g);
                            desc = "Uprawnienia odebrane";
                        }
                        break;
                    }
                case "revoketoken":
                    {
                        var number = Str(b?["revokeToken"]?["tokenNumber"]);
                        var source = Str(b?["revokeToken"]?["sourceTokenIdentifier"]?["identifier"]);
                        var t = s.Tokens.Values.FirstOrDefault(x => (x.Ref == number || x.Value == number) && (string.IsNullOrEmpty(source) || x.Nip == source))
                            ?? throw new ApiError(400, 21440, "Token nie istnieje", number ?? "");
                        t.Status = "Revoked";
                        desc = "Token unieważniony";
                        break;
                    }
                default: throw new ApiError(404, 21404, "Nieznana operacja", op);
            }
            s.LegacyOps[rn] = (200, desc);
            return J(Done(rn, 200, desc));
        });

        app.MapGet("/api/online/Credentials/Status/{rn}", (string rn) =>
            s.LegacyOps.TryGetValue(rn, out var o) ? J(Done(rn, o.Code, o.Desc)) : throw new ApiError(400, 21170, "Operacja nie istnieje", rn));

        app.MapGet("/api/online/Query/Credential/Context/Sync", (HttpContext c) =>
        {
            var q = c.Request.Query;
            string? context = q["contextNip"], target = q["targetIdentifier"];
            return J(new
            {
                timestamp = Iso(DateTimeOffset.UtcNow),
                credentialsList = s.LegacyGrants.Where(g => (string.IsNullOrEmpty(context) || g.Context == null || g.Context == context) && (string.IsNullOrEmpty(target) || g.Id == target))
                    .Select(g => new
                    {
                        type = g.Kind, identifier = new { type = g.IdType, identifier = g.Id },
                        credentialsRoleList = g.Roles.Select(r => new { type = g.Kind == "list_context" ? "context" : "standard", roleType = r.Type, roleDescription = r.Desc })
                    })
            });
        });

        app.MapGet("/api/online/Query/Invoice/Async/Fetch/{q}/{part}", (string q, string part) =>
            s.Exports.GetValueOrDefault(q) is { } e && (part == "1" || part == $"{e.Ref}-001.zip.aes") ? Results.Bytes(e.Enc, "application/octet-stream")
                : throw new ApiError(404, 21404, "Część wyniku zapytania nie istnieje", $"{q}/{part}"));

        app.MapPost("/api/batch/Finish", async (HttpContext c) =>
        {
            var rn = Str((await Body(c.Request))?["referenceNumber"]) ?? "";
            CloseBatch(s, s.Sessions.GetValueOrDefault(rn) is { Type: "Batch" } ss ? ss : throw new ApiError(400, 21170, "Sesja wsadowa nie istnieje", rn));
            return J(new { timestamp = Iso(DateTimeOffset.UtcNow), referenceNumber = rn });
        });
    }
}
