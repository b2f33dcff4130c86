/*
 * Wraps a Utilizador and forwards the IsIn check to that user's own Acessos object, adding no
 * logic of its own.
 */
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Sige3.Users.Acessos
{
	public class UtilizadorAcessos : QuabeLor.Business.Utilizadores.Acessos.IUtilizador_Acessos
	{
		private QuabeLor.Business.Utilizadores.Utilizador ut;

		internal UtilizadorAcessos(Utilizador ut)
		{
			this.ut = ut;
		}

        public bool IsIn()
        {
            return ut.Acessos.IsIn();
        }
    }
}
