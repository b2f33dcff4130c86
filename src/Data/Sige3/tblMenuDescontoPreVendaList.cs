/*
 * Loads tblMenuDescontoPreVenda rows either for one menu, or for a menu together with an escalão
 * and a class ID, passed to the stored procedure in the order menu, escalão, class.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMenuDescontoPreVenda rows.
	/// </summary>
	[Serializable]
	public abstract class tblMenuDescontoPreVendaList<T> : DBEntityListBase<T, Sige3Database> where T : tblMenuDescontoPreVenda
	{
		public tblMenuDescontoPreVendaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByMeny(long menuID)
		{
			LoadFromSP("tblMenuDescontoPreVenda_clist_SelectByMeny", menuID);
		}

		public void SelectEscalaoClasse(long menuID, long escalaoID, long classeID)
		{
			LoadFromSP("tblMenuDescontoPreVenda_clist_SelectEscalaoClasse", menuID, escalaoID, classeID);
		}
	}
}
