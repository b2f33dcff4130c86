/*
 * View collection that fills rptRefeicoesMapaVendas rows from a stored procedure bounded by two
 * dates.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using QuabeLor.Data;

    [Serializable()]
    public abstract class rptRefeicoesMapaVendasList<T> : DBViewBase<T, Sige3Database>
        where T : rptRefeicoesMapaVendas
    {
        public rptRefeicoesMapaVendasList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// The start date is passed first and the end date second, in that order.
        /// </summary>
        public void Select(DateTime datai, DateTime Dataf)
        {
            this.LoadFromSP("rptRefeicoesMapaVendas_clist_Select", new object[] { datai, Dataf });
        }
    }

}
