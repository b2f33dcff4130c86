/*
 * Loads typed collections of tblNotasUtilizador records through LoadFromSP. Selection is by the
 * user school-year reference, by user with a year value, or as a whole list. Arguments are passed
 * positionally in the order the method receives them.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Data.Common;
using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// List of tblNotasUtilizadors objects collection
	/// </summary>
	[Serializable()]
	public abstract class tblNotasUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : tblNotasUtilizador
	{
		public tblNotasUtilizadorList(Sige3Database Database) : base(Database) {}
		public void SelectByrefUtilizadorAnoLectivo(long refUtilizadorAnoLectivo) {
			this.LoadFromSP("tblNotasUtilizador_SelectByrefUtilizadorAnoLectivo", refUtilizadorAnoLectivo);
		}
		/// <summary>
		/// Passes the year as long, whereas the two SelectByUtilizadorAnoLectivo methods below pass
		/// it as int.
		/// </summary>
		public void SelectByUtilizador(long UtilizadorID, long anolectivo) {
			this.LoadFromSP("tblNotasUtilizador_clist_SelectByUtilizador", UtilizadorID, anolectivo);
		}
		/// <summary>
		/// Sends the user ID then Ano as an int to the list procedure for user and year.
		/// </summary>
		public void SelectByUtilizadorAnoLectivo(long UtilizadorID, int Ano) {
			this.LoadFromSP("tblNotasUtilizador_clist_SelectByUtilizadorAnoLectivo", UtilizadorID, Ano);
		}
		/// <summary>
		/// Same arguments as SelectByUtilizadorAnoLectivo, but calls the procedure whose name ends
		/// in Import.
		/// </summary>
		public void SelectByUtilizadorAnoLectivoImport(long UtilizadorID, int Ano) {
			this.LoadFromSP("tblNotasUtilizador_clist_SelectByUtilizadorAnoLectivoImport", UtilizadorID, Ano);
		}
		public void SelectRowAll1() {
			this.LoadFromSP("tblNotasUtilizador_clist_SelectRowAll1");
		}
	}
}
