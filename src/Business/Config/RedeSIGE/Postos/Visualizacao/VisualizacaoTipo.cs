namespace QuabeLor.Business.Config.RedeSIGE.Postos.Visualizacao
{
    /// <summary>
    /// The VisualizacaoTipo values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum VisualizacaoTipo
    {
        Porteiro = 0,
        Refeitorio = 1
    }
}
