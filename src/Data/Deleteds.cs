namespace QuabeLor.Data
{
    /// <summary>
    /// The deleted flag of every stored row, kept as an int in the deleted column.
    /// Values read off the code: every constructor stores 0 as the live state and every delete
    /// path stores 1 ((Deleteds)0 is cast 34 times, the reader casts GetInt32 to it).
    /// A row from InsertTemp is stored as Deleted until the caller's Update sets it live
    /// (Documento.InsertTemp, PostoAplicacao.InsertTemp, which calls it Inactivo).
    /// </summary>
    public enum Deleteds
    {
        /// <summary>A live row.</summary>
        NotDeleted = 0,
        /// <summary>A deleted (or not yet confirmed) row.</summary>
        Deleted = 1,
        /// <summary>
        /// A placeholder that BioBase writes for a terminal log id it gave up importing, so the
        /// id has a row; it is neither a live access nor a deleted one (value chosen here: the
        /// code shows none).
        /// </summary>
        NaoImportado = 2
    }
}
