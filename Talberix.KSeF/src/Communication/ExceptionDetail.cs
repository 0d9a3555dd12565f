/*
 * One error entry: a code, a description and optional detail strings.
 */
using System;

namespace Talberix.KSeF.Communication
{
    public class ExceptionDetail
    {
        public string exceptionCode { get; set; }
        public string exceptionDescription { get; set; }
        public String[] details { get; set; }
        /// <summary>
        /// Joins code and description with a space; details are left out, e.g. "E1 Bad input".
        /// </summary>
        public override string ToString()
        {
            return $"{this.exceptionCode} {this.exceptionDescription}";
        }

    }
}
