/*
 * Typed list of Terceiro rows with many ways to fill it: by code, NIF, type, payment condition,
 * plan, product, name, update time and state. Instance Select methods wrap base SelectRow queries,
 * and some clear the list first. The static helpers create a fresh list on the application-wide
 * database, fill it, and sometimes narrow it in memory. Lookups by ID scan the loaded rows, and
 * SortByNome orders them with MioCompare.String.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Produtos;
using QuabeLor.Data;
using QuabeLor.Business.Terceiros.CondicoesPagamentos;
using QuabeLor.Business.Planos;
using QuabeLor.Business.Utilizadores;

namespace QuabeLor.Business.Terceiros
{
    public class TerceiroList : QuabeLor.Data.Sige3.tblTerceiroList<Terceiro>
    {
        public TerceiroList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override Terceiro CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new Terceiro(database);
        }

        #region PROPERTIES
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
        #endregion

        #region CLONE
        public TerceiroList Clone()
        {
            // A new list of its own; the items and the database handle are shared with this list.
            TerceiroList clone = new TerceiroList(this.Database);
            clone.AddRange(this);
            return clone;
        }
        #endregion

        #region GET

        public bool Contains(Terceiro obj)
        {
            return IndexOf(obj) != -1;
        }
        #endregion

        #region SELECT

        /// <summary>
        /// Hides the base method with new and only forwards to it.
        /// </summary>
        public new void SelectDebitoDirectoActivos()
        {
            base.SelectDebitoDirectoActivos();
        }

        /// <summary>
        /// No Clear is done before this query, unlike SelectByCodigo or SelectByNif.
        /// </summary>
        public void SelectAllNome()
        {
            this.SelectRowAllByNome();
        }

        /// <summary>
        /// Clear runs before the null check, so a null code still empties the list.
        /// </summary>
        public void SelectByCodigo(string codigo)
        {
            this.Clear();
            if (codigo == null)
                return;
            this.SelectRowByCodigo(codigo);
        }

        public void SelectByNif(string nif)
        {
            this.Clear();
            if (nif == null)
                return;
            this.SelectRowByNIF(nif);
        }

        /// <summary>
        /// Casts the enum to its int value for the query; this method does not clear the list
        /// first.
        /// </summary>
        public void SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos tipo)
        {
            this.SelectRowByTipo((int)tipo);
        }

        public void SelectClientes()
        {
            this.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
        }
        public void SelectFornecedores()
        {
            this.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Fornecedor);
        }

        /// <summary>
        /// Clears first, and a null condition leaves the list empty. CondicaoPagamento uses this
        /// method to load its Terceiros.
        /// </summary>
        public void SelectByCondicaoPagamento(CondicaoPagamento cp)
        {
            this.Clear();
            if (cp == null)
                return;
            this.SelectRowByCondicaoPagamento(cp.CondicaoPagamentoID);
        }
        /// <summary>
        /// Always queries for the Cliente type; there is no parameter to choose another.
        /// </summary>
        public void SelectByClienteDocAbertos()
        {
            this.Clear();
            this.SelectRowByTipoDocsAbertos((int)QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
        }
        public void SelectByPlano(Plano plano)
        {
            this.Clear();
            if (plano == null)
                return;
            this.SelectRowByPlano(plano.PlanoID);
        }
        #endregion

        #region GET

        public int IndexOf(Terceiro terceiro)
        {
            if (terceiro == null)
                return -1;
            return this.IndexOfID(terceiro.TerceiroID);
        }

        /// <summary>
        /// First match wins: the loop stops once res is set, and -1 means the ID is not loaded.
        /// </summary>
        public int IndexOfID(long ID)
        {
            int res = -1;
            for (int i = 0; i < Count && res == -1; i++)
                if (this[i].TerceiroID == ID)
                    res = i;
            return res;
        }

        /// <summary>
        /// Looks only at the rows already loaded; returns null when the ID is absent.
        /// </summary>
        public Terceiro GetByID(long ID)
        {
            int idx = this.IndexOfID(ID);

            if (idx == -1)
                return null;

            return this[idx];
        }
        #endregion

        #region ------------ STATIC GET METHODS ------------

        public static TerceiroList GetByCodigo(string codigo)
        {
            var Lst = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            Lst.SelectByCodigo(codigo);
            return Lst;
        }

        /// <summary>
        /// Visible only within its assembly; a null nif gives an empty list.
        /// </summary>
        internal static TerceiroList GetByNif(string nif)
        {
            var Lst = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            Lst.SelectByNif(nif);
            return Lst;
        }

        /// <summary>
        /// Uses the database passed in, not the application-wide one; GetUpdates decides what
        /// counts as updated since data.
        /// </summary>
        public static TerceiroList SelectByUpdate(QuabeLor.Data.Sige3.Sige3Database db, DateTime data)
        {
            var L = new TerceiroList(db);
            L.GetUpdates(data);
            return L;
        }

        public static TerceiroList GetAll()
        {
            var L = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            L.SelectAll();
            return L;
        }
        /// <summary>
        /// Returns the first row in query order, or null when no row matches; any other rows with
        /// the same name are ignored.
        /// </summary>
        public static Terceiro SelectByNome(string nome)
        {
            TerceiroList l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByNome(nome);

            if (l.Count == 0)
                return null;
            return l[0];
        }
        /// <summary>
        /// Fills this list without clearing it first.
        /// </summary>
        public void SelectFornecedoresByProduto(long produto)
        {
            SelectRowByProduto(produto);
        }
        public static TerceiroList GetFornecedores()
        {
            TerceiroList l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Fornecedor);
            return l;
        }
        /// <summary>
        /// Loads every client and drops those marked Inactivo in memory, so clients in any other
        /// state are kept.
        /// </summary>
        public static TerceiroList GetClientes()
        {
            TerceiroList l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
            l.RemoveAll(p => p.Estado == QuabeLor.Types.Enums.TerceiroEstados.Inactivo);
            return l;
        }
        /// <summary>
        /// The mirror of GetClientes: drops rows marked Activo and keeps every other state.
        /// </summary>
        public static TerceiroList GetClientesInactivos()
        {
            var l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
            l.RemoveAll(p => p.Estado == QuabeLor.Types.Enums.TerceiroEstados.Activo);
            return l;
        }
        /// <summary>
        /// Returns the first row or null, like SelectByNome.
        /// </summary>
        internal static Terceiro SelectByDDPedidoID(string id)
        {
            var l = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            l.SelectRowByDDPedidoID(id);

            if (l.Count == 0)
                return null;
            return l[0];
        }

        /// <summary>
        /// A DBNull value becomes 0. Any other value is unboxed as int, which throws
        /// InvalidCastException unless the boxed type is exactly int.
        /// </summary>
        public static int GetValorReferencias()
        {
            var val = QuabeLor.Sige3.Business.Sige3AppBase.Database.PropertiesProvider.Terceiro_SaldoReferencias();
            if (val.GetType() == typeof(DBNull))
                return 0;
            return (int)val;
        }
        public static TerceiroList GetByTipo(QuabeLor.Types.Enums2.TerceiroTipos p)
        {
            var L = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            L.SelectByTipo(p);
            return L;
        }
        /// <summary>
        /// Loads all clients and hands Filter the test GetPorPagar(tolerancia) &gt; 0, evaluated
        /// for each client; tolerancia defaults to 0.
        /// </summary>
        public static TerceiroList GetPorPagar(int tolerancia = 0)
        {
            var L = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            L.SelectByTipo(QuabeLor.Types.Enums2.TerceiroTipos.Cliente);
            L.Filter(p => p.GetPorPagar(tolerancia) > 0);
            return L;
        }
        public static TerceiroList GetCestoComprasNaoFaturado()
        {
            var L = new TerceiroList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            L.SelectCestoComprasNaoFaturado();
            return L;
        }
        #endregion

        #region ------------ SORTING ------------
        public void SortByNome()
        {
            this.Sort(SortNomeComp);
        }
        /// <summary>
        /// Delegates the ordering to MioCompare.String on Nome.
        /// </summary>
        private int SortNomeComp(Terceiro ut1, Terceiro ut2)
        {
            return QuabeLor.MioCompare.String(ut1.Nome, ut2.Nome);
        }
        #endregion
    }
}
