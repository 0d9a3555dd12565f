using System;


namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// ReferenceNumber identifies the submitted invoice. The JSON referenceNumber lands in the
    /// inherited member, which this one falls back to.
    /// </summary>
    public class SendInvoiceResponse : ApiResponse
    {
        String _referenceNumber;
        public String ReferenceNumber { get { return string.IsNullOrEmpty(_referenceNumber) ? referenceNumber : _referenceNumber; } set { _referenceNumber = value; } }
    }
}
