namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The AccessTypes values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int.
    /// Nao_saiu to Falta follow EnumT's switch order.
    /// Other spellings of the two directions share their values: a missing history counts as the
    /// last entry (CanAccessSalas returns Entrada_Passagem) or the last exit (AcessoRegraList
    /// returns Output, CanAcess returns Saida), so Entrada_Passagem, Entry, entry, In, Input and
    /// ENTRADA are Entrada, and Output and Saida_Passagem are Saida; Unknow, Unknown, Undefined,
    /// none and Desconhecido are Indefinido.
    /// </remarks>
    public enum AccessTypes
    {
        Nao_saiu = 0,
        Alternar = 1,
        Identificacao = 2,
        Nao_entrou = 3,
        Indefinido = 4,
        Entrada = 5,
        Saida = 6,
        Falta = 7,
        Unknow = Indefinido,
        Automatico = 8,
        Assiduidade = 9,
        none = Indefinido,
        SaidaByAcompanhado = 10,
        entry = Entrada,
        Unknown = Indefinido,
        INVALIDO = 11,
        ENTRADA = Entrada,
        Entry = Entrada,
        In = Entrada,
        Output = Saida,
        Undefined = Indefinido,
        Input = Entrada,
        Dupla_Passagem = 12,
        Dupla_SaidaForçada = 13,
        Identificador = Identificacao,
        Desconhecido = Indefinido,
        Saida_Passagem = Saida,
        Entrada_Passagem = Entrada,
        Denied = 14,
        Invalid = 15,
        Outro = 16,
        Alterar = Alternar,
        PassouSairSemValidar = 17,
        Valid = 18,
        AceitouRegra = 19
    }
}
