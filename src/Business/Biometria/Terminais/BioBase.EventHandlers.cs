using QuabeLor.Business.Biometria.enums;

namespace QuabeLor.Business.Biometria.Terminais
{
    public partial class BioBase
    {
        /// <summary>
        /// Handlers behind the onAccess and onAccessRefeitorio events (BioBase.CheckLogAcesso.cs); RaiseAccess and
        /// RaiseAccessRefeitorio call them.
        /// </summary>
        private EventAccess _onAccess;
        private EventAccessRefeitorio _onAccessRefeitorio;
    }
}
