/*
 * Abstract collection over regAcessoParque subclasses. Each select method passes a stored
 * procedure name and its arguments, in declaration order, to LoadFromSP.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data.SqlClient;
    using QuabeLor;
    
    
    [System.SerializableAttribute()]
    public abstract class regAcessoParqueList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoParque
    {
        public regAcessoParqueList(Sige3Database Database) :
                base(Database)
        {
        }

        public void SelectRowByDocumentoLinha(long LinhaID)
        {
            this.LoadFromSP("regAcessoParque_clist_SelectRowByDocumentoLinha", LinhaID);
        }

        /// <summary>
        /// datai is passed first and dataf second.
        /// </summary>
        public void SelectRowByEntreDatasPorSair(DateTime datai, DateTime dataf)
        {
            this.LoadFromSP("regAcessoParque_clist_SelectRowByEntreDatasPorSair", datai, dataf);
        }

        public void SelectRowByUtilizadorNotPagas(long utid)
        {
            this.LoadFromSP("regAcessoParque_clist_SelectRowByUtilizadorNotPagas", utid);
        }

        /// <summary>
        /// Passes three arguments in the order utid, regraid, data.
        /// </summary>
        public void SelectRowByUtilizadorRegraDataPago(long utid, long regraid, DateTime data)
        {
            this.LoadFromSP("regAcessoParque_clist_SelectRowByUtilizadorRegraDataPago", utid, regraid, data);
        }

        /// <summary>
        /// Passes utid before regra, the same order as the other per-user selects here.
        /// </summary>
        public void SelectRowByUtilizadorRegraLast(long utid, long regra)
        {
            this.LoadFromSP("regAcessoParque_clist_SelectRowByUtilizadorRegraLast", utid, regra);
        }
    }
}
