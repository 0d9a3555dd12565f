/*
 * A status code, a description and optional details.
 */
namespace Talberix.KSeF.Communication
{
    public class StatusInfo
    {
        public int code { get; set; }
        public string description { get; set; }
        public string[] details { get; set; }
        /// <summary>
        /// True for any code from 200 to 299 inclusive.
        /// </summary>
        public bool IsSuccesStatus()
        {
            return code >= 200 && code < 300;
        }
        public string Summary()
        {
            return ToString()??"";
        }

        public override string ToString()
        {
            string description = $"{this.code} {this.description}";
            // Details are appended in parentheses and separated by semicolons, e.g. "400 Bad (a;
            // b)".
            if(this.details?.Length > 0) { description += $" ({string.Join("; ", this.details)})"; }
            return description;
        }

    }
}
