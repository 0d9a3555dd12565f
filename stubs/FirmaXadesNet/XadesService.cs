// Stand-in for FirmaXadesNet.XadesService: Sign makes an enveloped XAdES-BES signature (RSA-SHA256, exclusive C14N).
using System;
using System.Globalization;
using System.IO;
using System.Numerics;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Xml;
using FirmaXadesNet.Signature;
using FirmaXadesNet.Signature.Parameters;

namespace FirmaXadesNet
{
    public class XadesService
    {
        const string XadesNs = "http://uri.etsi.org/01903/v1.3.2#";
        const string DsNs = SignedXml.XmlDsigNamespaceUrl;

        /// <summary>
        /// SignaturePackaging is never read, so the result is always an enveloped signature, while
        /// the library also builds enveloping and detached ones.
        /// </summary>
        public SignatureDocument Sign(Stream input, SignatureParameters parameters)
        {
            var document = new XmlDocument { PreserveWhitespace = true };
            document.Load(input);

            X509Certificate2 certificate = parameters.Signer.Certificate;
            string signatureId = "Signature-" + Guid.NewGuid().ToString("N");

            XmlElement qualifyingProperties = document.CreateElement("xades", "QualifyingProperties", XadesNs);
            qualifyingProperties.SetAttribute("Target", "#" + signatureId);
            XmlElement signedProperties = Append(qualifyingProperties, "xades", "SignedProperties", XadesNs);
            signedProperties.SetAttribute("Id", signatureId + "-SignedProperties");
            XmlElement signatureProperties = Append(signedProperties, "xades", "SignedSignatureProperties", XadesNs);
            Append(signatureProperties, "xades", "SigningTime", XadesNs).InnerText =
                DateTime.UtcNow.ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", CultureInfo.InvariantCulture);
            XmlElement cert = Append(Append(signatureProperties, "xades", "SigningCertificate", XadesNs), "xades", "Cert", XadesNs);
            XmlElement certDigest = Append(cert, "xades", "CertDigest", XadesNs);
            Append(certDigest, "ds", "DigestMethod", DsNs).SetAttribute("Algorithm", SignedXml.XmlDsigSHA256Url);
            Append(certDigest, "ds", "DigestValue", DsNs).InnerText = Convert.ToBase64String(SHA256.HashData(certificate.RawData));
            XmlElement issuerSerial = Append(cert, "xades", "IssuerSerial", XadesNs);
            Append(issuerSerial, "ds", "X509IssuerName", DsNs).InnerText = certificate.Issuer;
            Append(issuerSerial, "ds", "X509SerialNumber", DsNs).InnerText =
                BigInteger.Parse("0" + certificate.SerialNumber, NumberStyles.HexNumber).ToString(CultureInfo.InvariantCulture);
            if (parameters.SignerRole != null && parameters.SignerRole.ClaimedRoles.Count > 0)
            {
                XmlElement claimedRoles = Append(Append(signatureProperties, "xades", "SignerRole", XadesNs), "xades", "ClaimedRoles", XadesNs);
                foreach (string role in parameters.SignerRole.ClaimedRoles)
                    Append(claimedRoles, "xades", "ClaimedRole", XadesNs).InnerText = role;
            }

            var signedXml = new XadesSignedXml(document, signedProperties) { SigningKey = parameters.Signer.SigningKey };
            signedXml.Signature.Id = signatureId;
            signedXml.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigExcC14NTransformUrl;
            // RSA-SHA256 and SHA-256 digests are fixed here, whereas the library takes the
            // signature and digest methods from SignatureParameters, which this stub lacks.
            signedXml.SignedInfo.SignatureMethod = SignedXml.XmlDsigRSASHA256Url;

            var documentReference = new Reference("") { DigestMethod = SignedXml.XmlDsigSHA256Url };
            documentReference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            documentReference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(documentReference);

            var propertiesReference = new Reference("#" + signedProperties.GetAttribute("Id"))
            {
                DigestMethod = SignedXml.XmlDsigSHA256Url,
                Type = "http://uri.etsi.org/01903#SignedProperties"
            };
            propertiesReference.AddTransform(new XmlDsigExcC14NTransform());
            signedXml.AddReference(propertiesReference);

            XmlElement objectElement = document.CreateElement("ds", "Object", DsNs);
            objectElement.AppendChild(qualifyingProperties);
            signedXml.AddObject(new DataObject { Data = objectElement.ChildNodes });

            signedXml.KeyInfo = new KeyInfo();
            signedXml.KeyInfo.AddClause(new KeyInfoX509Data(certificate));

            signedXml.ComputeSignature();
            document.DocumentElement.AppendChild(document.ImportNode(signedXml.GetXml(), true));

            return new SignatureDocument { Document = document };
        }

        static XmlElement Append(XmlElement parent, string prefix, string name, string ns) =>
            (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(prefix, name, ns));

        /// <summary>
        /// SignedProperties lies in ds:Object, which is not yet in the document while signing, so
        /// the reference to its Id is resolved here.
        /// </summary>
        class XadesSignedXml : SignedXml
        {
            readonly XmlElement signedProperties;

            public XadesSignedXml(XmlDocument document, XmlElement signedProperties) : base(document)
            {
                this.signedProperties = signedProperties;
            }

            public override XmlElement GetIdElement(XmlDocument document, string idValue) =>
                idValue == signedProperties.GetAttribute("Id") ? signedProperties : base.GetIdElement(document, idValue);
        }
    }
}
