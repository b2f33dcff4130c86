/*
 * Holds a generic list of tblMultaFaturacao rows. Its one selector passes a day count to a stored
 * procedure as an int, the same type as DiaIni and DiaFim.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of tblMultaFaturacao rows.
	/// </summary>
	[Serializable]
	public abstract class tblMultaFaturacaoList<T> : DBEntityListBase<T, Sige3Database> where T : tblMultaFaturacao
	{
		public tblMultaFaturacaoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByDias(int dias)
		{
			LoadFromSP("tblMultaFaturacao_clist_SelectRowByDias", dias);
		}
	}
}
