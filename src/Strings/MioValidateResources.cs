namespace QuabeLor.Strings
{
    /// <summary>
    /// The validation texts. The tree names only its two groups, as alias targets.
    /// </summary>
    public static class MioValidateResources
    {
        /// <summary>
        /// Texts of comparisons between two values.
        /// </summary>
        public static class ValidadeCompare
        {
        }

        /// <summary>
        /// Texts of date checks.
        /// </summary>
        public static class ValidateDate
        {
        }
    }
}
