namespace QuabeLor.Business.VendasSuspensas
{
    /// <summary>
    /// The VendaSuspensaEstados values the tree uses.
    /// </summary>
    /// <remarks>
    /// Stored as an int. Activa is 0, the state a new parked sale is saved in (tblVendaSuspensa's
    /// Estado starts at 0; VendaSuspensaList reads the open ones through its ...Activa
    /// procedures); VendaSuspensa.Close sets Fechada once no line is left open.
    /// </remarks>
    public enum VendaSuspensaEstados
    {
        Activa = 0,
        Fechada = 1
    }
}
