namespace QuabeLor.Sige3.Business
{
    public partial class Sige3AppBase
    {
        /// <summary>
        /// The settings of each area of the system (the same as MioApplication.SIGE).
        /// </summary>
        public static QuabeLor.SIGE.SIGE SIGE
        {
            get { return QuabeLor.Business.MioApplication.SIGE; }
        }
    }
}
