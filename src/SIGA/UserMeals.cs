namespace QuabeLor.SIGA
{
    /// <summary>
    /// The meals of one user in one unit (1 breakfast, 2 lunch, 3 snack ...).
    /// </summary>
    public class UserMeals
    {
        public long IdUserSIGA { get; set; }
        public int IdUnit { get; set; }
        public UserMealDay[] Days { get; set; }
    }
}
