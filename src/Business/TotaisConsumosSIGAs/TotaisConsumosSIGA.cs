/*
 * Business-layer entity for monthly consumption totals, adding only a database-bound constructor
 * to its table base.
 */
using QuabeLor.Copyright;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.TotaisConsumosSIGAs {
	public class TotaisConsumosSIGA : tblTotaisConsumosSIGA {
		public TotaisConsumosSIGA(Sige3Database db) : base(db) { }
	}
}
