/*
 * Carries a SHA-256 digest of some text together with labels for its algorithm and encoding, in
 * the form that gets serialized. The text itself is never serialized; only algorithm, encoding and
 * value are. The digest is computed eagerly by the text constructor, or lazily by the value getter
 * when no value is stored yet.
 */
using System.Security.Cryptography;

namespace Talberix.KSeF.Communication
{
    public class HashSHA
    {
        public HashSHA()
        {
        }
        /// <summary>
        /// Stores the text and computes its digest at once through the ComputeSha256Hash extension.
        /// </summary>
        public HashSHA(string xml) : this()
        {
            this.TextToHash = xml;
            _value = this.TextToHash.ComputeSha256Hash();
        }

        string _textToHash;

        /// <summary>
        /// Default labels; callers may overwrite them, and they are not checked against how value
        /// was computed.
        /// </summary>
        string _algorithm = "SHA-256";

        string _encoding = "Base64";

        string _value;

        public string algorithm
        {
            get
            {
                return this._algorithm;
            }
            set
            {
                this._algorithm = value;
            }
        }

        public string encoding
        {
            get
            {
                return this._encoding;
            }
            set
            {
                this._encoding = value;
            }
        }

        /// <summary>
        /// Setting this later does not refresh a value already cached in _value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string TextToHash
        {
            get
            {
                return this._textToHash;
            }
            set
            {
                this._textToHash = value;
            }
        }

        public string value
        {
            get
            {
                // Recomputes only when no digest is stored and there is text; clearing value to
                // null or empty therefore forces a fresh hash from TextToHash.
                if (string.IsNullOrEmpty(this._value) && !string.IsNullOrEmpty(this.TextToHash))
                {
                    this._value = this.TextToHash.ComputeSha256Hash();
                }
                return this._value;
            }
            set
            {
                this._value = value;
            }
        }
    }
}
