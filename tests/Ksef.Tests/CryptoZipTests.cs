/*
 * Checks the library's crypto, signing, ZIP and trace helpers against checks built from .NET
 * itself. AES and RSA-OAEP output is decrypted with .NET keys, and XAdES output is verified with
 * SignedXml. Certificates are paired with separately stored private keys, each ZIP provider writes
 * for each provider that reads, and console tracing is filtered by verbosity. Every test makes its
 * own self-signed certificate through NewCertificate, so no stored key material is needed, and
 * SignatureVerifies is the shared check for signed XML.
 */
using System.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;
using Talberix.KSeF;
using Talberix.KSeF.Communication;
using Talberix.KSeF.Communication.Sessions;
using Talberix.KSeF.Crypt;
using Talberix.KSeF.Extensions;
using Talberix.KSeF.Zip;

namespace Ksef.Tests;

public class CryptoZipTests
{
    /// <summary>
    /// The certificate's validity runs from a day before now to a year ahead, so it is already
    /// valid when the test uses it. The certificate returned by CreateSelfSigned keeps its own
    /// private key, so later GetRSAPrivateKey calls still work after rsa is disposed.
    /// </summary>
    internal static X509Certificate2 NewCertificate(string subject = "CN=Jan Testowy, SERIALNUMBER=TINPL-5260250274, C=PL")
    {
        using var rsa = RSA.Create(2048);
        var request = new CertificateRequest(subject, rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
        return request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(1));
    }

