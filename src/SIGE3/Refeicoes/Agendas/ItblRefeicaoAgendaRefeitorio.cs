namespace QuabeLor.Sige3.Refeicoes.Agendas
{
    /// <summary>
    /// A link of a meal schedule to a canteen.
    /// </summary>
    public interface ItblRefeicaoAgendaRefeitorio
    {
    }
}
