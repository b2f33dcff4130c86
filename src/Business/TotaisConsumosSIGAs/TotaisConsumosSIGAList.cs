/*
 * Loads monthly consumption-total rows through the table base's Select and hands back a single
 * business entity, or null when nothing matches.
 */
using System.Linq;
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisConsumosSIGAs {
	public class TotaisConsumosSIGAList : tblTotaisConsumosSIGAList<TotaisConsumosSIGA> {
		public TotaisConsumosSIGAList(Sige3Database db) : base(db) { }
		protected override TotaisConsumosSIGA CreateItem(Sige3Database database) {
			return new TotaisConsumosSIGA(database);
		}

		/// <summary>
		/// Uses the application-wide database rather than a caller-supplied one. If several rows
		/// match mes and ano, only the first one loaded is returned.
		/// </summary>
		public static TotaisConsumosSIGA SelectByMes(int mes, int ano) {
			TotaisConsumosSIGAList ret = new TotaisConsumosSIGAList(Sige3AppBase.Database);
			ret.Select(mes,ano);
			return ret.FirstOrDefault();
		}
	}
}
