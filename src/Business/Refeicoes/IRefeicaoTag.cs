namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A mark a caller attaches to the meals it books or cancels (e.g. the sale that made them).
    /// </summary>
    public interface IRefeicaoTag
    {
    }
}
