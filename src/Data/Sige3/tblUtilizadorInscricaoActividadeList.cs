/*
 * Loads tblUtilizadorInscricaoActividade rows into the list through the inherited LoadFromSP, each
 * method supplying a procedure name and its arguments as a positional array. The four SelectByref
 * methods pass one reference to the plain procedures, and the _clist_ methods filter by
 * combinations of refActividadeTurma, refActividade, refUtilizador and a year value.
 */
using System;
using QuabeLor;


namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblUtilizadorInscricaoActividadeList<T> : DBEntityListBase<T, Sige3Database> where T : tblUtilizadorInscricaoActividade
	{
		public tblUtilizadorInscricaoActividadeList(Sige3Database Database) : base(Database) { }
		
		public void SelectByrefUtilizador(long refUtilizador)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_SelectByrefUtilizador", new object[]
			{
				refUtilizador
			});
		}
		
		public void SelectByrefActividade(long refActividade)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_SelectByrefActividade", new object[]
			{
				refActividade
			});
		}
		
		public void SelectByrefActividadeTurma(long refActividadeTurma)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_SelectByrefActividadeTurma", new object[]
			{
				refActividadeTurma
			});
		}
		
		public void SelectByrefAnoLectivo(long refAnoLectivo)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_SelectByrefAnoLectivo", new object[]
			{
				refAnoLectivo
			});
		}
		
		/// <summary>
		/// refActividadeTurma goes first and the year second; swapping the two longs would still
		/// compile but send each value to the other procedure parameter.
		/// </summary>
		public void SelectByActividadeTurmaAnoLectivo(long refActividadeTurma, long anoLectivo)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectByActividadeTurmaAnoLectivo", new object[]
			{
				refActividadeTurma,
				anoLectivo
			});
		}
		
		public void SelectByUtilizadorAnoLectivo(long refUtilizador, long anolectivoid)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectByUtilizadorAnoLectivo", new object[]
			{
				refUtilizador,
				anolectivoid
			});
		}
		
		/// <summary>
		/// Unlike SelectByUtilizadorAnoLectivo, the second argument is a DateTime start rather than
		/// a long year ID.
		/// </summary>
		public void SelectByUtilizadorAnoLectivoHistorico(long refUtilizador, DateTime anolectivoinicio)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectByUtilizadorAnoLectivoHistorico", new object[]
			{
				refUtilizador,
				anolectivoinicio
			});
		}
		
		/// <summary>
		/// The Inscritos methods and the Pendentes methods below take the same single reference but
		/// call separate procedures.
		/// </summary>
		public void SelectInscritosByActividade(long refActividade)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectInscritosByActividade", new object[]
			{
				refActividade
			});
		}
		
		public void SelectInscritosByActividadeTurma(long refActividadeTurma)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectInscritosByActividadeTurma", new object[]
			{
				refActividadeTurma
			});
		}
		
		/// <summary>
		/// Same two arguments, in the same order, as SelectByActividadeTurmaAnoLectivo.
		/// </summary>
		public void SelectInscritosByActividadeTurmaAnoLectivo(long refActividadeTurma, long anoLectivo)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectInscritosByActividadeTurmaAnoLectivo", new object[]
			{
				refActividadeTurma,
				anoLectivo
			});
		}
		
		public void SelectPendentesByActividade(long refActividade)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectPendentesByActividade", new object[]
			{
				refActividade
			});
		}
		
		public void SelectPendentesByActividadeTurma(long refActividadeTurma)
		{
			base.LoadFromSP("tblUtilizadorInscricaoActividade_clist_SelectPendentesByActividadeTurma", new object[]
			{
				refActividadeTurma
			});
		}
	}
}
