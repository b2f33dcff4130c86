/*
 * Typed list of tblTR2000PontoAcesso entities over Sige3Database that adds one load method
 * filtered by a Perfil value.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000PontoAcessoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTR2000PontoAcesso
	{
		public tblTR2000PontoAcessoList( Sige3Database Database )
			: base( Database )
		{
		}

		/// <summary>
		/// Passes the fixed name and Perfil, as the only argument, to LoadFromSP.
		/// </summary>
		public void SelectRowbyPerfil( long Perfil )
		{
			LoadFromSP ("tblTR2000PontoAcesso_clist_SelectRowbyPerfil", Perfil);
		}
	}
}
