/*
 * Holds a DebitosDirectosSEPA value and a DDProcessamentoRetornoList together, both settable.
 */
namespace QuabeLor.DebitosDirectos.Data
{
	public class DDProcessamentoRetornoInfo
	{
		public DebitosDirectosSEPA Sepa { get; set; }
		public DDProcessamentoRetornoList Lista { get; set; }
	}
}
