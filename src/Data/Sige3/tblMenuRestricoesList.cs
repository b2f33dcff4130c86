/*
 * Holds a generic list of tblMenuRestricoes rows. Its three selectors each pass a stored procedure
 * name and their IDs, in the order given, to the base list's LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuRestricoes rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuRestricoesList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuRestricoes
	{
		public tblMenuRestricoesList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByMenu(long menuID)
		{
			LoadFromSP("tblMenuRestricoes_clist_SelectByMenu", menuID);
		}

		/// <summary>
		/// Only the menu ID and a user ID are sent to this procedure; no other argument is supplied
		/// from here.
		/// </summary>
		public void SelectByMenuEscalaoGrupoClasse(long menuID, long utilizadorID)
		{
			LoadFromSP("tblMenuRestricoes_clist_SelectByMenuEscalaoGrupoClasse", menuID, utilizadorID);
		}

		public void SelectByMenuClasse(long menuID, long classeID)
		{
			LoadFromSP("tblMenuRestricoes_clist_SelectByMenuClasse", menuID, classeID);
		}
	}
}
