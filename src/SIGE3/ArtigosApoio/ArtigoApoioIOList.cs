/*
 * Loads ArtigoApoioIO records by document line, product, user, user and product, or user, product
 * and period, through the generated base list. Every instance SelectBy* method clears the list
 * first and leaves it empty when a required argument is null, so it never keeps rows from an
 * earlier selection. Each static factory builds a new list on the given database and runs the
 * matching instance selection. GetTotal asks the database provider for a balance instead of
 * summing loaded rows.
 */
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using System;
using System.Collections.Generic;

namespace QuabeLor.Sige3.ArtigosApoio
{
    public class ArtigoApoioIOList : QuabeLor.Data.Sige3.tblUtilizadorArtigoApoioIOList<ArtigoApoioIO>
    {
        public ArtigoApoioIOList(QuabeLor.Data.Sige3.Sige3Database db) : base(db) { }

        /// <summary>
        /// Builds a new List&lt;object&gt; on each read, copying the current items in order.
        /// </summary>
        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++)
                list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so reference-type fields, including any item
        /// storage held by the base, are shared with the original.
        /// </summary>
        public new ArtigoApoioIOList Clone() { return (ArtigoApoioIOList)this.MemberwiseClone(); }

        /// <summary>
        /// Matches by ID, not by reference, so a different object with the same ID counts as
        /// contained.
        /// </summary>
        public bool Contains(ArtigoApoioIO item) { return IndexOf(item) != -1; }


        public void SelectByDocumentoLinha(DocumentoLinha linha)
        {
            // Clearing before the null check means a null line empties the list instead of keeping
            // the previous rows.
            this.Clear();
            if (linha == null) return;
            SelectRowByDocumentoLinha(linha.ID);
        }

        public void SelectByProduto(Produto prod)
        {
            this.Clear();
            if (prod == null) return;
            SelectRowByProduto(prod.ID);
        }

        public void SelectByUtilizador(Utilizador ut)
        {
            this.Clear();
            if (ut == null) return;
            SelectRowByUtilizador(ut.ID);
        }

        public void SelectByUtilizadorProduto(Utilizador ut, Produto prod)
        {
            this.Clear();
            if (ut == null) return;
            if (prod == null) return;
            SelectRowByUtilizadorProduto(ut.ID, prod.ID);
        }

        public void SelectByUtilizadorProdutoInPeriod(Utilizador ut, Produto prod, DatePeriod period)
        {
            this.Clear();
            if (ut == null) return;
            if (prod == null) return;
            // A null period also leaves the list empty; inicio and fim are passed on without
            // checking their order.
            if (period == null) return;
            SelectRowByUtilizadorProdutoInPeriod(ut.ID, prod.ID, period.Inicio, period.Fim);
        }

        public void SelectByUtilizadorProdutoInPeriod(Utilizador ut, Produto prod, DateTime inicio, DateTime fim)
        {
            // Wraps the two dates in a new DatePeriod, so only user and product can trigger the
            // null checks.
            this.SelectByUtilizadorProdutoInPeriod(ut, prod, new DatePeriod(inicio, fim));
        }

        public void SelectByArtigoApoio(ArtigoApoio artigoApoio)
        {
            this.Clear();
            if (artigoApoio == null) return;
            // Selects by the record's user and product, so the result holds every row for that
            // pair.
            this.SelectByUtilizadorProduto(artigoApoio.Utilizador, artigoApoio.Produto);
        }

        public void SelectByArtigoApoioInPeriod(ArtigoApoio artigoApoio, DatePeriod period)
        {
            this.Clear();
            if (artigoApoio == null) return;
            // The inner call clears again and returns early on a null user, product or period.
            this.SelectByUtilizadorProdutoInPeriod(artigoApoio.Utilizador, artigoApoio.Produto, period);
        }

        public int IndexOfID(long ID)
        {
            int n = -1;
            // A linear scan that stops at the first match. With duplicate IDs the lowest index is
            // returned, and -1 when nothing matches.
            for (int i = 0; i < this.Count && n == -1; i++)
                if (this[i].ID == ID) n = i;
            return n;
        }

        public int IndexOf(ArtigoApoioIO item)
        {
            if (item == null) return -1;
            return IndexOfID(item.ID);
        }

        public double GetTotal(Utilizador ut, Produto prod, DatePeriod period)
        {
            // Any null argument yields 0 without a database call.
            if (ut == null) return 0;
            if (prod == null) return 0;
            if (period == null) return 0;

            // The balance is queried for the whole period, independent of the rows loaded in this
            // list, so it works on an empty list.
            object total = Database.PropertiesProvider.UtilizadorArtigoApoioIO_GetSaldoByUtilizadorProdutoInPeriod(ut.ID, prod.ID, period.Inicio, period.Fim);
            // A null or DBNull result counts as 0. Otherwise the boxed value must be a double, or
            // the unboxing cast throws InvalidCastException.
            if (total == null || total == DBNull.Value) return 0;
            return (double)total;
        }

        public double GetTotal(ArtigoApoio artigo, DatePeriod period)
        {
            if (artigo == null) return 0;
            return this.GetTotal(artigo.Utilizador, artigo.Produto, period);
        }


        public static ArtigoApoioIOList SelectAll(QuabeLor.Data.Sige3.Sige3Database db)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectAll();
            return retVal;
        }

        public static ArtigoApoioIOList SelectByDocumentoLinha(QuabeLor.Data.Sige3.Sige3Database db, DocumentoLinha linha)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByDocumentoLinha(linha);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByProduto(QuabeLor.Data.Sige3.Sige3Database db, Produto prod)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByProduto(prod);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByUtilizador(QuabeLor.Data.Sige3.Sige3Database db, Utilizador ut)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByUtilizador(ut);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByUtilizadorProduto(QuabeLor.Data.Sige3.Sige3Database db, Utilizador ut, Produto prod)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByUtilizadorProduto(ut, prod);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByUtilizadorProdutoInPeriod(QuabeLor.Data.Sige3.Sige3Database db, Utilizador ut, Produto prod, DatePeriod period)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByUtilizadorProdutoInPeriod(ut, prod, period);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByArtigoApoio(QuabeLor.Data.Sige3.Sige3Database db, ArtigoApoio artigo)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByArtigoApoio(artigo);
            return retVal;
        }

        public static ArtigoApoioIOList SelectByArtigoApoioInPeriod(QuabeLor.Data.Sige3.Sige3Database db, ArtigoApoio artigo, DatePeriod period)
        {
            ArtigoApoioIOList retVal = new ArtigoApoioIOList(db);
            retVal.SelectByArtigoApoioInPeriod(artigo, period);
            return retVal;
        }

        public static double GetTotal(QuabeLor.Data.Sige3.Sige3Database db, ArtigoApoio artigo, DatePeriod period)
        {
            // The empty list only gives access to the database provider; no rows are loaded.
            ArtigoApoioIOList l = new ArtigoApoioIOList(db);
            return l.GetTotal(artigo, period);
        }


        /// <summary>
        /// Supplies ArtigoApoioIO instances bound to the given database for the base list.
        /// </summary>
        protected override ArtigoApoioIO CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new ArtigoApoioIO(database);
        }
    }
}
