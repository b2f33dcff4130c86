/*
 * Wraps one lookup that fills a list of tblRefeicaoRegra subclass rows by passing an ID to
 * LoadFromSP under a fixed name.
 */
using System;

namespace QuabeLor.Data.Sige3 {
	[Serializable]
	public abstract class tblRefeicaoRegraList<T> : DBEntityListBase<T, Sige3Database> where T : tblRefeicaoRegra {

		#region Constructors

		public tblRefeicaoRegraList(Sige3Database Database) : base(Database) {

		}

		#endregion

		public void SelectRowByRefeicaoAgenda(Int64 ID) {
			LoadFromSP("tblRefeicaoRegra_clist_SelectRowByRefeicaoAgenda", new Object[] { ID });
		}
	}

}
