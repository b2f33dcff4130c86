/*
 * Abstract collection over regAcessoLocalUtilizador subclasses. Each select method passes a stored
 * procedure name and its ids to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class regAcessoLocalUtilizadorList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoLocalUtilizador
    {
        public regAcessoLocalUtilizadorList(Sige3Database Database) :
                base(Database)
        {
        }

        public void SelectRowByUtilizador(long UtilizadorID)
        {
            this.LoadFromSP("regAcessoLocalUtilizador_clist_SelectRowByUtilizador", UtilizadorID);
        }

        /// <summary>
        /// UtilizadorID is passed before LocalID; swapping the arguments sends each id to the other
        /// position.
        /// </summary>
        public void SelectRowByUtilizadorLocal(long UtilizadorID, long LocalID)
        {
            this.LoadFromSP("regAcessoLocalUtilizador_clist_SelectRowByUtilizadorLocal", UtilizadorID, LocalID);
        }

        /// <summary>
        /// Same argument order as the local variant, with PostoID second.
        /// </summary>
        public void SelectRowByUtilizadorPosto(long UtilizadorID, long PostoID)
        {
            this.LoadFromSP("regAcessoLocalUtilizador_clist_SelectRowByUtilizadorPosto", UtilizadorID, PostoID);
        }
    }
}
