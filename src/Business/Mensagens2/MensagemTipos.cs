namespace QuabeLor.Business.Mensagens2
{
    /// <summary>
    /// The MensagemTipos values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use.
    /// </remarks>
    public enum MensagemTipos
    {
        Comunicado = 0,
        Informativa = 1,
        Mensagem = 2,
        Pergunta = 3
    }
}
