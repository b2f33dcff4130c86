namespace QuabeLor
{
    /// <summary>
    /// Texts of amounts as the application shows them.
    /// </summary>
    public static class DecimalExtensions
    {
        /// <summary>
        /// Two decimal places in the Portuguese culture (MioConv.ToStr).
        /// </summary>
        public static string ToStr(this decimal valor)
        {
            return MioConv.ToStr(valor);
        }

        /// <summary>
        /// An amount of money with the currency sign (MioConv.MoneyToStr).
        /// </summary>
        public static string MoneyToStr(this decimal valor)
        {
            return MioConv.MoneyToStr(valor);
        }
    }
}
