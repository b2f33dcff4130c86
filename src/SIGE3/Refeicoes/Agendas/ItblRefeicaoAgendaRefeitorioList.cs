namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// A list of links of meal schedules to canteens.
    /// </summary>
    public interface ItblRefeicaoAgendaRefeitorioList
    {
    }
}
