#region Using Directives


using System;
using System.Data.Common;

using QuabeLor.Data;

#endregion
namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Loads subject lists. Arguments are positional and must follow each procedure's parameter
	/// order.
	/// </summary>
	[Serializable]
	public abstract class tblDisciplinaList< T >
		: DBEntityListBase< T, Sige3Database > where T : tblDisciplina
	{
		// Constructor...
		public tblDisciplinaList( Sige3Database Database )
		: base( Database ){}

		/// Load SELECT - tblDisciplina_clist_SelectRowAll1
		/// Summary SELECT - Esta rotina é usada para selecionar todas as disciplinas existentes.
		public void SelectRowAll1()
		{
		    LoadFromSP( "tblDisciplina_clist_SelectRowAll1"  );
		}

		/// Load SELECT - tblDisciplina_clist_SelectRowAllOrderByNome
		/// Summary SELECT - Esta rotina é usada para selecionar todas as disciplinas existentes.
		public void SelectRowAllOrderByNome()
		{
		    LoadFromSP( "tblDisciplina_clist_SelectRowAllOrderByNome"  );
		}

		///<summary>
		/// Load SELECT - tblDisciplina_clist_SelectRowByE360ID
		/// </summary>
		public void SelectRowByE360ID( String E360ID )
		{
		    // The lookup uses the E360ID code string.
		    LoadFromSP( "tblDisciplina_clist_SelectRowByE360ID" , 
		        E360ID );
		}

		///<summary>
		/// Load SELECT - tblDisciplina_clist_SelectRowByExternalID
		/// </summary>
		public void SelectRowByExternalID( String ExternalID )
		{
		    // The lookup uses the ExternalID code string.
		    LoadFromSP( "tblDisciplina_clist_SelectRowByExternalID" , 
		        ExternalID );
		}

		/// <summary>
		/// Load SELECT - tblDisciplina_clist_SelectRowByProfessorID
		/// Summary SELECT - Esta rotina é usada para selecionar todas as disciplinas que o professor tem listadas
		/// </summary>
		public void SelectRowByProfessorID( Int64 ProfessorID, Int64 anolectivoid )
		{
		    // ProfessorID comes first, then the academic-year id. Swapping them would still
		    // compile, because both are Int64.
		    LoadFromSP( "tblDisciplina_clist_SelectRowByProfessorID" , 
		        ProfessorID, anolectivoid  );
		}

		/// <summary>
		/// Load SELECT - tblDisciplina_clist_SelectRowByTurmaID
		/// Summary SELECT - Esta rotina é usada para selecionar todas as disciplinas que uma turma tem atribuida.
		/// </summary>
		public void SelectRowByTurmaID( Int64 TurmaID )
		{
		    LoadFromSP( "tblDisciplina_clist_SelectRowByTurmaID" , 
		        TurmaID  );
		}
		/// Load SELECT - tblDisciplina_clist_SelectRowByUtilizadorID
		/// Summary SELECT - Esta rotina é usada para selecionar todas as disciplinas atribuidas a um determinado utilizador do sistema
		public void SelectRowByUtilizadorID( Int64 UtilizadorID )
		{
		    // Filters by the system user id.
		    LoadFromSP( "tblDisciplina_clist_SelectRowByUtilizadorID" , 
		        UtilizadorID  );
		}
	}
}
