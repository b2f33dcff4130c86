namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// UtilizadorGrupo: why the last CanUpdate / CanDelete refused, and the cached objects.
    /// </summary>
    public partial class UtilizadorGrupo
    {
        public enum Errors
        {
            none,
            NomeNull,
            TipoSeleccionar,
            UtilizadoresNotNull,
            SubsidioNull,
            PerfilEscalaoNull
        }

        public Errors Error;

        private QuabeLor.Business.Escaloes.dbEscalao _escalao;
        private QuabeLor.Business.Utilizadores.UtilizadorList _utilizadores;
        private QuabeLor.Business.ControloAcessos.AcessoRegraList _Regras;
        private QuabeLor.Business.TempoIO.HorarioUtilizadoresGrupo _HorarioUtilizadoresGrupo;

        /// <summary>
        /// The stored copy, kept by CarregarObjetoBD for RegistarBiometria.
        /// </summary>
        private UtilizadorGrupo utilizadorGrupoDB;
    }
}
