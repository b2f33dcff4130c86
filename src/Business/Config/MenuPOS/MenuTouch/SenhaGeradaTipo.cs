namespace QuabeLor.Business.Config.MenuPOS.MenuTouch
{
    /// <summary>
    /// The kind of meal ticket a preparation routine generated for a document (0 = none).
    /// </summary>
    public static class SenhaGeradaTipo
    {
        public const int PrevF = 1;
        public const int FPost = 2;
    }
}
