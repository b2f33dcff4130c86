namespace QuabeLor.Business
{
    /// <summary>
    /// A school (Escola).
    /// </summary>
    public interface ItblEscola
    {
        /// <summary>
        /// The deleted state as its number.
        /// </summary>
        int deleted { get; set; }
    }
}
