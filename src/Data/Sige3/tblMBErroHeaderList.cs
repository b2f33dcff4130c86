/*
 * Typed list loader for tblMBErroHeader entities. Each selector passes its argument as the only
 * element of the parameter array of a named stored procedure, through the inherited LoadFromSP.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBErroHeaderList<T> : DBEntityListBase<T, Sige3Database> where T : tblMBErroHeader {

		public tblMBErroHeaderList(Sige3Database Database) : base(Database) {
		}

		public void SelectByrefMBProcessamento(long refMBProcessamento) {
			LoadFromSP("tblMBErroHeader_SelectByrefMBProcessamento", new object[] { refMBProcessamento });
		}
		/// <summary>
		/// Passes the DateTime unchanged; any filtering by it is left to the procedure.
		/// </summary>
		public void SelectLastReceived(System.DateTime data) {
			LoadFromSP("tblMBErroHeader_clist_SelectLastReceived", new object[] { data });
		}
		public void SelectRowByIDFicheiro(string ficheiro) {
			LoadFromSP("tblMBErroHeader_clist_SelectRowByIDFicheiro", new object[] { ficheiro });
		}

	}
}
