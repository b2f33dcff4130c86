namespace QuabeLor.Business.Biometria.enums
{
    /// <summary>
    /// The TransferTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum TransferTipos
    {
        Normal = 0,
        ClearTodosUtilizadores = 1,
        ResetTerminal = 2,
        CheckLigacao = 3,
        SetData = 4,
        SendDia = 5,
        ApagarUtilizador = 6,
        CriaUtilizador = 7,
        ImportaUtilizador = 8,
        ImportarSeNovo = 9,
        ScanTemplate = 10,
        AbrirPorta = 11,
        StopLigacao = 12,
        StartLigacao = 13,
        NormalAccessGroupValidadoExport = 14,
        SetAccessGroup = 15,
        ExportUtilizadores = 16,
        ImportUtilizadores = 17,
        DeleteProcesso = 18,
        DeleteCartao = 19,
        NormalAccessGroupValidado = 20
    }
}
