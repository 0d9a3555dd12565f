// Stands in for the KSeF 2.0 API (a test/dev stand-in): online sessions and session queries (/sessions).
using System.Security.Cryptography;

namespace KsefServer;

public static partial class KsefServerApp
{
    static void MapSessions(WebApplication app, State s)
    {
        app.MapPost("/api/v2/sessions/online", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var ss = s.Open(me.Nip, "Online", await Body(c.Request));
            return J(new { referenceNumber = ss.Ref, validUntil = Iso(ss.ValidUntil) }, 201);
        });

        app.MapPost("/api/v2/sessions/online/{rn}/invoices", async (HttpContext c, string rn) =>
        {
            var ss = s.Own(s.Who(c), rn, "Online");
            if (ss.Code != 100 || ss.ValidUntil < DateTimeOffset.UtcNow) throw new ApiError(400, 21180, "Sesja nie jest aktywna", rn);
            var b = await Body(c.Request);
            var enc = Convert.FromBase64String(Str(b?["encryptedInvoiceContent"]) ?? "");
            if (enc.Length != Lng(b?["encryptedInvoiceSize"]) || Sha(enc) != Str(b?["encryptedInvoiceHash"]))
                throw new ApiError(400, 21406, "Niezgodny skrót lub rozmiar zaszyfrowanej faktury", $"rozmiar {enc.Length}, skrót {Sha(enc)}");
            byte[] xml;
            try { xml = State.Aes256(ss.Key, ss.Iv, enc, false); }
            catch (CryptographicException e) { throw new ApiError(400, 21407, "Błąd odszyfrowania faktury", e.Message); }
            if (xml.Length != Lng(b?["invoiceSize"]) || Sha(xml) != Str(b?["invoiceHash"]))
                throw new ApiError(400, 21406, "Niezgodny skrót lub rozmiar faktury", $"rozmiar {xml.Length}, skrót {Sha(xml)}");
            // The invoice is decrypted, checked and given its KSeF number and UPO within this
            // request, so it is already final when the 202 reply goes out. Real KSeF processes
            // sent invoices asynchronously, so their status there can first read as still in
            // progress.
            return J(new { referenceNumber = s.Accept(ss, xml, null, Str(b?["offlineMode"]) == "true").Ref }, 202);
        });

        app.MapPost("/api/v2/sessions/online/{rn}/close", (HttpContext c, string rn) =>
        {
            s.Close(s.Own(s.Who(c), rn, "Online"));
            return Results.NoContent();
        });

        app.MapGet("/api/v2/sessions", (HttpContext c) =>
        {
            var me = s.Who(c);
            var q = c.Request.Query;
            bool In(DateTimeOffset? d, string from, string to) =>
                (q[from].Count == 0 || d >= Date(q[from])) && (q[to].Count == 0 || d <= Date(q[to], true));
            var list = s.Sessions.Values.Where(x => x.Nip == me.Nip
                    && (q["sessionType"].Count == 0 || string.Equals(q["sessionType"], x.Type, StringComparison.OrdinalIgnoreCase))
                    && (q["referenceNumber"].Count == 0 || q["referenceNumber"] == x.Ref)
                    && In(x.Created, "dateCreatedFrom", "dateCreatedTo") && In(x.Closed, "dateClosedFrom", "dateClosedTo") && In(x.Updated, "dateModifiedFrom", "dateModifiedTo")
                    && (q["statuses"].Count == 0 || q["statuses"].Contains(Common(x.Code), StringComparer.OrdinalIgnoreCase)))
                .OrderByDescending(x => x.Created).ToList();
            var (page, next) = Page(list, c.Request);
            return J(new
            {
                continuationToken = next,
                sessions = page.Select(x => new
                {
                    referenceNumber = x.Ref, status = St(x.Code, x.Desc, x.Details), dateCreated = Iso(x.Created), dateUpdated = Iso(x.Updated), validUntil = Iso(x.ValidUntil),
                    totalInvoiceCount = x.Invoices.Count, successfulInvoiceCount = x.Invoices.Count(i => i.Code == 200), failedInvoiceCount = x.Invoices.Count(i => i.Code != 200)
                })
            });
        });

        app.MapGet("/api/v2/sessions/{rn}", (HttpContext c, string rn) =>
        {
            var ss = s.Own(s.Who(c), rn);
            var bu = Base(c.Request);
            return J(new
            {
                status = St(ss.Code, ss.Desc, ss.Details), dateCreated = Iso(ss.Created), dateUpdated = Iso(ss.Updated), validUntil = Iso(ss.ValidUntil),
                upo = ss.Upo.Count == 0 ? null : new { pages = ss.Upo.Select(p => new { referenceNumber = p.Ref, downloadUrl = $"{bu}/storage/{p.Blob}", downloadUrlExpirationDate = Iso(ss.ValidUntil.AddDays(7)) }) },
                invoiceCount = ss.Invoices.Count, successfulInvoiceCount = ss.Invoices.Count(i => i.Code == 200), failedInvoiceCount = ss.Invoices.Count(i => i.Code != 200)
            });
        });

        app.MapGet("/api/v2/sessions/{rn}/invoices", (HttpContext c, string rn) => InvoiceList(c, s.Own(s.Who(c), rn).Invoices));
        app.MapGet("/api/v2/sessions/{rn}/invoices/failed", (HttpContext c, string rn) => InvoiceList(c, s.Own(s.Who(c), rn).Invoices.Where(i => i.Code != 200).ToList()));
        app.MapGet("/api/v2/sessions/{rn}/invoices/{ir}", (HttpContext c, string rn, string ir) => J(InvoiceStatus(SessionInvoice(s.Own(s.Who(c), rn), ir), Base(c.Request))));
        app.MapGet("/api/v2/sessions/{rn}/invoices/{ir}/upo", (HttpContext c, string rn, string ir) =>
            SessionInvoice(s.Own(s.Who(c), rn), ir).UpoBlob is { } blob ? Results.Bytes(s.Blobs[blob].Data, "application/xml")
                : throw new ApiError(404, 21178, "UPO faktury nie istnieje (faktura nie została przyjęta)", ir));
    }

    static string Common(int code) => code switch { 100 or 150 or 170 => "InProgress", 200 => "Succeeded", 440 => "Cancelled", _ => "Failed" };

    static Inv SessionInvoice(Sess ss, string ir) =>
        ss.Invoices.FirstOrDefault(i => i.Ref == ir) ?? throw new ApiError(404, 21164, "Faktura o podanym numerze referencyjnym nie istnieje w sesji", ir);

    static IResult InvoiceList(HttpContext c, List<Inv> all)
    {
        var (page, next) = Page(all, c.Request);
        return J(new { continuationToken = next, invoices = page.Select(i => InvoiceStatus(i, Base(c.Request))) });
    }

    static object InvoiceStatus(Inv i, string bu) => new
    {
        ordinalNumber = i.Ordinal, invoiceNumber = i.Number, ksefNumber = i.KsefNumber, referenceNumber = i.Ref, invoiceHash = i.Hash, invoiceFileName = i.FileName,
        acquisitionDate = Iso(i.Acq), invoicingDate = Iso(i.Acq), permanentStorageDate = i.KsefNumber == null ? null : Iso(i.Acq),
        upoDownloadUrl = i.UpoBlob == null ? null : $"{bu}/storage/{i.UpoBlob}", invoicingMode = i.Mode, status = St(i.Code, i.Desc, i.Details)
    };
}
