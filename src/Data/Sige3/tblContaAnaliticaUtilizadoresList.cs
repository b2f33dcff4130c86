using System;
using QuabeLor.Strings;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract list of analytic-account user links; concrete element types come from T, which must
	/// derive from tblContaAnaliticaUtilizadores.
	/// </summary>
	[Serializable]
	public abstract class tblContaAnaliticaUtilizadoresList<T> : DBEntityListBase<T,Sige3Database>
		where T : tblContaAnaliticaUtilizadores
	{
		#region Constructors

		public tblContaAnaliticaUtilizadoresList(Sige3Database Database) : base(Database)
		{
		}
		#endregion
		
		#region Public Methods
		// <summary>
		// SelectByrefContaAnalitica a tblContaAnaliticaUtilizadoresList object from the tblContaAnaliticaUtilizadores Table, filtered by refContaAnalitica
		// </summary>
		public void SelectByrefContaAnalitica(System.Int64 refContaAnalitica)
		{
			// Each selector loads rows through a stored procedure named after the filter column,
			// passing the single Int64 key as its only argument.
			LoadFromSP("tblContaAnaliticaUtilizadores_SelectByrefContaAnalitica", refContaAnalitica);
		}
		// <summary>
		// SelectByrefAno a tblContaAnaliticaUtilizadoresList object from the tblContaAnaliticaUtilizadores Table, filtered by refAno
		// </summary>
		public void SelectByrefAno(System.Int64 refAno)
		{
			// Same pattern as SelectByrefContaAnalitica; the procedure name and its one parameter
			// must match the database definition exactly.
			LoadFromSP("tblContaAnaliticaUtilizadores_SelectByrefAno", refAno);
		}
		// <summary>
		// SelectByrefTurma a tblContaAnaliticaUtilizadoresList object from the tblContaAnaliticaUtilizadores Table, filtered by refTurma
		// </summary>
		public void SelectByrefTurma(System.Int64 refTurma)
		{
			LoadFromSP("tblContaAnaliticaUtilizadores_SelectByrefTurma", refTurma);
		}
		// <summary>
		// SelectByrefTurmaCiclo a tblContaAnaliticaUtilizadoresList object from the tblContaAnaliticaUtilizadores Table, filtered by refTurmaCiclo
		// </summary>
		public void SelectByrefTurmaCiclo(System.Int64 refTurmaCiclo)
		{
			// Filters by class cycle rather than by class; see SelectByrefTurma for the class
			// filter.
			LoadFromSP("tblContaAnaliticaUtilizadores_SelectByrefTurmaCiclo", refTurmaCiclo);
		}
		// <summary>
		// SelectByrefUtilizadorGrupo a tblContaAnaliticaUtilizadoresList object from the tblContaAnaliticaUtilizadores Table, filtered by refUtilizadorGrupo
		// </summary>
		public void SelectByrefUtilizadorGrupo(System.Int64 refUtilizadorGrupo)
		{
			LoadFromSP("tblContaAnaliticaUtilizadores_SelectByrefUtilizadorGrupo", refUtilizadorGrupo);
		}
		#endregion
		
		#region ObjectSQL methods
		
		#endregion
		#region CollectionViewSQL methods
		
		#endregion
		#region Implemented methods
		#endregion
	}
}
