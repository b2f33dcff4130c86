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
    /// Classe DBEntityBase do Objecto de Negócio tblRestauranteSalaList.
    /// implementa os membros base do BO.
    /// Esta classe é a base das listas
    /// </summary>
    [Serializable]
    public abstract class tblRestauranteSalaList<T> : DBEntityListBase<T,Sige3Database> where T : tblRestauranteSala
    {

        /// <summary>
        /// Constructor para  classes do tipo List em que é necessário indicar o tipo.
        /// </summary>
        public tblRestauranteSalaList(Sige3Database Database) : base(Database)
		{
		 
		}

        //** SP SelectByrefImagem
        /// <summary>
        /// Executar SP SelectByrefImagem.
        /// </summary>
        public void SelectByrefImagem(long refImagem) 
        {
            // The procedure name has no "clist" part, unlike the other loaders in this class. Only
            // the name passed here decides which procedure runs.
            LoadFromSP( "tblRestauranteSala_SelectByrefImagem",new object[]{refImagem});
        }
         //** SP SelectByRestaurante
        /// <summary>
        /// Executar SP SelectByRestaurante.
        /// </summary>
        public void SelectByRestaurante(long id) 
        {
            // This loads the rooms of one restaurant ID.
            LoadFromSP( "tblRestauranteSala_clist_SelectByRestaurante",new object[]{id});
        }
         //** SP SelectRowByPosto
        /// <summary>
        /// Executar SP SelectRowByPosto.
        /// </summary>
        public void SelectRowByPosto(long postoid) 
        {
            // The parameter is a workstation ID. The rooms returned are chosen by the procedure.
            LoadFromSP( "tblRestauranteSala_clist_SelectRowByPosto",new object[]{postoid});
        }
    }
}
