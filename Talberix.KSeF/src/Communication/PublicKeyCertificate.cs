/*
 * Wraps a public key certificate string, its validity bounds kept as strings, and its usages. It
 * parses those bounds into dates on every read, checks the current local time against them, and
 * builds readable descriptions.
 */
using System;
using System.Xml.Serialization;
using Talberix.KSeF.Extensions;

namespace Talberix.KSeF.Communication
{

    public class PublicKeyCertificate
    {

        public string Certificate { get; set; }

        public string ValidFrom { get; set; }

        /// <summary>
        /// Parsed on each read with DateTime.Parse in the current culture.
        /// </summary>
        [XmlIgnore]
        public System.DateTime ValidFromDate
        {
            get
            {
                return System.DateTime.Parse(this.ValidFrom);
            }
        }

        public string ValidTo { get; set; }

        [XmlIgnore]
        public System.DateTime ValidToDate
        {
            get
            {
                return System.DateTime.Parse(this.ValidTo);
            }
        }
        public PublicKeyCertificateUsage[] Usage { get; set; }
        /// <summary>
        /// Requires a certificate and a local now inside the inclusive range ValidFrom..ValidTo.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.Certificate != null && DateTime.Parse(ValidFrom) <= DateTime.Now && DateTime.Parse(ValidTo) >= DateTime.Now;
            }
        }

        /// <summary>
        /// Delegates to the Md5HashString extension and gives an empty string when there is no
        /// certificate.
        /// </summary>
        public string Hash()
        {
            return this.Certificate?.Md5HashString() ?? string.Empty;
        }

        /// <summary>
        /// Joins the usage names with commas and no spaces, e.g. two usages A and B give "A,B".
        /// </summary>
        public string UsageDescription()
        {
            string result = string.Empty;
            foreach (var item in this.Usage)
            {
                if (!string.IsNullOrEmpty(result)) { result += ","; }
                result += $"{item}";
            }
            return result;

        }

        public override string ToString()
        {
            return $"{this.UsageDescription()}, ważny od {this.ValidFromDate} do {this.ValidToDate}";
        }

    }
}
