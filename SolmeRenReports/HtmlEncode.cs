/*
 * Two static helpers HTML-encode text through WebUtility.HtmlEncode, so attribute and content
 * encoding produce the same output.
 */
using System.Net;

namespace SolmeRenReports
{
    public class HtmlEncode
    {
        public static string EncodeAttribute(string unsafeText)
        {
            return WebUtility.HtmlEncode(unsafeText);
        }

        public static string EncodeContent(string unsafeText)
        {
            return WebUtility.HtmlEncode(unsafeText);
        }
    }
}
