// Stands in for the KSeF 2.0 API (a test/dev stand-in): the server's in-memory state, keys and invoice handling.
using System.Globalization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using static KsefServer.KsefServerApp;

namespace KsefServer;

record Form(string? SystemCode, string? SchemaVersion, string? Value);

sealed class Challenge { public string Value = ""; public DateTimeOffset Timestamp; public bool Used; }

sealed class AuthOp
{
    public string Ref = "", Nip = "", Method = "Token";
    public DateTimeOffset Start = DateTimeOffset.UtcNow;
    public DateTimeOffset? LastRefresh, RefreshUntil;
    public int Code; public string Desc = ""; public string[]? Details;
    public bool Redeemed;
    public KsefToken? Token;
    public X509Certificate2? Cert;
}

sealed class Grant { public string Kind = ""; public AuthOp Op = null!; public DateTimeOffset Until; }

sealed class KsefToken
{
    public string Ref = "", Nip = "", Value = "", Description = "", Status = "Active", AuthorType = "Nip", Author = "";
    public List<string> Permissions = [];
    public DateTimeOffset Created = DateTimeOffset.UtcNow;
    public DateTimeOffset? LastUse;
}

sealed class Inv
{
    public int Ordinal, Code;
    public string Ref = "", Hash = "", Xml = "", Mode = "Online", Desc = "", Currency = "PLN", BuyerType = "None";
    public string? FileName, KsefNumber, Number, SellerNip, SellerName, BuyerId, BuyerName, InvType, IssueDate, UpoBlob;
    public string[]? Details;
    public decimal Net, Vat, Gross;
    public bool SelfInvoicing, HasAttachment;
    public Form? FormCode;
    public DateTimeOffset Acq = DateTimeOffset.UtcNow;
}

sealed class Sess
{
    public string Ref = "", Nip = "", Type = "Online", Desc = "", FileHash = "";
    public byte[] Key = [], Iv = [];
    public Form? FormCode;
    public bool Offline;
    public DateTimeOffset Created = DateTimeOffset.UtcNow, Updated = DateTimeOffset.UtcNow, ValidUntil = DateTimeOffset.UtcNow.AddHours(12);
    public DateTimeOffset? Closed;
    public int Code = 100; public string[]? Details;
    public List<Inv> Invoices = [];
    public List<(string Ref, string Blob)> Upo = [];
    public long FileSize;
    public Dictionary<int, (long Size, string Hash)> Parts = [];
    public Dictionary<int, byte[]> Uploaded = [];
}

sealed class Export { public string Ref = "", Nip = "", Blob = ""; public DateTimeOffset Created = DateTimeOffset.UtcNow; public List<Inv> Items = []; public byte[] Zip = [], Enc = []; public bool Truncated; }

sealed class IssuedCert
{
    public string Serial = "", Nip = "", Name = "", Type = "", CommonName = "", Status = "Active";
    public DateTimeOffset From, To; public DateTimeOffset? LastUse;
    public byte[] Der = [];
}

sealed class Enrollment { public string Ref = "", Nip = "", Serial = ""; public DateTimeOffset Requested = DateTimeOffset.UtcNow; }

sealed class LegacyGrant { public string? Context; public string Kind = "list_plain", IdType = "", Id = ""; public List<(string Type, string Desc)> Roles = []; }

