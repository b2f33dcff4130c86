namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// A per-category rule override of a meal schedule.
    /// </summary>
    public interface ItblRefeicaoAgendaExcepcao
    {
    }
}
