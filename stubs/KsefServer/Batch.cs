// Stands in for the KSeF 2.0 API (a test/dev stand-in): batch sessions (/sessions/batch) and part uploads.
using System.IO.Compression;
using System.Security.Cryptography;

namespace KsefServer;

public static partial class KsefServerApp
{
    static void MapBatch(WebApplication app, State s)
    {
        app.MapPost("/api/v2/sessions/batch", async (HttpContext c) =>
        {
            var me = s.Who(c);
            var b = await Body(c.Request);
            var bf = b?["batchFile"];
            var parts = Arr(bf?["fileParts"]).ToDictionary(p => (int)(Lng(p?["ordinalNumber"]) ?? 0), p => (Lng(p?["fileSize"]) ?? 0, Str(p?["fileHash"]) ?? ""));
            if (parts.Count == 0 || Lng(bf?["fileSize"]) is not > 0 || Str(bf?["fileHash"]) is not { Length: > 0 })
                throw new ApiError(400, 21405, "Brak opisu pliku paczki lub jej części");
            var ss = s.Open(me.Nip, "Batch", b);
            (ss.FileSize, ss.FileHash, ss.Parts) = (Lng(bf?["fileSize"])!.Value, Str(bf?["fileHash"])!, parts);
            var bu = Base(c.Request);
            return J(new
            {
                referenceNumber = ss.Ref,
                partUploadRequests = parts.Keys.Order().Select(n =>
                {
                    var id = State.Secret();
                    s.Uploads[id] = (ss, n);
                    // Parts are uploaded to this server's /storage/batch route rather than to
                    // KSeF's blob storage, and the x-ms-blob-type header is sent back but the PUT
                    // handler never reads it.
                    return new { ordinalNumber = n, method = "PUT", url = $"{bu}/storage/batch/{id}", headers = new Dictionary<string, string> { ["x-ms-blob-type"] = "BlockBlob" } };
                }).ToList()
            }, 201);
        });

        app.MapPut("/storage/batch/{id}", async (HttpContext c, string id) =>
        {
            var (ss, no) = s.Uploads.TryGetValue(id, out var u) ? u : throw new ApiError(404, 21404, "Zasób nie istnieje", id);
            if (ss.Code != 100) throw new ApiError(400, 21180, "Sesja nie jest aktywna", ss.Ref);
            using var ms = new MemoryStream();
            await c.Request.Body.CopyToAsync(ms);
            var data = ms.ToArray();
            if (data.Length != ss.Parts[no].Size || Sha(data) != ss.Parts[no].Hash)
                throw new ApiError(400, 21406, "Niezgodny skrót lub rozmiar części paczki", $"część {no}: rozmiar {data.Length}, skrót {Sha(data)}");
            (ss.Uploaded[no], ss.Updated) = (data, DateTimeOffset.UtcNow);
            return Results.StatusCode(201);
        });

        app.MapPost("/api/v2/sessions/batch/{rn}/close", (HttpContext c, string rn) =>
        {
            // The package is decrypted and its invoices accepted inside this call, whereas KSeF
            // processes a closed batch session asynchronously.
            CloseBatch(s, s.Own(s.Who(c), rn, "Batch"));
            return Results.NoContent();
        });
    }

    /// <summary>Odszyfrowuje każdą część osobno, skleja, sprawdza rozmiar i skrót całości, przyjmuje faktury z ZIP.</summary>
    static void CloseBatch(State s, Sess ss)
    {
        if (ss.Code != 100) throw new ApiError(400, 21180, "Sesja nie jest aktywna", ss.Ref);
        var missing = ss.Parts.Keys.Where(n => !ss.Uploaded.ContainsKey(n)).ToList();
        if (missing.Count > 0) { s.Close(ss, 405, "Błąd weryfikacji poprawności dostarczonych elementów paczki", $"Nie przesłano części: {string.Join(", ", missing)}"); return; }
        byte[] zip;
        try { zip = ss.Parts.Keys.Order().SelectMany(n => State.Aes256(ss.Key, ss.Iv, ss.Uploaded[n], false)).ToArray(); }
        catch (CryptographicException e) { s.Close(ss, 435, "Błąd odszyfrowania zaszyfrowanych części archiwum", e.Message); return; }
        if (zip.Length != ss.FileSize || Sha(zip) != ss.FileHash)
        {
            s.Close(ss, 405, "Błąd weryfikacji poprawności dostarczonych elementów paczki", $"Niezgodny rozmiar lub skrót pliku paczki (rozmiar {zip.Length}, skrót {Sha(zip)})");
            return;
        }
        try
        {
            using var za = new ZipArchive(new MemoryStream(zip));
            foreach (var e in za.Entries.Where(e => e.FullName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)))
            {
                using var ms = new MemoryStream();
                using (var es = e.Open()) es.CopyTo(ms);
                s.Accept(ss, ms.ToArray(), e.FullName, ss.Offline);
            }
        }
        catch (InvalidDataException e) { s.Close(ss, 430, "Błąd dekompresji pierwotnego archiwum", e.Message); return; }
        s.Close(ss);
    }
}
