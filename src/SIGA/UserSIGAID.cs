namespace QuabeLor.SIGA
{
    /// <summary>
    /// Body of SIGA/GetUserBalance: the user's id on the platform.
    /// </summary>
    public class UserSIGAID
    {
        public int IdUserSIGA { get; set; }
    }
}
