namespace QuabeLor.SIGA
{
    /// <summary>
    /// Reply of SIGA/GetSchoolMeals; its ResponseCode is the plain number (1 is success).
    /// </summary>
    public class Refeicoes
    {
        public int ResponseCode { get; set; }
        public string ResponseMessage { get; set; }
        public SchoolMeals ResponseObject { get; set; }
    }
}
