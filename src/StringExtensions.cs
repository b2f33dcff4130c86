namespace QuabeLor
{
    /// <summary>
    /// Conversions of texts, as MioConv does them (0 when the text is not a number).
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

        /// <summary>
        /// The date and time the text holds (as DateTimeToStr writes it); DateTime.MinValue when
        /// it holds none.
        /// </summary>
        public static System.DateTime ToDateTime(this string texto)
        {
            return MioConv.ToDateTime(texto);
        }
    }
}
