/*
 * Reply to opening an online session: a reference number, an expiry string and key parameters. The
 * expiry is compared with the local clock.
 */
using System;
using Talberix.KSeF.Crypt;

namespace Talberix.KSeF.Communication
{
    public class OpenOnlineSessionResponse : ApiResponse
    {
        string _referenceNumber;
        public string ReferenceNumber
        {
            get
            {
                // Falls back to the inherited referenceNumber when no value was set here.
                if (string.IsNullOrEmpty(_referenceNumber)) { return referenceNumber; }
                return _referenceNumber;
            }
            set
            {
                // Trimmed on assignment, e.g. " R1 " becomes "R1"; null stays null.
                _referenceNumber = value?.Trim();
            }
        }

        public string ValidUntil { get; set; }

        /// <summary>
        /// True only with a reference number, an expiry, and an expiry later than the local now.
        /// </summary>
        public bool IsValid { get { return (!String.IsNullOrEmpty(ReferenceNumber) && !String.IsNullOrEmpty(ValidUntil) && DateTime.Parse(ValidUntil) > DateTime.Now); } }
        public KeyParameters KeyParameters { get; set; }
    }
}
