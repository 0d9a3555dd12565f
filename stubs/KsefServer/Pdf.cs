// Stands in for the KSeF 2.0 API (a test/dev stand-in): the proxy's InvoicePdf calls, with a plain stand-in PDF renderer.
using System.Globalization;
using System.Text;

namespace KsefServer;

public static partial class KsefServerApp
{
    static void MapPdf(WebApplication app, State s)
    {
        async Task<IResult> FromContainer(HttpContext c, bool offline)
        {
            var b = await Body(c.Request);
            return Visualization(c, s, Str(b?["content"]) ?? throw new ApiError(400, 21405, "Brak treści faktury (Content)"),
                Str(b?["referenceNumber"]), offline || Str(b?["offline"]) == "true", Str(b?["verifyLink"]));
        }
        app.MapPost("/InvoicePdf/OfflineInvoice", async Task<IResult> (HttpContext c) => await FromContainer(c, true));
        app.MapPost("/InvoicePdf/InvoiceVisualization", async Task<IResult> (HttpContext c) => await FromContainer(c, false));
        app.MapPost("/InvoicePdf/GenerateVisualization", async Task<IResult> (HttpContext c) =>
            Visualization(c, s, Str((await Body(c.Request))?["xml"]) ?? throw new ApiError(400, 21405, "Brak treści faktury (Xml)"), null, false, null));
        app.MapPost("/InvoicePdf/FetchKsefInvoice", (HttpContext c) =>
        {
            var inv = s.Visible(s.Who(c), c.Request.Query["ksefNumber"]);
            return Visualization(c, s, inv.Xml, inv.KsefNumber, false, null);
        });
    }

    static IResult Visualization(HttpContext c, State s, string xml, string? ksefNumber, bool offline, string? verifyLink)
    {
        var i = new Inv { Xml = xml };
        State.Parse(i);
        var pdf = Pdf($"Faktura {i.Number}", $"Data wystawienia: {i.IssueDate}", $"Sprzedawca: {i.SellerName} (NIP {i.SellerNip})",
            $"Nabywca: {i.BuyerName} ({i.BuyerId})", $"Kwota brutto: {i.Gross.ToString(CultureInfo.InvariantCulture)} {i.Currency}",
            offline ? "Faktura wystawiona w trybie offline" : $"Numer KSeF: {ksefNumber}", verifyLink ?? "");
        var linksOnly = bool.TryParse(c.Request.Query["linksOnly"], out var l) && l;
        var bu = Base(c.Request);
        return J(new
        {
            pdfContent = linksOnly ? null : Convert.ToBase64String(pdf), pdfPath = $"{bu}/storage/{s.AddBlob("application/pdf", pdf)}",
            xml = linksOnly ? null : xml, xmlPath = $"{bu}/storage/{s.AddBlob("application/xml", Encoding.UTF8.GetBytes(xml))}",
            status = St(200, "Wizualizacja wygenerowana")
        });
    }

    /// <summary>Jednostronicowy PDF 1.4 z wierszami tekstu (Helvetica, bez polskich znaków).</summary>
    static byte[] Pdf(params string[] lines)
    {
        static string Esc(string t) => string.Concat(t.Select(ch => "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ".IndexOf(ch) is var k and >= 0 ? "acelnoszzACELNOSZZ"[k].ToString()
            : ch is '(' or ')' or '\\' ? "\\" + ch : ch < 32 || ch > 126 ? "?" : ch.ToString()));
        var text = "BT /F1 12 Tf 16 TL 50 800 Td " + string.Concat(lines.Select(l => $"({Esc(l)}) ' ")) + "ET";
        string[] objects =
        [
            "<< /Type /Catalog /Pages 2 0 R >>",
            "<< /Type /Pages /Kids [3 0 R] /Count 1 >>",
            "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 4 0 R >> >> /Contents 5 0 R >>",
            "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>",
            $"<< /Length {text.Length} >>\nstream\n{text}\nendstream"
        ];
        var sb = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int k = 0; k < objects.Length; k++)
        {
            offsets.Add(sb.Length);
            sb.Append($"{k + 1} 0 obj\n{objects[k]}\nendobj\n");
        }
        var xref = sb.Length;
        sb.Append($"xref\n0 {objects.Length + 1}\n0000000000 65535 f \n");
        foreach (var o in offsets) sb.Append($"{o:D10} 00000 n \n");
        sb.Append($"trailer\n<< /Size {objects.Length + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
        return Encoding.ASCII.GetBytes(sb.ToString());
    }
}
