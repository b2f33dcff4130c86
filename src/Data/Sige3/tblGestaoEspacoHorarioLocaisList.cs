/*
 * List of schedule-to-location rows on DBEntityListBase, filled through LoadFromSP by a stored
 * procedure keyed on one schedule ID.
 */
using System;
using System.Data.SqlClient;
using QuabeLor.Data;
using QuabeLor.Strings;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// the main class to be inherited by tblGestaoEspacoHorarioLocais 
	/// </summary>
	[Serializable]
	public abstract class tblGestaoEspacoHorarioLocaisList<T> : DBEntityListBase<T, Sige3Database> where T : tblGestaoEspacoHorarioLocais
	{
		public tblGestaoEspacoHorarioLocaisList(Sige3Database Database) : base(Database) {}
		

			/// <summary>
			/// The single id is passed as the procedure's only parameter; the procedure name
			/// suggests it filters by schedule.
			/// </summary>
			public void SelectRowByHorario(long id)
		{			this.LoadFromSP("tblGestaoEspacoHorarioLocais_clist_SelectRowByHorario", new object[] {id});
		}	}
}
