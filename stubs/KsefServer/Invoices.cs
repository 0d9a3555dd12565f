// Stands in for the KSeF 2.0 API (a test/dev stand-in): invoice download, metadata queries, exports and file storage.
using System.IO.Compression;
using System.Text;
using System.Text.Json;

namespace KsefServer;

public static partial class KsefServerApp
{
    static void MapInvoices(WebApplication app, State s)
    {
        app.MapGet("/api/v2/invoices/ksef/{kn}", (HttpContext c, string kn) => Results.Text(s.Visible(s.Who(c), kn).Xml, "application/xml", Encoding.UTF8));

        app.MapPost("/api/v2/invoices/query/metadata", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var (page, hasMore) = PageNo(s.Query(me.Nip, await Body(c.Request)), c.Request);
            return J(new { hasMore, isTruncated = false, permanentStorageHwmDate = Iso(DateTimeOffset.UtcNow), invoices = page.Select(State.Meta) });
        });

        app.MapPost("/api/v2/invoices/exports", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var (key, iv) = s.ClientKey(b?["encryption"]);
            var all = s.Query(me.Nip, b?["filters"]);
            // The package is built and encrypted within this POST, so the status query always
            // reports success, whereas KSeF prepares exports asynchronously.
            var e = new Export { Ref = State.NewRef("EX"), Nip = me.Nip, Items = all.Take(10000).ToList(), Truncated = all.Count > 10000 };
            using (var ms = new MemoryStream())
            {
                using (var zip = new ZipArchive(ms, ZipArchiveMode.Create, true))
                {
                    foreach (var i in e.Items)
                        using (var w = zip.CreateEntry($"{i.KsefNumber}.xml").Open()) w.Write(Encoding.UTF8.GetBytes(i.Xml));
                    using var m = zip.CreateEntry("_metadata.json").Open();
                    JsonSerializer.Serialize(m, new { hasMore = false, isTruncated = e.Truncated, permanentStorageHwmDate = Iso(e.Created), invoices = e.Items.Select(State.Meta) }, Json);
                }
                e.Zip = ms.ToArray();
            }
            e.Enc = State.Aes256(key, iv, e.Zip, true);
            e.Blob = s.AddBlob("application/octet-stream", e.Enc);
            s.Exports[e.Ref] = e;
            return J(new { referenceNumber = e.Ref }, 201);
        });

        app.MapGet("/api/v2/invoices/exports/{rn}", (HttpContext c, string rn) =>
        {
            var me = s.Who(c);
            var e = s.Exports.GetValueOrDefault(rn) is { } x && x.Nip == me.Nip ? x : throw new ApiError(400, 21175, "Eksport o podanym numerze referencyjnym nie istnieje", rn);
            return J(new
            {
                status = St(200, "Eksport faktur zakończony sukcesem"), completedDate = Iso(e.Created),
                package = new
                {
                    invoiceCount = e.Items.Count, size = e.Zip.Length, isTruncated = e.Truncated,
                    parts = new[] { new { ordinalNumber = 1, partName = $"{e.Ref}-001.zip.aes", method = "GET", url = $"{Base(c.Request)}/storage/{e.Blob}",
                        partSize = e.Zip.Length, partHash = Sha(e.Zip), encryptedPartSize = e.Enc.Length, encryptedPartHash = Sha(e.Enc), expirationDate = Iso(e.Created.AddDays(7)) } },
                    lastIssueDate = e.Items.Max(i => i.IssueDate), lastInvoicingDate = Iso(e.Items.LastOrDefault()?.Acq), lastPermanentStorageDate = Iso(e.Items.LastOrDefault()?.Acq),
                    permanentStorageHwmDate = Iso(e.Created)
                }
            });
        });

        app.MapGet("/storage/{id}", (string id) =>
            s.Blobs.TryGetValue(id, out var blob) ? Results.Bytes(blob.Data, blob.Type) : throw new ApiError(404, 21404, "Zasób nie istnieje", id));
    }
}