sealed class State
{
    public static readonly string[] Perms = ["InvoiceRead", "InvoiceWrite", "CredentialsRead", "CredentialsManage", "SubunitManage", "EnforcementOperations"];
    public readonly RSA Key = RSA.Create(2048);
    public readonly X509Certificate2 Cert;
    public readonly Dictionary<string, Challenge> Challenges = [];
    public readonly Dictionary<string, AuthOp> AuthOps = [];
    public readonly Dictionary<string, Grant> Grants = [];
    public readonly Dictionary<string, KsefToken> Tokens = [];
    public readonly Dictionary<string, Sess> Sessions = [];
    public readonly List<Inv> Invoices = [];
    public readonly Dictionary<string, Export> Exports = [];
    public readonly Dictionary<string, (string Type, byte[] Data)> Blobs = [];
    public readonly Dictionary<string, (Sess S, int No)> Uploads = [];
    public readonly Dictionary<string, IssuedCert> Certs = [];
    public readonly Dictionary<string, Enrollment> Enrollments = [];
    public readonly List<LegacyGrant> LegacyGrants = [];
    public static readonly string[] EntityRoleTypes = ["CourtBailiff", "EnforcementAuthority", "LocalGovernmentUnit", "LocalGovernmentSubUnit", "VatGroupUnit", "VatGroupSubUnit"];
    public readonly List<(string Nip, string Role, DateTimeOffset Start)> EntityRoles = [];
    public readonly Dictionary<string, (int Code, string Desc)> LegacyOps = [];

