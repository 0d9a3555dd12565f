// Stands in for the KSeF 2.0 API (a test/dev stand-in): builds the server and holds the shared helpers.
using System.Globalization;
using System.Security.Cryptography;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.Json.Serialization;
using System.Xml;

namespace KsefServer;

/// <summary>Błąd API w kształcie wyjątku KSeF.</summary>
sealed class ApiError(int status, int code, string description, params string[] details) : Exception(description)
{
    public int Status = status, Code = code;
    public string[] Details = details;
}

public static partial class KsefServerApp
{
    internal static readonly JsonSerializerOptions Json = new(JsonSerializerDefaults.Web) { DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull, Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
    static readonly JsonNodeOptions NodeOptions = new() { PropertyNameCaseInsensitive = true };

    /// <summary>Buduje serwer; args jak w Program.cs (--urls, --SeedToken, --SeedEntityRole).</summary>
    public static WebApplication Build(string[] args)
    {
        var b = WebApplication.CreateBuilder(args);
        var urls = (b.Configuration["urls"] ?? "http://127.0.0.1:5000").Split(';', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
        // Any non-loopback address aborts startup, so the server can't be reached from other
        // hosts, unlike the public KSeF API.
        if (urls.Any(u => !Uri.TryCreate(u, UriKind.Absolute, out var uri) || !uri.IsLoopback))
            throw new ArgumentException("Serwer nasłuchuje wyłącznie na adresie pętli zwrotnej (np. http://127.0.0.1:5000)");
        b.WebHost.UseUrls(urls);
        b.WebHost.ConfigureKestrel(k => k.Limits.MaxRequestBodySize = null);
        b.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
        var app = b.Build();
        var s = new State(app.Configuration);
        var gate = new SemaphoreSlim(1);
        // Żądania strony proxy (z nagłówkiem adresu KSeF) nie trzymają blokady: przekazuje je ona do tego samego serwera.
        var proxyHeader = app.Configuration["ProxyTargetHeader"] ?? "Talberix-Target";
        app.Use(async (c, next) =>
        {
            var proxied = c.Request.Headers.ContainsKey(proxyHeader);
            // Requests without the proxy header run one at a time under this gate, a limit KSeF
            // itself does not impose.
            if (!proxied) await gate.WaitAsync();
            try { await next(); }
            catch (Exception e) when (!c.Response.HasStarted)
            {
                var ae = e as ApiError ?? new ApiError(e is JsonException or FormatException or CryptographicException or XmlException or InvalidOperationException or ArgumentException ? 400 : 500,
                    21405, "Błąd walidacji danych wejściowych", e.Message);
                await Results.Json(new
                {
                    exception = new
                    {
                        exceptionDetailList = new[] { new { exceptionCode = ae.Code, exceptionDescription = ae.Message, details = ae.Details.Length > 0 ? ae.Details : null } },
                        referenceNumber = State.NewRef("ER"), serviceCode = State.NewRef("SC"), serviceCtx = "srvKSEFSTUB", serviceName = "KsefServer", timestamp = Iso(DateTimeOffset.UtcNow)
                    }
                }, Json, statusCode: ae.Status).ExecuteAsync(c);
            }
            finally { if (!proxied) gate.Release(); }
        });
        MapProxy(app, s, gate, proxyHeader);
        MapAuth(app, s);
        MapSessions(app, s);
        MapInvoices(app, s);
        MapBatch(app, s);
        MapTokens(app, s);
        MapLegacy(app, s);
        MapPdf(app, s);
        return app;
    }

    internal static IResult J(object o, int status = 200) => Results.Json(o, Json, statusCode: status);
    internal static object St(int code, string description, string[]? details = null) => new { code, description, details };
    internal static object Tok((string Token, DateTimeOffset Until) t) => new { token = t.Token, validUntil = Iso(t.Until) };
    internal static string Iso(DateTimeOffset d) => d.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss.fffzzz", CultureInfo.InvariantCulture);
    internal static string? Iso(DateTimeOffset? d) => d == null ? null : Iso(d.Value);
    internal static string Base(HttpRequest r) => $"{r.Scheme}://{r.Host}";
    internal static string Sha(byte[] d) => Convert.ToBase64String(SHA256.HashData(d));

    internal static async Task<string> Text(HttpRequest r) => await new StreamReader(r.Body).ReadToEndAsync();
    internal static async Task<JsonNode?> Body(HttpRequest r) => await Text(r) is { } t && !string.IsNullOrWhiteSpace(t) ? JsonNode.Parse(t, NodeOptions) : null;
    internal static string? Str(JsonNode? n) => n is JsonValue v ? v.ToString() : null;
    internal static long? Lng(JsonNode? n) => long.TryParse(Str(n), out var l) ? l : null;
    internal static decimal? Dec(JsonNode? n) => decimal.TryParse(Str(n), NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : null;
    internal static JsonArray Arr(JsonNode? n) => n as JsonArray ?? [];

    /// <summary>Wartość wyliczenia: nazwa albo liczba (klient bez StringEnumConverter wysyła indeks).</summary>
    internal static string? En(JsonNode? n, params string[] names) =>
        n is JsonValue v && v.TryGetValue(out int i) ? (i >= 0 && i < names.Length ? names[i] : null) : Str(n);

    internal static DateTimeOffset? Date(string? s, bool endOfDay = false)
    {
        if (string.IsNullOrEmpty(s)) return null;
        if (!DateTimeOffset.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal, out var d)
            && !DateTimeOffset.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.AssumeUniversal, out d))
            throw new ApiError(400, 21405, "Nieprawidłowy format daty", s);
        return endOfDay && s.Length <= 10 ? d.AddDays(1).AddTicks(-1) : d;
    }

    /// <summary>Stronicowanie tokenem kontynuacji (nagłówek x-continuation-token).</summary>
    internal static (List<T> Page, string? Next) Page<T>(List<T> all, HttpRequest r, int size = 10)
    {
        var ct = r.Headers["x-continuation-token"].FirstOrDefault();
        int from = int.TryParse(ct, out var f) ? f : 0;
        if (int.TryParse(r.Query["pageSize"], out var ps)) size = Math.Max(1, ps);
        return (all.Skip(from).Take(size).ToList(), from + size < all.Count ? (from + size).ToString() : null);
    }

    /// <summary>Stronicowanie numerem strony (pageOffset, pageSize).</summary>
    internal static (List<T> Page, bool HasMore) PageNo<T>(List<T> all, HttpRequest r, int size = 10)
    {
        int off = int.TryParse(r.Query["pageOffset"], out var o) ? Math.Max(0, o) : 0;
        if (int.TryParse(r.Query["pageSize"], out var ps)) size = Math.Clamp(ps, 1, 250);
        return (all.Skip(off * size).Take(size).ToList(), all.Count > (off + 1) * size);
    }
}
