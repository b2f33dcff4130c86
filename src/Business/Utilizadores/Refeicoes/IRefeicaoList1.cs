namespace QuabeLor.Business.Utilizadores.Refeicoes
{
    /// <summary>
    /// A list of a user's meals (RefeicaoList), as the user gives it for consumption.
    /// </summary>
    public interface IRefeicaoList1
    {
        bool Contains(IRefeicao item);
    }
}
