/*
 * Typed list of BioFeriado rows; SelectRowByUpdateDatas fills it from a stored procedure given two
 * DateTime bounds, passed in the order data, datalimite.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioFeriado rows.
	/// </summary>
	[Serializable]
	public abstract class BioFeriadoList<T> : DBEntityListBase<T, Sige3Database> where T : BioFeriado
	{
		public BioFeriadoList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByUpdateDatas(DateTime data, DateTime datalimite)
		{
			LoadFromSP("BioFeriado_clist_SelectRowByUpdateDatas", data, datalimite);
		}
	}
}
