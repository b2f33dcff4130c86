namespace QuabeLor.Types.Enums2
{
    /// <summary>
    /// The AccessValidation values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int: a passage is either refused (0) or let through (5, the number the access
    /// procedures in db/45_acessos.sql read), however the code names it. A passage (UtilizadorAcesso) is let through as Invalid: RegisterAcesso stores
    /// Invalid when the result permits and Valid when it does not, and Permit and the yes icon read
    /// Invalid; the same stored value is read as Nega (AccessResults reports it as Autorizado) and
    /// as Com (WSUtilizadorAcesso.Valido), and bus boarding stores Ok for it. Valido/VALIDO are a
    /// terminal event that went through (BioBase, AcessoEvento's yes icon); Invalido (a terminal
    /// log with no user) and AcessoNegado (a refused boarding) are refused.
    /// </remarks>
    public enum AccessValidation
    {
        Invalido = 0,
        Invalid = 5,
        Valido = Invalid,
        VALIDO = Invalid,
        Nega = Invalid,
        Ok = Invalid,
        Com = Invalid,
        AcessoNegado = Invalido,
        Valid = Invalido
    }
}
