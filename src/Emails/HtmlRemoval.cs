using System.Text.RegularExpressions;

namespace QuabeLor.Emails {
    /// <summary>
    /// Strips HTML tags from a text, for the plain-text part of a mail.
    /// </summary>
    public static class HtmlRemoval {
        static readonly Regex _htmlRegex = new Regex("<.*?>", RegexOptions.Compiled);

        /// <summary>
        /// Removes every tag ("&lt;b&gt;x&lt;/b&gt;" gives "x") with one compiled regex. Null gives "".
        /// </summary>
        public static string StripTagsRegexCompiled(string source) {
            if (source == null)
                return "";
            return _htmlRegex.Replace(source, string.Empty);
        }
    }
}
