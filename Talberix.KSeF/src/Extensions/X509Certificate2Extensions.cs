/*
 * Builds an X509Certificate2 that holds a private key by going through a PKCS#12 container built
 * with BouncyCastle. ExtendWithPrivateKey wraps the raw key bytes in PEM under the label matching
 * their structure and passes them, with the certificate's PEM export, to BuildPfxFromPem.
 * BuildPfxFromPem parses both, stores them under one alias, saves the container and reloads its
 * bytes through the platform class.
 */
namespace Talberix.KSeF.Extensions
{
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;

    public static class X509Certificate2Extensions
    {
        /// <summary>
        /// Łączy obiekt <see cref="X509Certificate2"/> (wyłącznie z kluczem publicznym)
        /// z kluczem prywatnym w formacie PKCS#1/PKCS#8 i zwraca
        /// w pełni funkcjonalny <see cref="X509Certificate2"/>.
        /// </summary>
        public static X509Certificate2 ExtendWithPrivateKey(
            this X509Certificate2 cert,
            byte[] privateKeyBytes)
        {
            // PKCS#8 ma na drugiej pozycji identyfikator algorytmu (sekwencję), PKCS#1 - moduł klucza RSA
            var keyLabel = Org.BouncyCastle.Asn1.Asn1Sequence.GetInstance(privateKeyBytes)[1] is Org.BouncyCastle.Asn1.Asn1Sequence
                ? "PRIVATE KEY" : "RSA PRIVATE KEY";
            // An empty password is used both when the container is saved and when it is reloaded.
            return BuildPfxFromPem(
                certPem: cert.ExportCertificatePem(),
                keyPem: new string(System.Security.Cryptography.PemEncoding.Write(keyLabel, privateKeyBytes)),
                pfxPassword: string.Empty);
        }

        // --- helper: PEM -> PKCS#12 ---------------------------------------------------
        public static X509Certificate2 BuildPfxFromPem(
            string certPem,
            string keyPem,
            string pfxPassword)
        {
            var certParser = new Org.BouncyCastle.X509.X509CertificateParser();
            // The certificate PEM text is handed as ASCII bytes to the BouncyCastle parser.
            var bcCert = certParser.ReadCertificate(System.Text.Encoding.ASCII.GetBytes(certPem));

            AsymmetricKeyParameter priv;
            using (var sr = new StringReader(keyPem))
            {
                var pemReader = new PemReader(sr);
                var obj = pemReader.ReadObject();
                // PemReader yields either a key pair or a bare key parameter depending on the PEM
                // label. Only the private half is kept, and any other object stops here.
                if (obj is AsymmetricCipherKeyPair kp)
                    priv = kp.Private;
                else if (obj is AsymmetricKeyParameter p)
                    priv = p;
                else
                    throw new InvalidOperationException("Nieobsługiwany format klucza prywatnego.");
            }

            var store = new Pkcs12Store();
            var alias = "key";
            var entry = new X509CertificateEntry(bcCert);

            // There is one key entry whose chain is just this certificate, so no intermediate
            // certificates go into the container.
            store.SetKeyEntry(alias,
                              new AsymmetricKeyEntry(priv),
                              new[] { entry });

            byte[] pfxBytes;
            using (var ms = new MemoryStream())
            {
                store.Save(ms, pfxPassword.ToCharArray(), new SecureRandom());
                pfxBytes = ms.ToArray();
            }

            // MachineKeySet and PersistKeySet place the key in the machine key store and keep it
            // there after the object is disposed; Exportable lets the key be exported again.
            return new X509Certificate2(pfxBytes, pfxPassword,
                X509KeyStorageFlags.MachineKeySet |
                X509KeyStorageFlags.Exportable |
                X509KeyStorageFlags.PersistKeySet);
        }
    }
}
