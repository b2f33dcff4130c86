/*
 * Typed list base for tblTR2000Perfil entities, binding DBEntityListBase to Sige3Database with no
 * extra load methods.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTR2000PerfilList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTR2000Perfil
	{
		public tblTR2000PerfilList( Sige3Database Database )
			: base( Database )
		{
		}
	}
}
