/*
 * Read-only list of extended-hours rows on DBViewBase, loaded by one stored procedure that takes a
 * date, a tolerance and a start time.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblGerirProlongamento 
	/// </summary>
	[Serializable]
	public abstract class tblGerirProlongamentoList<T> : DBViewBase<T, Sige3Database> where T : tblGerirProlongamento
	{
		public tblGerirProlongamentoList(Sige3Database Database) : base(Database) {}
		

			/// <summary>
			/// The three values go in positionally as Data, tolerancia, horainicio. tolerancia is
			/// an int whose unit isn't shown here.
			/// </summary>
			public void SelectByData(System.DateTime Data, int tolerancia, System.DateTime horainicio)
		{			this.LoadFromSP("tblGerirProlongamento_clist_SelectByData", new object[] {Data, tolerancia, horainicio});
		}	}
}
