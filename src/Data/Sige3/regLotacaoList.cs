/*
 * Abstract collection over regLotacao subclasses built on DBViewBase. SelectAll passes its
 * procedure name with no arguments, and SelectByLocal passes one long id to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class regLotacaoList<T> : DBViewBase<T, Sige3Database> where T : regLotacao
    {
        public regLotacaoList(Sige3Database Database) :
                base(Database)
        {
        }

        public void SelectAll()
        {
            this.LoadFromSP("regLotacao_clist_SelectAll");
        }

        public void SelectByLocal(long Local)
        {
            this.LoadFromSP("regLotacao_clist_SelectByLocal", Local);
        }
    }
}
