// Stands in for the KSeF 2.0 API (a test/dev stand-in): public keys and authentication (/security, /auth).
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace KsefServer;

public static partial class KsefServerApp
{
    static void MapAuth(WebApplication app, State s)
    {
        app.MapGet("/api/v2/security/public-key-certificates", () =>
        {
            var der = Convert.ToBase64String(s.Cert.RawData);
            return J(new[] { "KsefTokenEncryption", "SymmetricKeyEncryption" }
                .Select(u => new { certificate = der, validFrom = Iso(s.Cert.NotBefore), validTo = Iso(s.Cert.NotAfter), usage = new[] { u } }));
        });

        app.MapPost("/api/v2/auth/challenge", () =>
        {
            var now = DateTimeOffset.FromUnixTimeMilliseconds(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
            var ch = new Challenge { Value = State.NewRef("CR"), Timestamp = now };
            s.Challenges[ch.Value] = ch;
            return J(new { challenge = ch.Value, timestamp = Iso(now), timestampMs = now.ToUnixTimeMilliseconds() });
        });

        app.MapPost("/api/v2/auth/ksef-token", async (HttpContext c) =>
        {
            var b = await Body(c.Request);
            var ch = s.TakeChallenge(Str(b?["challenge"]));
            var op = new AuthOp { Ref = State.NewRef("AU"), Nip = Str(b?["contextIdentifier"]?["value"]) ?? "", Method = "Token" };
            string? fail;
            try
            {
                var plain = Encoding.UTF8.GetString(s.Key.Decrypt(Convert.FromBase64String(Str(b?["encryptedToken"]) ?? ""), RSAEncryptionPadding.OaepSHA256));
                var cut = plain.LastIndexOf('|');
                var token = cut < 0 ? null : s.Tokens.Values.FirstOrDefault(t => t.Value == plain[..cut]);
                fail = cut < 0 || plain[(cut + 1)..] != ch.Timestamp.ToUnixTimeMilliseconds().ToString() ? "Nieprawidłowy czas tokena"
                    : token == null || token.Nip != op.Nip ? "Nieprawidłowy token"
                    : token.Status != "Active" ? "Token unieważniony" : null;
                if (fail == null) (op.Token, token!.LastUse) = (token, DateTimeOffset.UtcNow);
            }
            catch (Exception e) when (e is CryptographicException or FormatException) { fail = "Nie można odszyfrować tokena"; }
            return StartAuth(s, op, fail == null ? 200 : 450, fail);
        });

        app.MapPost("/api/v2/auth/xades-signature", async (HttpContext c) =>
        {
            var doc = new XmlDocument { PreserveWhitespace = true };
            doc.LoadXml(await Text(c.Request));
            var ns = new XmlNamespaceManager(doc.NameTable);
            ns.AddNamespace("a", "http://ksef.mf.gov.pl/auth/token/2.0");
            ns.AddNamespace("ds", SignedXml.XmlDsigNamespaceUrl);
            s.TakeChallenge(doc.SelectSingleNode("/a:AuthTokenRequest/a:Challenge", ns)?.InnerText);
            var op = new AuthOp { Ref = State.NewRef("AU"), Nip = doc.SelectSingleNode("/a:AuthTokenRequest/a:ContextIdentifier/a:Nip", ns)?.InnerText ?? "", Method = "QualifiedSignature" };
            string? fail = null;
            if (doc.SelectSingleNode("/*/ds:Signature", ns) is not XmlElement sig) fail = "Brak podpisu";
            else
            {
                var sx = new SignedXml(doc);
                sx.LoadXml(sig);
                op.Cert = sx.KeyInfo.OfType<KeyInfoX509Data>().SelectMany(d => d.Certificates?.OfType<X509Certificate2>() ?? []).FirstOrDefault();
                var own = op.Cert == null ? null : s.Certs.GetValueOrDefault(op.Cert.SerialNumber);
                // CheckSignature with verifySignatureOnly set to true skips chain and revocation
                // checks, so any certificate whose key verifies the signature passes, while KSeF
                // accepts only qualified or KSeF-issued certificates.
                if (op.Cert == null) fail = "Brak certyfikatu w podpisie";
                else if (!sx.SignedInfo!.References.OfType<Reference>().Any(r => r.Uri == "") || !sx.CheckSignature(op.Cert, true)) fail = "Nieprawidłowy podpis";
                else if (op.Cert.NotBefore > DateTime.Now || op.Cert.NotAfter < DateTime.Now) fail = "Nieważny certyfikat";
                else if (own != null && own.Der.AsSpan().SequenceEqual(op.Cert.RawData))
                {
                    fail = own.Status != "Active" ? "Certyfikat unieważniony" : own.Type != "Authentication" ? "Certyfikat nie służy do uwierzytelnienia" : null;
                    (op.Method, own.LastUse) = ("InternalCertificate", DateTimeOffset.UtcNow);
                }
            }
            return StartAuth(s, op, fail == null ? 200 : 400, fail);
        });

        app.MapGet("/api/v2/auth/{rn}", (HttpContext c, string rn) =>
        {
            var op = s.Who(c, "auth");
            return op.Ref == rn ? J(OpInfo(op)) : throw new ApiError(401, 21301, "Token uwierzytelniający nie dotyczy tej operacji", rn);
        });

        app.MapPost("/api/v2/auth/token/redeem", (HttpContext c) =>
        {
            var op = s.Who(c, "auth");
            if (op.Code != 200 || op.Redeemed)
                throw new ApiError(400, 21302, op.Redeemed ? "Token uwierzytelniający został już wykorzystany" : "Uwierzytelnianie nie zakończyło się sukcesem", op.Details ?? []);
            op.Redeemed = true;
            var refresh = s.Issue("refresh", op, TimeSpan.FromDays(7));
            op.RefreshUntil = refresh.Until;
            return J(new { accessToken = Tok(s.Issue("access", op, TimeSpan.FromMinutes(15))), refreshToken = Tok(refresh) });
        });

        app.MapPost("/api/v2/auth/token/refresh", (HttpContext c) =>
        {
            var op = s.Who(c, "refresh");
            op.LastRefresh = DateTimeOffset.UtcNow;
            return J(new { accessToken = Tok(s.Issue("access", op, TimeSpan.FromMinutes(15))) });
        });

        app.MapGet("/api/v2/auth/sessions", (HttpContext c) =>
        {
            var me = s.Who(c);
            var (page, next) = Page(s.AuthOps.Values.Where(o => o.Nip == me.Nip && o.Redeemed && o.RefreshUntil > DateTimeOffset.UtcNow).ToList(), c.Request);
            return J(new { continuationToken = next, items = page.Select(o => OpInfo(o, o == me)) });
        });
    }

    /// <summary>
    /// The outcome is set before the 202 reply, so a status query never shows the in-progress code
    /// 100 that KSeF returns while it verifies.
    /// </summary>
    static IResult StartAuth(State s, AuthOp op, int code, string? fail)
    {
        (op.Code, op.Desc, op.Details) = code switch
        {
            200 => (code, "Uwierzytelnianie zakończone sukcesem", null),
            450 => (code, "Uwierzytelnianie zakończone niepowodzeniem z powodu błędnego tokenu", new[] { fail! }),
            _ => (code, "Uwierzytelnianie zakończone niepowodzeniem", new[] { fail! })
        };
        s.AuthOps[op.Ref] = op;
        return J(new { referenceNumber = op.Ref, authenticationToken = Tok(s.Issue("auth", op, TimeSpan.FromMinutes(15))) }, 202);
    }

    static object OpInfo(AuthOp o, bool? current = null) => new
    {
        referenceNumber = current == null ? null : o.Ref, isCurrent = current, startDate = Iso(o.Start), authenticationMethod = o.Method,
        status = St(o.Code, o.Desc, o.Details), isTokenRedeemed = o.Redeemed, lastTokenRefreshDate = Iso(o.LastRefresh), refreshTokenValidUntil = Iso(o.RefreshUntil)
    };
}
