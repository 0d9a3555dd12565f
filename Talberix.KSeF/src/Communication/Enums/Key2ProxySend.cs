using System;

namespace Talberix.KSeF.Communication.Enums
{
    /// <summary>
    /// Hasła kluczy przekazywane do proxy w nagłówkach (flagi, sprawdzane bitowo)
    /// </summary>
    [Flags]
    public enum Key2ProxySend
    {
        None = 0,
        SendAuth = 1,
        SendOffline = 2
    }
}
