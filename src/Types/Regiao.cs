namespace QuabeLor.Types
{
    /// <summary>
    /// Licence region codes, compared with the int Licenca.Regiao.
    /// </summary>
    public static class Regiao
    {
        /// <summary>
        /// 3: VendaDinheiroCliente and ProdutoRefeicao test Licenca.Regiao == 3 where DocExtorno
        /// tests Regiao.Brasil (LicencaPaises.Brasil is 3 too).
        /// </summary>
        public const int Brasil = 3;
    }
}
