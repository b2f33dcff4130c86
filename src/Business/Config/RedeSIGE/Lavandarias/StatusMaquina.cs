namespace QuabeLor.Business.Config.RedeSIGE.Lavandarias
{
    /// <summary>
    /// The StatusMaquina values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum StatusMaquina
    {
        Livre = 0
    }
}
