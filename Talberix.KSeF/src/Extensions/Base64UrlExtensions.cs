using System;

namespace Talberix.KSeF.Extensions
{
    public static class Base64UrlExtensions
        {
            /// <summary>
            /// Pomocnicza metoda kodowania do postaci tekstowej o formacie bezpiecznym w adresie url
            /// podmienia znaki '+','/' na '-','_', zaś dopełnienia '=' usuwa dopełnienia, 
            /// co pozwala na bezpieczny transport przez warstwę HTTPS
            /// </summary>
            /// <param name="blob">Sekwencja na wejściu</param>
            /// <returns>Tekst wynikowy</returns>
            public static string EncodeBase64UrlToString(this byte[] blob)
            {
                return Convert.ToBase64String(blob)
                    .TrimEnd('=')
                    .Replace('+', '-')
                    .Replace('/', '_');
            }
        }
}
