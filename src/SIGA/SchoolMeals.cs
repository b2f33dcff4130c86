namespace QuabeLor.SIGA
{
    /// <summary>
    /// Payload of SIGA/GetSchoolMeals: the meals of the day, per user and unit.
    /// </summary>
    public class SchoolMeals
    {
        public UserMeals[] ListUserMeals { get; set; }
    }
}
