namespace QuabeLor.Business.Documentos
{
    /// <summary>
    /// The DocumentoStatus values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. The code shows no numbers for these members, so they follow the order of
    /// first use. Parcial is the state a document is posted from: a new document starts Normal and
    /// Integracao posts only a Parcial one (Desintegrar sets it back), so the two are one value.
    /// NotIntegrated is that state too: the monthly accounting close (Process.TodosIntegrados)
    /// waits for the documents in it. Confirmado is Integrado, the state Integracao leaves a
    /// posted document in: the IRS totals (IRSTotal.GetByDocumentos) count the Confirmado ones.
    /// Temporario is Normal too: Terceiro's Multibanco receipt is saved Temporario (InsertTemp) and
    /// then posted as it is (UpdateAndIntegrate), which Integracao does only for a Parcial one.
    /// </remarks>
    public enum DocumentoStatus
    {
        NotIntegrated = Normal,
        Normal = 1,
        Anulado = 2,
        Indefinido = 3,
        Temp = 4,
        ValorPendente = 5,
        Integrado = 6,
        Rejeitado = 7,
        Aberto = 8,
        Parcial = Normal,
        Confirmado = Integrado,
        Temporario = Normal,
        Processado = 12
    }
}
