namespace QuabeLor.Business.Utilizadores.Grupos
{
    /// <summary>
    /// UtilizadorGrupo: why the last CanUpdate / CanDelete refused.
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
    }
}
