namespace QuabeLor.Emails
{
    /// <summary>
    /// The EmailAlertaTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow EnumT's switch
    /// order, then the order of first use.
    /// </remarks>
    public enum EmailAlertaTipos
    {
        Terminais_offline = 0,
        Documentos_Pendentes = 1,
        Compra_refeicao_multa = 2,
        RelatorioAssiduidadeIndividual = 3
    }
}
