namespace QuabeLor.Business.Config.Aplicacoes.Operadores
{
    /// <summary>
    /// The OperadorAlertaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum OperadorAlertaTipos
    {
        StockMinimo = 0,
        Sem_espaço_BaseDados = 1,
        Documentos_Pendentes = 2,
        RefeicoesNaoConsumidas = 3
    }
}