    private static bool SignatureVerifies(string signedXml, X509Certificate2 certificate)
    {
        // Whitespace is preserved because reformatting the document would change the digests and
        // fail the check.
        var doc = new XmlDocument { PreserveWhitespace = true };
        doc.LoadXml(signedXml);
        var signed = new SignedXml(doc);
        // Only the first ds:Signature element is checked.
        signed.LoadXml((XmlElement)doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0]);
        // Passing true verifies only the signature against the certificate's key, so the
        // self-signed certificate's chain is never evaluated.
        return signed.CheckSignature(certificate, true);
    }

    /// <summary>
    /// The challenge text is replaced after signing in XadesSignsWithCertificateFile, which must
    /// break the signature.
    /// </summary>
    private const string Xml = "<AuthTokenRequest xmlns=\"http://ksef.mf.gov.pl/auth/token/2.0\"><Challenge>20261213-CR-1</Challenge></AuthTokenRequest>";

    [Fact]
    public void AesAndRsaHelpersRoundTrip()
    {
        var key = SymmetricHelper.GenerateSymmetricKey256();
        var aes = new SymmetricHelper { Key = key };
        var plain = Encoding.UTF8.GetBytes("<Faktura>zażółć gęślą jaźń</Faktura>");
        var cipher = aes.Encrypt2Bytes(plain);

        using var output = new MemoryStream();
        // The stream helper and the same instance must both recover the plaintext from the key
        // plus the IV left by Encrypt2Bytes.
        EncryptHelper.DecryptAes256CbcFile(new MemoryStream(cipher), output, key, aes.InitializationVector);
        Assert.Equal(plain, output.ToArray());
        Assert.Equal(plain, aes.Decrypt(cipher));
        // Bez ustawionego IV każda wiadomość dostaje nowe IV
        var iv = aes.InitializationVector;
        Assert.NotEqual(cipher, aes.Encrypt2Bytes(plain));
        Assert.NotEqual(iv, aes.InitializationVector);
        Assert.Equal(plain, aes.Decrypt(aes.Encrypt2Bytes(plain)));
        var aesEncryption = new AesEncryption(Convert.ToHexString(key));
        var text = "<Faktura>zażółć</Faktura>";
        Assert.NotEqual(aesEncryption.Encrypt(text), aesEncryption.Encrypt(text));
        Assert.Equal(text, aesEncryption.Decrypt(aesEncryption.Encrypt(text)));
        // A fresh instance that never encrypted has no IV, so decrypting throws
        // InvalidOperationException in both helper classes.
        Assert.Throws<InvalidOperationException>(() => new SymmetricHelper { Key = key }.Decrypt(cipher));
        Assert.Throws<InvalidOperationException>(() => new AesEncryption(Convert.ToHexString(key)).Decrypt(Convert.ToBase64String(cipher)));
        // A different random key must fail with a CryptographicException or a subtype, rather than
        // return wrong bytes silently.
        Assert.ThrowsAny<CryptographicException>(() => EncryptHelper.DecryptAes256CbcFile(new MemoryStream(cipher), new MemoryStream(), SymmetricHelper.GenerateSymmetricKey256(), aes.InitializationVector));

        using var certificate = NewCertificate();
        // The key is wrapped using only the certificate's public DER bytes, and the Base64 result
        // is unwrapped with the private key for comparison.
        var encrypted = new EncryptHelper().RsaEncryptOaepSha256(key, certificate.RawData);
        Assert.Equal(key, certificate.GetRSAPrivateKey().Decrypt(Convert.FromBase64String(encrypted), RSAEncryptionPadding.OaepSHA256));
    }

    [Fact]
    public void XadesSignsWithCertificateFile()
    {
        using var certificate = NewCertificate();
        var password = "tajne";
        // The certificate and key go in as a password-protected PFX, with the password passed as a
        // SecureString.
        var signed = new Xades(certificate.Export(X509ContentType.Pfx, password), password.ConvertToSecureString()).SignXmlFile(Xml);

        // The SignedProperties element shows that XAdES qualifying properties were added beyond a
        // plain XML signature.
        Assert.Contains("SignedProperties", signed);
        Assert.True(SignatureVerifies(signed, certificate));
        Assert.False(SignatureVerifies(signed.Replace("20261213-CR-1", "20261213-CR-2"), certificate));
    }

    [Fact]
    public void KsefXadesSignsWithCertificateAndSeparatePemKey()
    {
        using var certificate = NewCertificate();
        var pemKey = Encoding.ASCII.GetBytes(certificate.GetRSAPrivateKey().ExportPkcs8PrivateKeyPem());
        // RawData carries no private key, so the signer can sign only by using the PKCS#8 PEM key
        // supplied through the property.
        var xades = new KsefXades(certificate.RawData, null) { KsefCerticateAutorizationKeyBytes = pemKey };

        Assert.True(SignatureVerifies(xades.SignXmlFile(Xml), certificate));
    }

    [Fact]
    public void CertificateIsExtendedWithPkcs1OrPkcs8Key()
    {
        using var certificate = NewCertificate();
        // This copy is loaded from the DER bytes alone and has no private key.
        using var publicOnly = X509CertificateLoader.LoadCertificate(certificate.RawData);
        var rsa = certificate.GetRSAPrivateKey();
        var data = Encoding.UTF8.GetBytes(Xml);

        // Both the PKCS#1 and the PKCS#8 encodings of the same key are tried.
        foreach (var key in new[] { rsa.ExportRSAPrivateKey(), rsa.ExportPkcs8PrivateKey() })
        {
            using var extended = publicOnly.ExtendWithPrivateKey(key);
            var signature = extended.GetRSAPrivateKey().SignData(data, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            // The signature must verify with the original public key, which proves the attached
            // key matches the certificate.
            Assert.True(certificate.GetRSAPublicKey().VerifyData(data, signature, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
        }
    }

    [Fact]
    public void BothZipProvidersWriteAndReadTheSameInvoiceZip()
    {
        var invoices = new Dictionary<string, FileMetadata>
        {
            ["5260250274-20261210-0000000000AA-01.xml"] = FileMetadata.GetMetaData(ConversionTests.Convert("pyramid_invoice.xml").ToXml(), true),
            ["5260250274-20261211-0000000000BB-02.xml"] = FileMetadata.GetMetaData(ConversionTests.Convert("pyramid_credit_note.xml").ToXml(), true),
        };
        // Both providers write and both read, giving four pairs, so each provider must read the
        // other's archives.
        IZipProvider[] providers = { new SharpZipLibZipProvider(), new ChilkatZipProvider() };
        foreach (var writer in providers)
            foreach (var reader in providers)
            {
                // With a null path and saveToDisk left false, the archive exists only as the
                // returned bytes.
                var zip = writer.CreateZip(invoices, null);
                var content = new ZipTools(reader).GetInvoicesZipContent(new MemoryStream(zip), "http://127.0.0.1");

                // The numbers are sorted before comparing, so the test does not depend on entry
                // order in the archive.
                Assert.Equal(new[] { "FV/2026/12/001", "KOR/2026/12/002" },
                    content.Invoices.Select(i => ((Faktura)i.Faktura).Fa.P_2).OrderBy(n => n));
            }
    }

    [Fact]
    public void ConsoleTraceListenerFiltersByVerboseMode()
    {
        // The real console writer is restored in finally, so a failing Trace call cannot leave
        // later tests writing into this buffer.
        var console = Console.Out;
        var output = new StringWriter();
        Console.SetOut(output);
        try
        {
            var listener = new TraceListenerConsole();
            // At the default verbosity the Header line is printed and the Details line is not;
            // after switching to VeryVerbose, Details and Error are both printed.
            listener.Trace("naglowek-1", OutputCategory.Header);
            listener.Trace("szczegoly-1", OutputCategory.Details);
            listener.VerboseMode = VerboseMode.VeryVerbose;
            listener.Trace("szczegoly-2", OutputCategory.Details);
            listener.Trace("blad-2", OutputCategory.Error);
        }
        finally
        {
            Console.SetOut(console);
        }
        var text = output.ToString();
        Assert.Contains("naglowek-1", text);
        Assert.DoesNotContain("szczegoly-1", text);
        Assert.Contains("szczegoly-2", text);
        Assert.Contains("blad-2", text);
    }
}
