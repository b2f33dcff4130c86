namespace QuabeLor.Types
{
    /// <summary>
    /// Licence region codes under another name (Terceiro compares them with Licenca.Regiao).
    /// </summary>
    public static class Regioes
    {
        /// <summary>
        /// 1, the home region (LicencaPaises.Portugal): Terceiro applies the Portuguese NIF rules
        /// only in it.
        /// </summary>
        public const int Lisboa = 1;
    }
}
