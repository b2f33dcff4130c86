/*
 * Typed list base for rptFiltro rows. It has two loaders, each passing a single Int64 to a named
 * stored procedure through LoadFromSP: one keyed by refFiltroQuery and one keyed by group id.
 */
using System;





namespace QuabeLor.Data.Sige3
{
    [Serializable()]
    public abstract class rptFiltroList<T> : DBEntityListBase<T, Sige3Database> where T : rptFiltro
    {
        #region "Construtores da Classe"

        public rptFiltroList(Sige3Database Database)
            : base(Database)
        {
        }
        #endregion

        #region "Métodos & Funçoes"

        public void SelectByrefFiltroQuery(Int64 refFiltroQuery)
        {
            base.LoadFromSP("rptFiltro_SelectByrefFiltroQuery", new object[] { refFiltroQuery });
        }
        public void SelectRowByGrupo(Int64 grupoid)
        {
            base.LoadFromSP("rptFiltro_clist_SelectRowByGrupo", new object[] { grupoid });
        }

        #endregion
    }
}
