/*
 * Typed list of delivery detail lines, loaded through LoadFromSP for one parent delivery.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	[Serializable]
	public abstract class tblEntregaIncrementalDetalheList<T> : DBEntityListBase<T, Sige3Database> where T : tblEntregaIncrementalDetalhe
	{
		public tblEntregaIncrementalDetalheList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectByrefEntregaPai(long refEntregaPai)
		{
			// Loads every detail line whose parent delivery reference matches the value passed in.
			LoadFromSP("tblEntregaIncrementalDetalhe_SelectByrefEntregaPai", refEntregaPai);
		}

		public void SelectByrefEntregaPaiComSaldo(long refEntregaPai)
		{
			// Same parent filter, but through a different procedure, whose name marks it as the
			// variant that returns lines with a balance.
			LoadFromSP("tblEntregaIncrementalDetalhe_clist_SelectByrefEntregaPaiComSaldo", refEntregaPai);
		}
	}
}
