/*
 * Typed list loader for tblMBErro entities. Its one selector passes a refMBProcessamento value as
 * the sole stored-procedure parameter through LoadFromSP.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBErroList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBErro {

		public tblMBErroList(Sige3Database Database) : base(Database) {
		}

		public void SelectByrefMBProcessamento(long refMBProcessamento) {
			LoadFromSP("tblMBErro_SelectByrefMBProcessamento", new object[] { refMBProcessamento });
		}
	}
}
