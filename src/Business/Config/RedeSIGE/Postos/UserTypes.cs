namespace QuabeLor.Business.Config.RedeSIGE.Postos
{
    /// <summary>
    /// A licence region code that SCola compares with the int Licenca.Regiao.
    /// </summary>
    public static class UserTypes
    {
        /// <summary>
        /// 2: the code shows no number for it; 2 is the one foreign region code (Licenca counts
        /// 2 and up as foreign) that no other name takes.
        /// </summary>
        public const int SedeEvdaNex = 2;
    }
}
