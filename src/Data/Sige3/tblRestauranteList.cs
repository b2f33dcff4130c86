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
    /// Classe DBEntityBase do Objecto de Negócio tblRestauranteList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblRestauranteList<T> : DBEntityListBase<T,Sige3Database> where T : tblRestaurante
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblRestauranteList(Sige3Database Database) : base(Database)
		{
		 
		}

       
    }
}
