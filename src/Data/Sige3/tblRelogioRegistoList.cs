//    
// Generated 25/01/2017 15:29:58
// by:		versus 9.9.9.9	R=2000873
// Driver:	CSharp	R=2000873
//

using System;
using System.Collections.Generic;
using System.Data.SqlClient;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe DBEntityBase do Objecto de Negócio tblRelogioRegistoList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblRelogioRegistoList<T> : DBEntityListBase<T,Sige3Database> where T : tblRelogioRegisto
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblRelogioRegistoList(Sige3Database Database) : base(Database)
		{
		 
		}

        //** SP SelectByUtilizadorPeriodo
        /// <summary>
        /// Executar SP SelectByUtilizadorPeriodo.
        /// </summary>
        public void SelectByUtilizadorPeriodo(long userid, DateTime di, DateTime df) 
        {
            // This loads the punches for one user between di and df, passed positionally as
            // userid, di, df. The list contents come entirely from the procedure, including how
            // the bounds are treated.
            LoadFromSP( "tblRelogioRegisto_clist_SelectByUtilizadorPeriodo",new object[]{userid,di,df});
        }
         //** SP SelectRowByLastUpdate
        /// <summary>
        /// Executar SP SelectRowByLastUpdate.
        /// </summary>
        public void SelectRowByLastUpdate(DateTime di, DateTime df) 
        {
            // di and df bound the last-modification date, not the punch date.
            LoadFromSP( "tblRelogioRegisto_clist_SelectRowByLastUpdate",new object[]{di,df});
        }
         //** SP SelectRowNextTo
        /// <summary>
        /// Executar SP SelectRowNextTo.
        /// </summary>
        public void SelectRowNextTo(long id, long userid, bool evento) 
        {
            // The three values go positionally as id, userid, evento. Which row counts as "next"
            // is decided by the procedure.
            LoadFromSP( "tblRelogioRegisto_clist_SelectRowNextTo",new object[]{id,userid,evento});
        }
    }
}
