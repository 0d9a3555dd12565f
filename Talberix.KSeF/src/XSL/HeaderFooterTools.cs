/*
 * Regex helpers that cut the first element with a given class out of HTML and strip tags from a
 * fragment.
 */
using System;
using System.Text.RegularExpressions;

namespace Talberix.KSeF.XSL
{
    public class HeaderFooterTools
    {
        public static string GetHtmlSection(string html, string tagname, string classname)
        {
            // The class attribute must follow the tag name. The class value only has to contain
            // classname, and the match stops at the first closing tag of that name.
            Regex regex = new Regex($"<{tagname} class=\"[^\"]*?{classname}[^\"]*?\".*?>(.|\\n)*?</{tagname}>");
            Match match = regex.Match(html);
            if (match.Success)
            {
                return match.Groups[0].Value;
            }
            return null;
        }
        public static string StripTags(string html)
        {
            return Regex.Replace(html, @"<.*?>", string.Empty);
        }
    }
}
