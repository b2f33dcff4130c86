/*
 * Lists one user's UtilizadorEscalaoRequerimento records, always querying the shared database held
 * by Sige3AppBase.
 */
namespace QuabeLor.Sige3.Users.Escaloes.Requerimentos
{
	public class GestorUserEscalaoRequerimentos
	{
		public static UtilizadorEscalaoRequerimentoList ListByUtilizador(QuabeLor.Business.Utilizadores.Utilizador ut)
		{
			return UtilizadorEscalaoRequerimentoList.SelectByUtilizador(QuabeLor.Sige3.Business.Sige3AppBase.Database, ut);
		}
	}
}
