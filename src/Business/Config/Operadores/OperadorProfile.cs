using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Profiles;

namespace QuabeLor.Business.Config.Operadores
{
    /// <summary>
    /// A security profile given to an operator.
    /// </summary>
    public class OperadorProfile : secOperadorProfile
    {
        private Profile _perfil;

        public OperadorProfile(Sige3Database db) : base(db) { }

        public Profile Perfil
        {
            get
            {
                if (_perfil == null) _perfil = Profile.GetByID(refSecurityProfile);
                return _perfil;
            }
        }

        /// <summary>
        /// The profile's name ("" when it is missing).
        /// </summary>
        public string PerfilNome
        {
            get { return Perfil == null ? "" : Perfil.Nome; }
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new OperadorProfileList(Database);
        }
    }
}
