/*
 * Encodes text as a QR code and returns it as base64 PNG text, optionally with a caption strip
 * drawn under the code. GenerateQrCodeData runs QRCoder to get a bitmap, then passes it to
 * AddLabelToQr. AddLabelToQr widens the canvas and uses FitFont to shrink the caption font until
 * the caption fits. Each bitmap, font and stream is disposed by its own using block.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Talberix.KSeF.XSL
{
    public class InvoiceQrCode
    {
        public static string GenerateQrCodeData(
            string qrCodeContent,
            string textBelow = null)
        {
            // The code uses error correction level Q, 10 pixels per module and a quiet-zone
            // border. The result has no "data:" prefix, so callers must add one if they embed it
            // as an image URI.
            using (var generator = new QRCoder.QRCodeGenerator())
            using (var qrData = generator.CreateQrCode(
                       qrCodeContent,
                       QRCoder.QRCodeGenerator.ECCLevel.Q))
            using (var qr = new QRCoder.QRCode(qrData))
            using (var bmp = qr.GetGraphic(
                       pixelsPerModule: 10,
                       darkColor: Color.Black,
                       lightColor: Color.White,
                       drawQuietZones: true))
            using (var final = AddLabelToQr(bmp, textBelow))
            using (var ms = new MemoryStream())
            {
                final.Save(ms, ImageFormat.Png);
                return System.Convert.ToBase64String(ms.ToArray());
            }
        }

        public static Bitmap AddLabelToQr(Bitmap qr, string label)
        {
            // A clone is returned rather than qr itself because GenerateQrCodeData disposes the
            // source bitmap and the result separately.
            if (string.IsNullOrEmpty(label))
                return (Bitmap)qr.Clone();

            const int padding = 5; // px between QR edge and text
            // For example, a 410 px tall code gives 10 % = 41, which is above 28, so the strip is
            // 41 px. The final bitmap is then 410 + 41 + 5 = 456 px tall. A 200 px code would get
            // the 28 px minimum.
            int textHeight = System.Math.Max(
                28, // at least this many px tall
                (int)(qr.Height * 0.10)); // or 10 % of QR height

            // final bitmap
            var final = new Bitmap(qr.Width,
                qr.Height + textHeight + padding);

            using (var g = Graphics.FromImage(final))
            using (var bg = new SolidBrush(Color.White))
            using (var fg = new SolidBrush(Color.Black))
            using (var sf = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            })
            {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.PixelOffsetMode = PixelOffsetMode.HighQuality;

                // A new Bitmap starts transparent, so the whole canvas is painted white first.
                // This gives the caption strip a white background.
                g.FillRectangle(bg, new Rectangle(0, 0,
                    final.Width, final.Height));

                g.DrawImage(qr, 0, 0, qr.Width, qr.Height);

                // The text box is inset by padding on both sides and starts padding / 2 = 2 px
                // (integer division) below the code, leaving 3 px under the text.
                Rectangle textArea = new Rectangle(
                    padding,
                    qr.Height + padding / 2,
                    qr.Width - 2 * padding,
                    textHeight);

                // Drawing starts from 25 pt bold, and FitFont only ever makes the font smaller.
                using (var baseFont = new Font("Segoe UI", 25, FontStyle.Bold))
                using (var font = FitFont(g, label, textArea.Size,
                    baseFont))
                {
                    g.DrawString(label, font, fg, textArea, sf);
                }
            }
            return final;
        }

        /// <summary>
        /// Returns a font no larger than <paramref name="baseFont"/>
        /// that fits inside <paramref name="area"/> when drawn
        /// with <paramref name="g"/>.
        /// </summary>
        public static Font FitFont(Graphics g,
            string text,
            Size area,
            Font baseFont)
        {
            // The font shrinks one point at a time, and the text is measured again after each
            // step. For example, if the text first fits at 19 pt, the loop runs six times. Each
            // rejected font is disposed.
            float size = baseFont.Size;
            Font f = new Font(baseFont.FontFamily, size, baseFont.Style);
            SizeF measured = g.MeasureString(text, f);

            // The loop stops at 6 pt even if the text still does not fit, so very long captions
            // are drawn at 6 pt inside the layout box anyway. A base size of 6 or less is returned
            // unchanged.
            while ((measured.Width > area.Width ||
                    measured.Height > area.Height) &&
                   size > 6)                // don’t go too small
            {
                f.Dispose();
                size -= 1;
                f = new Font(baseFont.FontFamily, size, baseFont.Style);
                measured = g.MeasureString(text, f);
            }
            return f;          // caller disposes
        }
    }
}
