/*
 * Typed list of tblCartaoInfo rows built on DBViewBase rather than the entity list base; it loads
 * through a single stored procedure.
 */
using System;

namespace QuabeLor.Data.Sige3
{
	[global::System.Serializable()]
	public abstract class tblCartaoInfoList<T>
		: DBViewBase<T, Sige3Database> where T : tblCartaoInfo
	{
		
		public tblCartaoInfoList(Sige3Database Database)
			: base(Database)
		{
	    }
		
		/// <summary>
		/// All ten filters go to tblCartaoInfo_clist_Select in the order of this signature,
		/// including the bool flags SemTurma and Livre; reordering the parameters changes which
		/// procedure argument receives each value.
		/// </summary>
		public  void Select(long GrupoID, long TurmaID, bool SemTurma, long Establecimento, long Regime, long Ciclo, long Ano, bool Livre, long Utilizador, long anolectivo)
		{
			this.LoadFromSP("tblCartaoInfo_clist_Select", GrupoID, TurmaID, SemTurma, Establecimento, Regime, Ciclo, Ano, Livre, Utilizador, anolectivo);
		}

	}

}
