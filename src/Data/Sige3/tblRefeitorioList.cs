/*
 * Offers lookup methods that each pass a fixed name and an argument array to LoadFromSP to fill a
 * list of tblRefeitorio subclass rows. Each array is built positionally from the method's
 * parameters, so its order must match what the named lookup expects.
 */
using System;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class tblRefeitorioList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeitorio {

		#region Constructors

		public tblRefeitorioList(Sige3Database Database) : base(Database) {

		}

		#endregion

		public void SelectByrefEstabelecimento(Int64 refEstabelecimento) {
			LoadFromSP("tblRefeitorio_SelectByrefEstabelecimento", new Object[] { refEstabelecimento});
		}

		/// <summary>
		/// Three arguments in the order product ID, date, period; the date is passed as given,
		/// without the GetValidDateTime step the entity classes apply.
		/// </summary>
		public void SelectByMarcacao(Int64 ProdutoID, DateTime data, Int64 Periodo) {
			LoadFromSP("tblRefeitorio_clist_SelectByMarcacao", new Object[] { ProdutoID, data, Periodo});
		}

		public void SelectByMarcacaoData(DateTime data, Int64 Periodo) {
			LoadFromSP("tblRefeitorio_clist_SelectByMarcacaoData", new Object[] { data, Periodo});
		}

		public void SelectByMarcacaoUtilizador(Int64 UtilizadorID, DateTime data, Int64 Periodo) {
			LoadFromSP("tblRefeitorio_clist_SelectByMarcacaoUtilizador", new Object[] { UtilizadorID, data, Periodo});
		}

		public void SelectRowByBTerminal(Int64 ID) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByBTerminal", new Object[] { ID });
		}

		public void SelectRowByMenu(Int64 menuid) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByMenu", new Object[] { menuid });
		}

		public void SelectRowByPosto(Int64 postoID) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByPosto", new Object[] { postoID });
		}

		/// <summary>
		/// postoID comes before menuid in the array; swapping them would send each value to the
		/// other's slot.
		/// </summary>
		public void SelectRowByPostoMenu(Int64 postoID, Int64 menuid) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByPostoMenu", new Object[] { postoID, menuid });
		}

		public void SelectRowByRefeicaoAgenda(Int64 ID) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByRefeicaoAgenda", new Object[] { ID });
		}

		public void SelectRowByUtilizador(Int64 ID) {
			LoadFromSP("tblRefeitorio_clist_SelectRowByUtilizador", new Object[] { ID });
		}
	}

}
