/*
 * Typed list base for tblTr2000ExportarFiltro entities over Sige3Database, with no extra load
 * methods.
 */
using System;

using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblTr2000ExportarFiltroList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblTr2000ExportarFiltro
	{
		public tblTr2000ExportarFiltroList( Sige3Database Database )
			: base( Database )
		{
		}
	}
}
