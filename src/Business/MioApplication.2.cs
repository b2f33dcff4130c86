using QuabeLor.Business.Config.RedeSIGE.Postos;

namespace QuabeLor.Business
{
    public partial class MioApplication
    {
        /// <summary>
        /// This workstation, kept once found (GetPosto, ClearPosto).
        /// </summary>
        private static Posto _posto;
    }
}
