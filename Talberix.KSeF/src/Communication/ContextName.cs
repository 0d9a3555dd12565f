/*
 * Holds a context's type and its trader and full names.
 */
using System;

namespace Talberix.KSeF.Communication
{
    public class ContextName
    {
        public string type { get; set; }
        public String traderName { get; set; }
        public String fullName { get; set; }

    }
}
