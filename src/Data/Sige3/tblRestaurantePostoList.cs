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
    /// Classe DBEntityBase do Objecto de Negócio tblRestaurantePostoList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblRestaurantePostoList<T> : DBEntityListBase<T,Sige3Database> where T : tblRestaurantePosto
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblRestaurantePostoList(Sige3Database Database) : base(Database)
		{
		 
		}

        //** SP SelectByRestaurante
        /// <summary>
        /// Executar SP SelectByRestaurante.
        /// </summary>
        public void SelectByRestaurante(long id) 
        {
            // This loads all workstation links for one restaurant ID. Filtering, including whether
            // deleted rows are returned, is left to the procedure.
            LoadFromSP( "tblRestaurantePosto_clist_SelectByRestaurante",new object[]{id});
        }
    }
}
