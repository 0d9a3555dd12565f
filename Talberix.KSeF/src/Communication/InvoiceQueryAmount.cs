using System;

namespace Talberix.KSeF.Communication
{
    /// <summary>
    /// An amount filter: an amount type plus optional lower and upper bounds.
    /// </summary>
    public class InvoiceQueryAmount
    {
        public AmountType Type { get; set; }
        public double? From { get; set; }
        public double? To { get; set; }
    }
}
