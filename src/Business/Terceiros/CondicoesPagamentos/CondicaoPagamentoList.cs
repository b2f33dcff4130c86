/*
 * Typed list of CondicaoPagamento rows with lookups by ID and selection by code. The static
 * helpers GetAll and GetById use the application-wide database; GetById loads the whole table and
 * then scans it in memory. CondicaoPagamento.CodigoUnico relies on SelectByCodigo to find rows
 * that share a code.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Terceiros;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Terceiros.CondicoesPagamentos
{
    public class CondicaoPagamentoList : QuabeLor.Data.Sige3.tblCondicaoPagamentoList<CondicaoPagamento>
    {
        public CondicaoPagamentoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        public List<object> AsGeneric
        {
            get
            {
                return this.GetAsGeneric();
            }
        }
        private List<object> GetAsGeneric()
        {
            List<object> lst = new List<object>();
            for (int i = 0; i < this.Count; i++)
                lst.Add(this[i]);
            return lst;
        }

        protected override CondicaoPagamento CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new CondicaoPagamento(database);
        }

        #region CLONE
        public CondicaoPagamentoList Clone()
        {
            return (CondicaoPagamentoList)this.MemberwiseClone();
        }
        #endregion

        #region CONTAINS
        public bool Contains(CondicaoPagamento item)
        {
            return this.IndexOf(item) != -1;
        }
        #endregion

        #region ------------ STATIC GET METHODS ------------

        /// <summary>
        /// Loads every row on each call, so finding one ID costs a full table read. Returns null
        /// when no row has that ID.
        /// </summary>
        public static CondicaoPagamento GetById(long ID)
        {
            var l = new CondicaoPagamentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectAll();
            return l.GetByID(ID);
        }
        public static CondicaoPagamentoList GetAll()
        {
            var l = new CondicaoPagamentoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectAll();
            return l;
        }
        #endregion

        #region SELECT

        /// <summary>
        /// Clears first so old rows never mix with the result; a null code leaves the list empty.
        /// </summary>
        public void SelectByCodigo(string codigo)
        {
            this.Clear();
            if (codigo == null)
                return;

            this.SelectRowByCodigo(codigo);
        }
        #endregion

        #region GETTERS
        /// <summary>
        /// Matches on CondicaoPagamentoID, not on reference; null gives -1.
        /// </summary>
        public int IndexOf(CondicaoPagamento cp)
        {
            if (cp == null)
                return -1;

            return this.IndexOfID(cp.CondicaoPagamentoID);
        }
        /// <summary>
        /// Returns at the first match in list order, or -1 if there is none.
        /// </summary>
        public int IndexOfID(long ID)
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].CondicaoPagamentoID == ID)
                    return i;
            return -1;
        }
        /// <summary>
        /// Returns null when the ID is not among the loaded rows; the database is not queried
        /// again.
        /// </summary>
        public CondicaoPagamento GetByID(long ID)
        {
            int idx = this.IndexOfID(ID);
            if (idx == -1)
                return null;

            return this[idx];
        }
        #endregion
    }
}
