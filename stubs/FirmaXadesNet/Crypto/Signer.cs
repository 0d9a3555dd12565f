// Stand-in for FirmaXadesNet.Crypto.Signer: the certificate and its RSA private key, released on Dispose.
using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;

namespace FirmaXadesNet.Crypto
{
    public class Signer : IDisposable
    {
        public Signer(X509Certificate2 certificate)
        {
            Certificate = certificate;
            SigningKey = certificate.GetRSAPrivateKey();
        }

        public X509Certificate2 Certificate { get; }

        public RSA SigningKey { get; private set; }

        public void Dispose()
        {
            SigningKey?.Dispose();
            SigningKey = null;
        }
    }
}
