/*
 * Wraps the product pickup records and their list, adding display strings and static helpers that
 * load records for a date range, optionally for one user. A DataEntrega earlier than the year 2000
 * counts as not set, so both of its display strings come out empty. The static helpers always use
 * the shared Sige3AppBase.Database.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Produtos
{
    public class LevaProduto : QuabeLor.Data.Sige3.LevantamentoProduto
    {
        public LevaProduto(Sige3Database db) : base(db) { }

        public string DataEntregaAsStr
        {
            // Any DataEntrega before the year 2000, including DateTime.MinValue, shows as an empty
            // string instead of a date.
            get { if (this.DataEntrega.Year < 2000) return ""; return MioConv.DateToStr(DataEntrega); }
        }
        public string DataCompraAsStr
        {
            get { return MioConv.DateToStr(DataCompra); }
        }
        public string HoraEntregaAsStr 
        {
            // Uses the same year-2000 rule as DataEntregaAsStr, so the date and time show or hide
            // together.
            get { if (this.DataEntrega.Year < 2000) return ""; return MioConv.TimeToStr(DataEntrega); }
        }
    }

    public class LevaProdutoList : QuabeLor.Data.Sige3.LevantamentoProdutoList<LevaProduto>
    {
        public LevaProdutoList(Sige3Database db) : base(db) { }

        protected override LevaProduto CreateItem(Sige3Database database)
        {
            return new LevaProduto(database);
        }

        public static LevaProdutoList SelectDatas(DateTime di, DateTime df)
        {
            LevaProdutoList lpl = new LevaProdutoList(Sige3AppBase.Database);

            lpl.SelectByDatas(di, df);

            return lpl;
        }

        /// <summary>
        /// A null ut does not filter by user and gives the same result as SelectDatas.
        /// </summary>
        public static LevaProdutoList SelectDatasUtilizador(DateTime di, DateTime df, Utilizador ut)
        {
            LevaProdutoList lpl = new LevaProdutoList(Sige3AppBase.Database);

            if (ut == null) lpl.SelectByDatas(di, df);
            else lpl.SelectByDatasUtilizador(di, df, ut.UtilizadorID);

            return lpl;
        }
    }
}
