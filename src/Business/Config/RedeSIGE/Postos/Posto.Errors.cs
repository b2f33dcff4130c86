namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// Posto: why the last CanUpdate / CanDelete refused.
    /// </summary>
    public partial class Posto
    {
        public enum Errors
        {
            none,
            NomeNull,
            InvalidIP,
            NomeNotUnic,
            IPNotUnic,
            CodigoExists,
            ErroDadosExtra,
            AplicacoesNotNull,
            HardWareNotNull,
            TemDocumentos,
            TemMovimentos,
            PostoComSaldo
        }

        public Errors Error;
    }
}
