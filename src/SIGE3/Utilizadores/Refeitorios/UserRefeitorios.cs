using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Utilizadores.Refeitorios
{
    /// <summary>
    /// The canteens of a user.
    /// </summary>
    public class UserRefeitorios
    {
        private readonly Utilizador _ut;
        private RefeitorioList _refeitorios;

        public UserRefeitorios(Utilizador ut)
        {
            _ut = ut;
        }

        /// <summary>
        /// Loaded on first use and kept.
        /// </summary>
        public RefeitorioList Refeitorios
        {
            get
            {
                if (_refeitorios == null) _refeitorios = _ut.GetRefeitorios();
                return _refeitorios;
            }
        }
    }
}
