/*
 * Holds named price tables with validation and lookup helpers. CanUpdate and CanDelete each reset
 * the private Error field and then fill it. NoError and ErrorMsg() read that field, so they
 * reflect only the most recent check. A table name must be non-empty and unique among all tables.
 * A table cannot be deleted while ProdutoPrecoCategoriaList still has entries for it.
 * TabelaPrecoList finds items by ID rather than by reference.
 */
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data.Sige3;
using QuabeLor.Data;
using QuabeLor.Strings;
using System.Data.SqlTypes;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Produtos.Categorias;

namespace QuabeLor.Business.Produtos
{
    public class TabelaPreco : QuabeLor.Data.Sige3.tblTabelaPreco
    {
        public enum Errors
        {
            NoNome,
            DupNome,
            AindaExisteConfigurada,
            none
        }

        /// <summary>
        /// Until CanUpdate or CanDelete runs, this holds the enum's zero value, NoNome.
        /// </summary>
        private Errors Error;

        public TabelaPreco(Sige3Database db) : base(db) { }

        public static TabelaPreco GetByID(long id)
        {
            TabelaPreco tp = new TabelaPreco(Sige3AppBase.Database);

            if (tp.Select(id)) return tp;

            return null;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.DupNome:
                    return MioResources.JaExisteEsteNome;
                case Errors.NoNome:
                    return MioResources.PreenchaNome;
                case Errors.AindaExisteConfigurada:
                    return MioResources.Existem_configuracoes_activas;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return Error == Errors.none; }
        }

        /// <summary>
        /// The checks run in order, and a later one overwrites an earlier one, so an empty name
        /// that is also duplicated reports DupNome. The duplicate test loads every table and
        /// excludes this row's own ID, so saving a table under its current name passes.
        /// </summary>
        public override bool CanUpdate()
        {
            Error = Errors.none;

            if (Nome == "")
                Error = Errors.NoNome;

            if (TabelaPrecoList.GetAll().FindAll(p => p.Nome == Nome && p.ID != ID).Count >= 1)
                Error = Errors.DupNome;

            return NoError;
        }

        /// <summary>
        /// Any price-category entry that still points at this table blocks deletion with
        /// AindaExisteConfigurada.
        /// </summary>
        public override bool CanDelete()
        {
            Error = Errors.none;

            if (ProdutoPrecoCategoriaList.GetByTabela(this).Count >= 1)
                Error = Errors.AindaExisteConfigurada;

            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new TabelaPrecoList(base.Database);
        }

        public override string DisplayName
        {
            get { return this.Nome; }
        }
    }

    public class TabelaPrecoList : QuabeLor.Data.Sige3.tblTabelaPrecoList<TabelaPreco>
    {
        public TabelaPrecoList(Sige3Database db) : base(db) { }

        protected override TabelaPreco CreateItem(Sige3Database database)
        {
            return new TabelaPreco(database);
        }

        /// <summary>
        /// Builds a new list on each access, so changes made to the returned list do not reach this
        /// collection.
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }

        private List<object> GetAsGeneric()
        {
            List<object> lo = new List<object>();

            for (int i = 0; i < this.Count; i++)
                lo.Add(this[i]);

            return lo;
        }

        public TabelaPrecoList Clone()
        {
            // MemberwiseClone makes a shallow copy: reference-type fields of the clone point to
            // the same objects as the original.
            return (TabelaPrecoList)this.MemberwiseClone();
        }

        public bool Contains(TabelaPreco item)
        {
            return (IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int index = -1;
            // The loop condition stops at the first match, so duplicate IDs give the lowest index.
            // It returns -1 when no ID matches.
            for (int i = 0; i < Count && index == -1; i++)
                if (this[i].ID == ID)
                    index = i;
            return index;
        }

        /// <summary>
        /// Matches by ID only, so a different instance with the same ID counts as found.
        /// </summary>
        public int IndexOf(TabelaPreco item)
        {
            if (item == null) return -1;

            return IndexOfID(item.ID);
        }

        /// <summary>
        /// Each call queries the database again. CanUpdate calls it on every validation.
        /// </summary>
        internal static TabelaPrecoList GetAll()
        {
            TabelaPrecoList tpl = new TabelaPrecoList(Sige3AppBase.Database);

            tpl.SelectAll();

            return tpl;
        }
    }
}
