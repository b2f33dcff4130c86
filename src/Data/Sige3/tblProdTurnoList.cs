/*
 * Typed list of tblProdTurno rows; this part only forwards the database to DBEntityListBase, and
 * its queries are in the other part.
 */
using System;
using System.Data.SqlClient;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblProdTurnoList<T>
		: DBEntityListBase<T, Sige3Database> where T : tblProdTurno
	{

		public tblProdTurnoList( Sige3Database Database )
			: base( Database )
		{
		}


	}
}
