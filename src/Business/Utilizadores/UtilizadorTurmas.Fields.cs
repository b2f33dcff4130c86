using QuabeLor.Business.Turmas;

namespace QuabeLor.Business.Utilizadores
{
    /// <summary>
    /// UtilizadorTurmas: the user whose classes these are and the link rows.
    /// </summary>
    public partial class UtilizadorTurmas
    {
        private Utilizador _utilizador;
        private TurmaUtilizadorList _lista;
    }
}
