namespace QuabeLor
{
    /// <summary>
    /// Number conversions of texts, as MioConv does them (0 when the text is not a number).
    /// </summary>
    public static class StringExtensions
    {
        public static int ToInt(this string texto)
        {
            return MioConv.ToInt(texto);
        }

        public static long ToLong(this string texto)
        {
            return MioConv.ToLong(texto);
        }
    }
}
