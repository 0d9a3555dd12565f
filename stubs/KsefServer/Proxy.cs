// Stands in for the Talberix proxy (a test/dev stand-in): requests carrying the KSeF address header are logged in to KSeF
// with the project's own client from the AuthContainer header and passed on to that address; InvoicePdf/* are rendered here.
using System.Text;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Sessions;

namespace KsefServer;

public static partial class KsefServerApp
{
    static readonly HttpClient Http = new(new SocketsHttpHandler { UseProxy = false, AllowAutoRedirect = false });
    static readonly string[] ProxyHeaders = ["AuthContainer", "X-Ksef-NIP", "X-Key-Pwd", "X-OffKey-Pwd", "X-Open-API", "Authorization", "Host", "Content-Length", "Connection", "Expect", "Transfer-Encoding"];

    /// <summary>Strona proxy: żądania z nagłówkiem <paramref name="header"/> (adres KSeF, ProxyRealTargetUrlHeader klienta).</summary>
    static void MapProxy(WebApplication app, State s, SemaphoreSlim gate, string header)
    {
        app.Use(async (c, next) =>
        {
            var h = c.Request.Headers;
            if (h[header].FirstOrDefault() is not { Length: > 0 } target) { await next(); return; }
            if (!Uri.TryCreate(target, UriKind.Absolute, out var uri) || !uri.IsLoopback)
                throw new ApiError(400, 21405, "Serwer zastępczy przekazuje żądania wyłącznie na adres pętli zwrotnej", target);
            // Logowanie klientem projektu danymi z kontenera; X-Open-API oznacza wywołanie bez uwierzytelnienia.
            // Status uwierzytelnienia strona KSeF podaje od razu, więc ponowienia są krótkie.
            OnlineSession? ks = null;
            if (h["AuthContainer"].FirstOrDefault() is { Length: > 0 } container)
            {
                ks = new OnlineSession
                {
                    EnvironmentUrl = target.TrimEnd('/'), ContextVatNum = h["X-Ksef-NIP"].FirstOrDefault(), OpeningWaitingRetriesDelay = 100,
                    AuthDataContainer = AuthDataContainer.constructFromHeader(container)
                };
                if (h["X-Key-Pwd"].FirstOrDefault() is { } kp) ks.AuthDataContainer.KsefCerticateAutorizationKeyPasswordStr = Encoding.UTF8.GetString(Convert.FromBase64String(kp));
                if (h["X-OffKey-Pwd"].FirstOrDefault() is { } op) ks.AuthDataContainer.KsefCertificateOfflineKeyPasswordStr = Encoding.UTF8.GetString(Convert.FromBase64String(op));
            }
            c.Response.OnStarting(() =>
            {
                c.Response.Headers[header] = target;
                if (ks != null) c.Response.Headers["AuthContainerAfter"] = ks.AuthDataContainer.ToBase64Header();
                return Task.CompletedTask;
            });
            string Login() => ks?.CurrentBearerAuthToken() is { Length: > 0 } t ? t
                : throw new ApiError(401, 21301, "Proxy nie zalogowało się do KSeF danymi z nagłówka AuthContainer", ks?.LastWebCommunicationResponse?.ApiResponse ?? "brak nagłówka AuthContainer");

            if (c.Request.Path.StartsWithSegments("/InvoicePdf/FetchKsefInvoice"))
            {
                Login();
                string kn = c.Request.Query["ksefNumber"].ToString();
                var inv = ks!.InvoiceGet(kn);
                if (inv?.Content == null)
                    throw new ApiError(404, 21164, "Nie pobrano faktury z KSeF", inv?.exception?.exceptionDetailList?.Select(d => $"{d.exceptionCode} {d.exceptionDescription}").ToArray() ?? [kn]);
                await gate.WaitAsync();
                try { await Visualization(c, s, inv.Content, kn, false, inv.VerifyLink).ExecuteAsync(c); }
                finally { gate.Release(); }
            }
            else if (c.Request.Path.StartsWithSegments("/InvoicePdf"))
            {
                // Wizualizacja z treści żądania nie wymaga KSeF: renderuje ją punkt końcowy InvoicePdf
                await gate.WaitAsync();
                try { await next(); }
                finally { gate.Release(); }
            }
            else
            {
                var token = ks == null || h.ContainsKey("X-Open-API") ? null : Login();
                using var ms = new MemoryStream();
                await c.Request.Body.CopyToAsync(ms);
                using var req = new HttpRequestMessage(new HttpMethod(c.Request.Method), uri.GetLeftPart(UriPartial.Authority) + c.Request.Path + c.Request.QueryString);
                if (ms.Length > 0 || !HttpMethods.IsGet(c.Request.Method)) req.Content = new ByteArrayContent(ms.ToArray());
                foreach (var (k, v) in h.Where(x => x.Key != header && !ProxyHeaders.Contains(x.Key, StringComparer.OrdinalIgnoreCase)))
                    if (!req.Headers.TryAddWithoutValidation(k, (IEnumerable<string?>)v)) req.Content?.Headers.TryAddWithoutValidation(k, (IEnumerable<string?>)v);
                // Klient zalogowany samodzielnie (bez logowania przez proxy) przesyła własny nagłówek Authorization
                if (token != null) req.Headers.Authorization = new("Bearer", token);
                else if (h.Authorization.FirstOrDefault() is { Length: > 0 } own) req.Headers.TryAddWithoutValidation("Authorization", own);
                using var resp = await Http.SendAsync(req);
                c.Response.StatusCode = (int)resp.StatusCode;
                if (resp.Content.Headers.ContentType is { } type) c.Response.ContentType = type.ToString();
                if (c.Response.StatusCode != StatusCodes.Status204NoContent) await resp.Content.CopyToAsync(c.Response.Body);
            }
        });
    }
}
