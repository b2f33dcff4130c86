namespace QuabeLor.SIGA
{
    /// <summary>
    /// Body of SIGA/GetUnits: the school's MISI code.
    /// </summary>
    public class MISI
    {
        public int MisiCode { get; set; }
    }
}