    public State(IConfiguration cfg)
    {
        var req = new CertificateRequest("CN=KSeF stand-in CA, O=KsefServer, C=PL", Key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        req.CertificateExtensions.Add(new X509BasicConstraintsExtension(true, false, 0, true));
        req.CertificateExtensions.Add(new X509KeyUsageExtension(X509KeyUsageFlags.KeyCertSign | X509KeyUsageFlags.DigitalSignature | X509KeyUsageFlags.KeyEncipherment, true));
        req.CertificateExtensions.Add(new X509SubjectKeyIdentifierExtension(req.PublicKey, false));
        Cert = req.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddYears(2));
        foreach (var seed in (cfg["SeedToken"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var k = seed.IndexOf('|');
            if (k < 1 || k == seed.Length - 1) throw new ArgumentException("SeedToken ma postać NIP|TOKEN");
            NewToken(seed[..k], "Token startowy", [.. Perms[..4]], ("Nip", seed[..k]), seed[(k + 1)..]);
        }
        foreach (var seed in (cfg["SeedEntityRole"] ?? "").Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries))
        {
            var k = seed.IndexOf('|');
            if (k < 1 || !EntityRoleTypes.Contains(seed[(k + 1)..])) throw new ArgumentException($"SeedEntityRole ma postać NIP|ROLA, ROLA: {string.Join(", ", EntityRoleTypes)}");
            EntityRoles.Add((seed[..k], seed[(k + 1)..], DateTimeOffset.UtcNow));
        }
    }

    public static string Hex(int bytes) => Convert.ToHexString(RandomNumberGenerator.GetBytes(bytes));
    public static string NewRef(string kind) => $"{DateTime.UtcNow:yyyyMMdd}-{kind}-{Hex(5)}-{Hex(5)}-{Hex(1)}";
    public static string Secret() => Convert.ToBase64String(RandomNumberGenerator.GetBytes(32)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

    public string AddBlob(string type, byte[] data) { var id = Secret(); Blobs[id] = (type, data); return id; }

    public (string Token, DateTimeOffset Until) Issue(string kind, AuthOp op, TimeSpan life)
    {
        var t = Secret();
        Grants[t] = new Grant { Kind = kind, Op = op, Until = DateTimeOffset.UtcNow + life };
        return (t, Grants[t].Until);
    }

    /// <summary>Sprawdza token okaziciela danego rodzaju (auth, access, refresh); 401 gdy zły.</summary>
    public AuthOp Who(HttpContext c, string kind = "access") =>
        TryWho(c, kind) ?? throw new ApiError(401, 21301, "Brak uwierzytelnienia", $"Wymagany ważny token ({kind}) w nagłówku Authorization: Bearer");

    public AuthOp? TryWho(HttpContext c, string kind = "access")
    {
        var h = c.Request.Headers.Authorization.ToString();
        return h.StartsWith("Bearer ") && Grants.TryGetValue(h[7..].Trim(), out var g) && g.Kind == kind && g.Until > DateTimeOffset.UtcNow ? g.Op : null;
    }

    public static (string Type, string Value) Author(AuthOp op) =>
        op.Cert != null ? ("Fingerprint", Convert.ToHexString(SHA256.HashData(op.Cert.RawData))) : ("Nip", op.Nip);

    public KsefToken NewToken(string nip, string description, List<string> perms, (string Type, string Value) author, string? value = null)
    {
        var t = new KsefToken { Ref = NewRef("TK"), Nip = nip, Description = description, Permissions = perms, AuthorType = author.Type, Author = author.Value };
        t.Value = value ?? $"{t.Ref}|nip-{nip}|{Hex(32).ToLowerInvariant()}";
        return Tokens[t.Ref] = t;
    }

    public Challenge TakeChallenge(string? value)
    {
        if (value == null || !Challenges.TryGetValue(value, out var ch) || ch.Used || ch.Timestamp < DateTimeOffset.UtcNow.AddMinutes(-10))
            throw new ApiError(400, 21401, "Nieprawidłowe wyzwanie autoryzacyjne", value ?? "brak");
        ch.Used = true;
        return ch;
    }

    public Sess Own(AuthOp me, string rn, string? type = null) =>
        Sessions.TryGetValue(rn, out var s) && s.Nip == me.Nip && (type == null || s.Type == type) ? s
            : throw new ApiError(400, 21170, "Sesja o podanym numerze referencyjnym nie istnieje", rn);

    public Inv Visible(AuthOp me, string? ksefNumber) =>
        Invoices.FirstOrDefault(i => i.KsefNumber == ksefNumber && (i.SellerNip == me.Nip || i.BuyerId == me.Nip))
            ?? throw new ApiError(404, 21164, "Faktura o podanym numerze KSeF nie istnieje", ksefNumber ?? "");

    /// <summary>Odszyfrowuje klucz symetryczny klienta (RSA-OAEP-SHA256) i odczytuje IV.</summary>
    public (byte[] Key, byte[] Iv) ClientKey(JsonNode? enc)
    {
        byte[] key, iv;
        try
        {
            key = Key.Decrypt(Convert.FromBase64String(Str(enc?["encryptedSymmetricKey"]) ?? ""), RSAEncryptionPadding.OaepSHA256);
            iv = Convert.FromBase64String(Str(enc?["initializationVector"]) ?? "");
        }
        catch (Exception e) when (e is CryptographicException or FormatException) { throw new ApiError(400, 21415, "Błąd odszyfrowania klucza symetrycznego", e.Message); }
        if (key.Length != 32 || iv.Length != 16) throw new ApiError(400, 21415, "Nieprawidłowa długość klucza symetrycznego lub wektora IV");
        return (key, iv);
    }

    public static byte[] Aes256(byte[] key, byte[] iv, byte[] data, bool encrypt)
    {
        using var a = Aes.Create();
        a.Key = key;
        return encrypt ? a.EncryptCbc(data, iv) : a.DecryptCbc(data, iv);
    }

    public Sess Open(string nip, string type, JsonNode? b)
    {
        var (key, iv) = ClientKey(b?["encryption"]);
        var f = b?["formCode"];
        var s = new Sess
        {
            Ref = NewRef(type == "Online" ? "SO" : "SB"), Nip = nip, Type = type, Key = key, Iv = iv, Offline = Str(b?["offlineMode"]) == "true",
            FormCode = new Form(Str(f?["systemCode"]), Str(f?["schemaVersion"]), Str(f?["value"])),
            Desc = type == "Online" ? "Sesja interaktywna otwarta" : "Sesja wsadowa rozpoczęta"
        };
        return Sessions[s.Ref] = s;
    }

    /// <summary>Przyjmuje odszyfrowaną fakturę do sesji: sprawdza ją, nadaje numer KSeF i UPO.</summary>
    public Inv Accept(Sess s, byte[] data, string? fileName, bool offline)
    {
        var i = new Inv { Ordinal = s.Invoices.Count + 1, Ref = NewRef("EE"), FileName = fileName, Hash = Sha(data), Xml = Encoding.UTF8.GetString(data).TrimStart('\uFEFF'), Mode = offline ? "Offline" : "Online", FormCode = s.FormCode };
        s.Invoices.Add(i);
        s.Updated = i.Acq;
        string? error = null;
        // Only a few checks are made here: the XML must be well formed, the amounts must parse,
        // and the seller NIP and P_2 must be present. Real KSeF also validates the invoice against
        // its FA schema and rejects a document that breaks it.
        try { Parse(i); } catch (Exception e) { error = e.Message; }
        error ??= i.SellerNip == null ? "Brak NIP sprzedawcy (Podmiot1)" : i.Number == null ? "Brak numeru faktury (P_2)" : null;
        if (error != null)
        {
            (i.Code, i.Desc, i.Details) = (450, "Błąd weryfikacji semantyki dokumentu faktury", [error]);
            return i;
        }
        var k = $"{i.SellerNip}-{i.Acq:yyyyMMdd}-{Hex(6)}";
        i.KsefNumber = $"{k}-{Crc8(k)}";
        (i.Code, i.Desc) = (200, "Sukces");
        i.UpoBlob = AddBlob("application/xml", Upo(s.Ref, s.Nip, i.Hash, s.FormCode, [i]));
        Invoices.Add(i);
        return i;
    }

    /// <summary>Zamyka sesję; przy powodzeniu wystawia UPO sesji.</summary>
    public void Close(Sess s, int code = 0, string? desc = null, params string[] details)
    {
        if (s.Code != 100) throw new ApiError(400, 21180, "Sesja nie jest aktywna", s.Ref);
        s.Closed = s.Updated = DateTimeOffset.UtcNow;
        var ok = s.Invoices.Where(i => i.Code == 200).ToList();
        if (code == 0)
            (code, desc, details) = s.Invoices.Count == 0 ? (440, "Sesja anulowana", new[] { "Nie przesłano faktur" })
                : ok.Count == 0 ? (445, "Błąd weryfikacji, brak poprawnych faktur", Array.Empty<string>())
                : (200, s.Type == "Online" ? "Sesja interaktywna przetworzona pomyślnie" : "Sesja wsadowa przetworzona pomyślnie", Array.Empty<string>());
        (s.Code, s.Desc, s.Details) = (code, desc!, details.Length > 0 ? details : null);
        if (code == 200)
        {
            var hash = s.Type == "Batch" ? s.FileHash : Sha(Encoding.ASCII.GetBytes(string.Concat(ok.Select(i => i.Hash))));
            s.Upo.Add((NewRef("UP"), AddBlob("application/xml", Upo(s.Ref, s.Nip, hash, s.FormCode, ok))));
        }
    }

    /// <summary>Czyta dane faktury FA(2)/FA(3) po nazwach lokalnych elementów.</summary>
    public static void Parse(Inv i)
    {
        var root = XDocument.Parse(i.Xml).Root!;
        static XElement? E(XElement? e, params string[] path)
        {
            foreach (var n in path) e = e?.Elements().FirstOrDefault(x => x.Name.LocalName == n);
            return e;
        }
        static decimal D(XElement x) => decimal.Parse(x.Value, CultureInfo.InvariantCulture);
        XElement? p1 = E(root, "Podmiot1", "DaneIdentyfikacyjne"), p2 = E(root, "Podmiot2", "DaneIdentyfikacyjne"), fa = E(root, "Fa"), kf = E(root, "Naglowek", "KodFormularza");
        (i.SellerNip, i.SellerName, i.BuyerName) = (E(p1, "NIP")?.Value, E(p1, "Nazwa")?.Value, E(p2, "Nazwa")?.Value);
        (i.BuyerType, i.BuyerId) = E(p2, "NIP") is { } nip ? ("Nip", nip.Value) : E(p2, "NrVatUE") is { } ue ? ("VatUe", E(p2, "KodUE")?.Value + ue.Value)
            : E(p2, "NrID") is { } other ? ("Other", other.Value) : ("None", (string?)null);
        (i.IssueDate, i.Number, i.Currency) = (E(fa, "P_1")?.Value, E(fa, "P_2")?.Value, E(fa, "KodWaluty")?.Value ?? "PLN");
        i.Gross = E(fa, "P_15") is { } g ? D(g) : 0;
        i.Net = fa?.Elements().Where(x => Regex.IsMatch(x.Name.LocalName, @"^P_13_\d+$")).Sum(D) ?? 0;
        i.Vat = fa?.Elements().Where(x => Regex.IsMatch(x.Name.LocalName, @"^P_14_\d+$")).Sum(D) ?? 0;
        i.InvType = E(fa, "RodzajFaktury")?.Value switch { "VAT" => "Vat", "ZAL" => "Zal", "KOR" => "Kor", "ROZ" => "Roz", "UPR" => "Upr", "KOR_ZAL" => "KorZal", "KOR_ROZ" => "KorRoz", _ => null };
        i.SelfInvoicing = E(fa, "Adnotacje", "P_17")?.Value == "1";
        i.HasAttachment = E(root, "Zalacznik") != null;
        if (kf != null) i.FormCode = new Form(kf.Attribute("kodSystemowy")?.Value, kf.Attribute("wersjaSchemy")?.Value, kf.Value);
    }

    static string Crc8(string s)
    {
        byte c = 0;
        foreach (var b in Encoding.ASCII.GetBytes(s))
        {
            c ^= b;
            for (int k = 0; k < 8; k++) c = (byte)((c & 0x80) != 0 ? (c << 1) ^ 0x07 : c << 1);
        }
        return c.ToString("X2");
    }

    /// <summary>UPO w kształcie Potwierdzenie (http://upo.schematy.mf.gov.pl/KSeF/v4-3).</summary>
    static byte[] Upo(string sessionRef, string nip, string hash, Form? form, IEnumerable<Inv> docs)
    {
        // This confirmation is built without any signature. A real KSeF UPO carries the Ministry
        // of Finance's electronic signature, so this one cannot pass a signature check.
        XNamespace u = "http://upo.schematy.mf.gov.pl/KSeF/v4-3";
        var root = new XElement(u + "Potwierdzenie", new XAttribute("wersjaSchemy", "4-3"),
            new XElement(u + "NazwaPodmiotuPrzyjmujacego", "Ministerstwo Finansów"),
            new XElement(u + "NumerReferencyjny", sessionRef),
            new XElement(u + "IdentyfikatorPodatkowyPodmiotu", nip),
            new XElement(u + "SkrotZlozonejStruktury", hash),
            new XElement(u + "NazwaStrukturyLogicznej", $"schemat_{form?.SystemCode}_v{form?.SchemaVersion}.xsd"),
            new XElement(u + "KodFormularza", form?.SystemCode),
            docs.Select(i => new XElement(u + "Dokument",
                new XElement(u + "NumerKSeFDokumentu", i.KsefNumber),
                new XElement(u + "NumerFaktury", i.Number),
                new XElement(u + "DataPrzeslaniaDokumentu", Iso(i.Acq)),
                new XElement(u + "DataPrzyjeciaDokumentu", Iso(i.Acq)),
                new XElement(u + "SkrotDokumentu", i.Hash))));
        return Encoding.UTF8.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\"?>\n" + root);
    }

    /// <summary>Zapytanie o metadane faktur (filtry InvoiceQueryFilters) dla kontekstu nip.</summary>
    public List<Inv> Query(string nip, JsonNode? f)
    {
        var subject = En(f?["subjectType"], "Subject1", "Subject2", "Subject3", "SubjectAuthorized");
        var dr = f?["dateRange"];
        var dateType = En(dr?["dateType"], "Issue", "PermanentStorage", "Invoicing") ?? "Issue";
        DateTimeOffset? from = Date(Str(dr?["from"])), to = Date(Str(dr?["to"]), true);
        static string Day(DateTimeOffset d) => d.DateTime.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
        var amount = f?["amount"];
        var amountType = En(amount?["type"], "Brutto", "Netto", "Vat");
        decimal? amountFrom = Dec(amount?["from"]), amountTo = Dec(amount?["to"]);
        var currencies = Arr(f?["currencyCodes"]).Select(Str).ToList();
        var types = Arr(f?["invoiceTypes"]).Select(n => En(n, "Vat", "Zal", "Kor", "Roz", "Upr", "KorZal", "KorRoz", "VatPef", "VatPefSp", "KorPef", "VatRr", "KorVatRr")).ToList();
        var mode = En(f?["invoicingMode"], "Online", "Offline");
        bool Is(JsonNode? n, string? v) => Str(n) is not { Length: > 0 } want || want == v;
        bool Flag(JsonNode? n, bool v) => Str(n) is not ("true" or "false") || Str(n) == (v ? "true" : "false");
        // Only Subject1 (matched on the seller NIP) and Subject2 (matched on the buyer identifier)
        // can match invoices here. Subject3 and SubjectAuthorized always give an empty list, while
        // real KSeF returns the invoices in which the context is a third party or an authorized
        // subject.
        return Invoices.Where(i => (subject == "Subject1" ? i.SellerNip == nip : subject == "Subject2" && i.BuyerId == nip)
                && (dateType == "Issue"
                    ? (from == null || string.CompareOrdinal(i.IssueDate, Day(from.Value)) >= 0) && (to == null || string.CompareOrdinal(i.IssueDate, Day(to.Value)) <= 0)
                    : (from == null || i.Acq >= from) && (to == null || i.Acq <= to))
                && Is(f?["ksefNumber"], i.KsefNumber) && Is(f?["invoiceNumber"], i.Number) && Is(f?["sellerNip"], i.SellerNip) && Is(f?["buyerIdentifier"]?["value"], i.BuyerId)
                && (amountType == null || ((amountFrom == null || (amountType == "Netto" ? i.Net : amountType == "Vat" ? i.Vat : i.Gross) >= amountFrom)
                    && (amountTo == null || (amountType == "Netto" ? i.Net : amountType == "Vat" ? i.Vat : i.Gross) <= amountTo)))
                && (currencies.Count == 0 || currencies.Contains(i.Currency)) && (types.Count == 0 || types.Contains(i.InvType)) && (mode == null || mode == i.Mode)
                && Flag(f?["isSelfInvoicing"], i.SelfInvoicing) && Flag(f?["hasAttachment"], i.HasAttachment))
            .OrderBy(i => dateType == "Issue" ? i.IssueDate : "").ThenBy(i => i.Acq).ToList();
    }

    public static object Meta(Inv i) => new
    {
        ksefNumber = i.KsefNumber, invoiceNumber = i.Number, issueDate = i.IssueDate, invoicingDate = Iso(i.Acq), acquisitionDate = Iso(i.Acq), permanentStorageDate = Iso(i.Acq),
        seller = new { nip = i.SellerNip, name = i.SellerName }, buyer = new { identifier = new { type = i.BuyerType, value = i.BuyerId }, name = i.BuyerName },
        netAmount = i.Net, grossAmount = i.Gross, vatAmount = i.Vat, currency = i.Currency, invoicingMode = i.Mode, invoiceType = i.InvType, formCode = i.FormCode,
        isSelfInvoicing = i.SelfInvoicing, hasAttachment = i.HasAttachment, invoiceHash = i.Hash
    };
}
