/*
 * Typed list of tiers, filled through LoadFromSP either in full or by one of two string
 * identifiers.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEscaloesList<T> : DBEntityListBase<T, Sige3Database> where T : tblEscaloes
	{
		public tblEscaloesList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowAll1()
		{
			// Loads rows with no filter argument.
			LoadFromSP("tblEscaloes_clist_SelectRowAll1");
		}

		public void SelectRowAllOrderByNome()
		{
			// Also takes no argument; the procedure name says it orders by Nome.
			LoadFromSP("tblEscaloes_clist_SelectRowAllOrderByNome");
		}

		public void SelectRowByE360ID(String E360ID)
		{
			// Matches on E360ID.
			LoadFromSP("tblEscaloes_clist_SelectRowByE360ID", E360ID);
		}

		public void SelectRowByExternalId(String ID)
		{
			// The argument is named ID but is a string, and it is passed as the external
			// identifier to match.
			LoadFromSP("tblEscaloes_clist_SelectRowByExternalId", ID);
		}
	}
}
