namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// Posto: why the last CanUpdate / CanDelete refused, and the cached objects.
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

        /// <summary>
        /// The workstation GetByNome / GetByIP found last (SetNULL clears it).
        /// </summary>
        private static Posto _posto;

        private PostoSalaList _salalist;

        private QuabeLor.Business.TabelaCodigos.TabelaCodigo _TabelaCodigo;
    }
}
