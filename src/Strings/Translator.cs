namespace QuabeLor.Strings
{
    /// <summary>
    /// Looks a stored caption (a field or filter name) up among the resource keys.
    /// </summary>
    public static class Translator
    {
        /// <summary>
        /// The resource text whose key is the caption; when no key has that name, the caption
        /// itself if keepIfMissing, else an empty string.
        /// </summary>
        public static string Translate(string caption, bool keepIfMissing)
        {
            string text = MioResources.GetString(caption);
            if (text != null) return text;
            return keepIfMissing ? (caption ?? "") : "";
        }
    }
}
