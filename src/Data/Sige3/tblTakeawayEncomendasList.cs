/*
 * Loads tblTakeawayEncomendas rows by forwarding arguments positionally to named stored procedures
 * through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblTakeawayEncomendas rows.
	/// </summary>
	[Serializable]
	public abstract class tblTakeawayEncomendasList<T> : DBEntityListBase<T, Sige3Database> where T : tblTakeawayEncomendas
	{
		public tblTakeawayEncomendasList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowNotEntregues(DateTime data)
		{
			LoadFromSP("tblTakeawayEncomendas_clist_SelectRowNotEntregues", data);
		}

		public void SelectRowNotEntreguesPosto(long postoID, DateTime data)
		{
			// Here postoID comes before data, while SelectRowNotEntregues takes only the date.
			LoadFromSP("tblTakeawayEncomendas_clist_SelectRowNotEntreguesPosto", postoID, data);
		}

		public void SelectRowByEstado(int estado)
		{
			LoadFromSP("tblTakeawayEncomendas_clist_SelectRowByEstado", estado);
		}

		public void SelectRowByNotEmitido(long postoID, DateTime data)
		{
			// Takes the same postoID and data pair as SelectRowNotEntreguesPosto, in the same
			// order.
			LoadFromSP("tblTakeawayEncomendas_clist_SelectRowByNotEmitido", postoID, data);
		}
	}
}
