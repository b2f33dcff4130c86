/*
 * Typed list of tblTR2000Utilizador entities over Sige3Database that adds one load method filtered
 * by a Perfil value.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000UtilizadorList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTR2000Utilizador
	{
		public tblTR2000UtilizadorList( Sige3Database Database )
			: base( Database )
		{
		}

		/// <summary>
		/// Passes the fixed name and Perfil, as the only argument, to LoadFromSP.
		/// </summary>
		public void SelectRowByPerfil( long Perfil )
		{
			LoadFromSP ("tblTR2000Utilizador_clist_SelectRowByPerfil", Perfil);
		}
	}
}
