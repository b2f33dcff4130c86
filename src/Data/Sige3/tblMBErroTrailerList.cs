/*
 * Typed list loader for tblMBErroTrailer entities. It selects by refMBProcessamento through one
 * stored procedure via LoadFromSP.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBErroTrailerList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBErroTrailer {

		public tblMBErroTrailerList(Sige3Database Database) : base(Database) {
		}
		public void SelectByrefMBProcessamento(long refMBProcessamento) {
			LoadFromSP("tblMBErroTrailer_SelectByrefMBProcessamento", new object[] { refMBProcessamento });
		}
	}
}
