/*
 * Adds only a constructor to DBEntityListBase for enumCartaoTipoTecnologia; all loading members
 * are the inherited ones.
 */
using System;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class enumCartaoTipoTecnologiaList<T> : DBEntityListBase<T, Sige3Database> where T : enumCartaoTipoTecnologia
	{
		#region Construtores

		public enumCartaoTipoTecnologiaList(Sige3Database Database) : base(Database) {}

		#endregion // Construtores
	}
}
