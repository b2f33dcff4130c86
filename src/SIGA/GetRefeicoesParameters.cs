namespace QuabeLor.SIGA
{
    /// <summary>
    /// Body of SIGA/GetSchoolMeals: the school's MISI code and the day, as "yyyy-MM-ddTHH:mm:ss.fffZ".
    /// </summary>
    public class GetRefeicoesParameters
    {
        public int MisiCode { get; set; }
        public string PickDay { get; set; }
    }
}
