namespace QuabeLor.Business.Refeicoes
{
    /// <summary>
    /// A canteen (Refeitorio).
    /// </summary>
    public interface ItblRefeitorio
    {
        long ID { get; }
        string Nome { get; }

        /// <summary>
        /// A list that holds only this canteen.
        /// </summary>
        ItblRefeitorioList GetAsList();
    }
}
