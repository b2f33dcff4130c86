/*
 * Typed list of automatic-entry log rows that fills itself by running a stored procedure through
 * LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEntradaAutomaticaRegistoList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntradaAutomaticaRegisto
	{
		public tblEntradaAutomaticaRegistoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByData(DateTime data)
		{
			// The date is passed as the procedure's only argument.
			LoadFromSP("tblEntradaAutomaticaRegisto_clist_SelectRowByData", data);
		}
	}
}
