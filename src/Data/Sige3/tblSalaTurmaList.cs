//    
// Generated 15/06/2018 09:58:10
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2609
//

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe DBEntityBase do Objecto de Negócio tblSalaTurmaList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblSalaTurmaList<T> : DBEntityListBase<T,Sige3Database> where T : tblSalaTurma
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblSalaTurmaList(Sige3Database Database) : base(Database)
		{
		 
		}

        //** SP SelectRowBySala
        /// <summary>
        /// Executar SP SelectRowBySala.
        /// </summary>
        public void SelectRowBySala(long salaid) 
        {
            // This loads the timetable rows for one room ID. Which rows are included is decided by
            // the procedure.
            LoadFromSP( "tblSalaTurma_clist_SelectRowBySala",new object[]{salaid});
        }
    }
}
