/*
 * Read-only list of cash-close detail rows on DBViewBase, filled through LoadFromSP by one of two
 * stored procedures selected by cash close alone or by cash close and posto.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblFechoCaixaDetalhe 
	/// </summary>
	[Serializable]
	public abstract class tblFechoCaixaDetalheList<T> : DBViewBase<T, Sige3Database> where T : tblFechoCaixaDetalhe
	{
		public tblFechoCaixaDetalheList(Sige3Database Database) : base(Database) {}
		

			/// <summary>
			/// Loads every detail row for one cash close; the single ID is passed as the only
			/// procedure parameter.
			/// </summary>
			public void SelectByFechoCaixa(long FechoCaixaID)
		{			this.LoadFromSP("tblFechoCaixaDetalhe_clist_SelectByFechoCaixa", new object[] {FechoCaixaID});
		}
		/// <summary>
		/// Arguments go in positionally, FechoCaixaID first and then PostoID, so swapping them
		/// changes what the procedure receives.
		/// </summary>
		public void SelectByPosto(long FechoCaixaID, long PostoID)
		{			this.LoadFromSP("tblFechoCaixaDetalhe_clist_SelectByPosto", new object[] {FechoCaixaID, PostoID});
		}
	}
}
