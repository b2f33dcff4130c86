/*
 * Typed list container for tblMBMovimentoErro entities; it adds no selectors of its own.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBMovimentoErroList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBMovimentoErro {

		public tblMBMovimentoErroList(Sige3Database Database) : base(Database) {
		}

	}
}
