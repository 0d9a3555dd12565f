/*
 * Reports an authentication token's status: its author and context identifiers, description,
 * requested permissions, creation and last-use dates kept as strings, and status details. Two
 * read-only properties parse those dates with DateTime.TryParse in the current culture, so a bad
 * value never throws.
 */
using System;
using System.Collections.Generic;
using Talberix.KSeF.Communication.Credentials;

namespace Talberix.KSeF.Communication
{
    public class TokenStatusResponse
    {
        public string referenceNumber { get; set; }

        public TokenAuthorIdentifierTypeIdentifier authorIdentifier { get; set; }

        public TokenContextIdentifierTypeIdentifier contextIdentifier { get; set; }

        public string description { get; set; }

        public List<TokenPermissionType> requestedPermissions { get; set; }

        public string dateCreated { get; set; }

        public string lastUseDate { get; set; }

        public AuthenticationTokenStatus status { get; set; }
        public List<string> statusDetails { get; set; }

        public DateTime DateCreatedDateTime
        {
            get
            {
                // An unparseable or missing date gives DateTime.MinValue.
                if(!DateTime.TryParse(this.dateCreated, out var dateCreated)) { return DateTime.MinValue; }
                return dateCreated;
            }
        }

        public DateTime? LastUseDateDateTime
        {
            get
            {
                // Null means never used or unreadable; the two cases cannot be told apart from
                // this value.
                if(string.IsNullOrEmpty(this.lastUseDate) || !DateTime.TryParse(this.lastUseDate, out var lastUseDate)) { return null; }
                return lastUseDate;
            }
        }
    }
}
