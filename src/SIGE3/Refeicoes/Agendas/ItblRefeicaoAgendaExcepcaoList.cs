namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// A list of per-category rule overrides of meal schedules.
    /// </summary>
    public interface ItblRefeicaoAgendaExcepcaoList
    {
    }
}
