namespace QuabeLor.Business.Biometria
{
    /// <summary>
    /// User levels and security levels written into the BioStar 1 user headers (BEntryStruct).
    /// </summary>
    public class BSUser
    {
        public enum UserLevel
        {
            USER_NORMAL = 0,
            USER_ADMIN = 1
        }

        public enum UserSecurity
        {
            USER_SECURITY_DEFAULT = 0,
            USER_SECURITY_LOWER = 1,
            USER_SECURITY_LOW = 2,
            USER_SECURITY_NORMAL = 3,
            USER_SECURITY_HIGH = 4,
            USER_SECURITY_HIGHER = 5
        }
    }
}
