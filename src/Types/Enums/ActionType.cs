namespace QuabeLor.Types.Enums
{
    /// <summary>
    /// The ActionType values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum ActionType
    {
        Acesso = 0,
        Select = 1,
        OnlyRead = 2,
        ControloAcessoEspecifico = 3,
        AddActionToParameters = 4,
        none = 5
    }
}
