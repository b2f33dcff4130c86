/*
 * Loads Plano rows, searches them by id or codigo, and creates missing planos on demand. SelectAll
 * and GetAllOrderByCodigo load by codigo order. They then give each plano the Valor of its
 * SaldosPorPlano entry, or zero when there is none. GetForcedCodigo runs the find-or-insert step
 * of GetForcedCodigolocal between transaction calls governed by TransStart. The static code
 * helpers derive the next codigo from existing codigos that share a prefix. GetByVendas and
 * GetByCompras combine lists by tipo with dynamic planos of matching tipo.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Planos {
    public class PlanoList : tblPlanoList<Plano> {
        public PlanoList(Sige3Database db)
            : base(db) { }

        #region CreateItem

        protected override Plano CreateItem(Sige3Database database) {
            return new Plano(database);
        }

        #endregion

        #region Selects

        /// <summary>
        /// Gets a list of Plano as List<object>
        /// </summary>
        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric() {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++) list.Add(this[i]);
            return list;
        }

        /// <summary>
        /// Builds a new list that shares the same Plano objects. Adding to or removing from the
        /// clone leaves this list unchanged.
        /// </summary>
        public PlanoList Clone() {
            PlanoList list = new PlanoList(Database);
            list.AddRange(this);
            return list;
        }

        public void SelectAll() {
            SelectRowAllOrderByCodigo();
            SaldoPorPlanoList lSaldos = SaldoPorPlanoList.GetAll();
            foreach (Plano p in this) {
                // Runs a linear Find per plano and uses the first saldo whose refPlano matches.
                SaldosPorPlano saldoAux = lSaldos.Find(delegate (SaldosPorPlano j) { return j.refPlano == p.ID; });
                if (saldoAux != null) {
                    p.SetSaldo(saldoAux.Valor);
                }
                else {
                    // Planos with no saldo entry are given 0 explicitly.
                    p.SetSaldo(0);
                }
            }
        }

        public static PlanoList GetAllOrderByCodigo() {
            PlanoList list = new PlanoList(Sige3AppBase.Database);
            list.SelectRowAllOrderByCodigo();
            SaldoPorPlanoList lSaldos = SaldoPorPlanoList.GetAll();
            foreach (Plano p in list)
            {
                SaldosPorPlano saldoAux = lSaldos.Find(delegate (SaldosPorPlano j) { return j.refPlano == p.ID; });
                if (saldoAux != null)
                {
                    p.SetSaldo(saldoAux.Valor);
                }
                else
                {
                    p.SetSaldo(0);
                }
            }
            return list;
        }

        public static PlanoList GetDinamicas() {
            PlanoList list = new PlanoList(Sige3AppBase.Database);
            list.SelectAllDinamicas();
            return list;
        }

        public void SelectByCodigo(string codigo) {
            SelectRowByCodigo(codigo);
        }

        public void SelectByTipo(QuabeLor.Types.Enums2.PlanoTipos tipo) {
            SelectRowByTipo((int)tipo);
        }

        public void SelectByTipo(List<QuabeLor.Types.Enums2.PlanoTipos> tipos) {
            // Runs one query per tipo and appends the results in tipo order. The list is not
            // cleared, so rows already held are kept.
            for (int i = 0; i < tipos.Count; i++) {
                PlanoList list = new PlanoList(Sige3AppBase.Database);
                list.SelectByTipo(tipos[i]);
                AddRange(list);
            }
        }

        public void SelectByUtilizador(Utilizadores.Utilizador utilizador) {
            // The list is cleared before the null check, so a null utilizador leaves it empty.
            this.Clear();
            if (utilizador == null) return;
            SelectRowByUtilizador(utilizador.UtilizadorID);
        }

        #endregion

        #region Tools

        public int IndexOf(Plano plano) {
            if (plano == null) return -1;
            else return IndexOfID(plano.PlanoID);
        }

        public int IndexOfID(long ID) {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++) if (this[i].PlanoID == ID) index = i;
            return index;
        }

        public int IndexOfCodigo(string codigo) {
            // Uses exact string equality and returns the first match.
            for (int i = 0; i < Count; i++) if (this[i].Codigo == codigo) return i;
            return -1;
        }

        public Plano AproxCodigo(string codigo) {
            int index = -1;
            // Returns the first plano, in list order, for which MioCompare.String(Codigo, codigo)
            // is zero or negative, or null if there is none.
            for (int i = 0; i < this.Count && index == -1; i++) if (QuabeLor.MioCompare.String(this[i].Codigo, codigo) <= 0) index = i;
            if (index == -1) return null;
            else return this[index];
        }

        #endregion

        #region ForceCreations

        /// <summary>
        /// TransStart is passed to the start, commit and rollback calls. An exception is written to
        /// the console, followed by a rollback and a null result.
        /// </summary>
        public Plano GetForcedCodigo(bool TransStart, string codigo, string nome, QuabeLor.Types.Enums2.PlanoTipos tipo) {
            Database.StartTransactionIfStartedByMe(TransStart);
            try {
                Plano p1 = GetForcedCodigolocal(codigo, nome, tipo);
                if (p1 == null) {
                    Database.RollbackIfStartedByMe(TransStart);
                    return null;
                }
                Database.CommitIfStartedByMe(TransStart);
                return p1;
            }
            catch (Exception ex) {
                Console.Write(ex);
                Database.RollbackIfStartedByMe(TransStart);
                return null;
            }
        }


        internal Plano GetForcedCodigolocal(string codigo, string nome, QuabeLor.Types.Enums2.PlanoTipos tipo) {

            // This looks only in the currently loaded list. A codigo that exists in the database
            // but was not loaded gets inserted again. The new plano is added to this list.
            Plano p1 = GetByCodigo(codigo);
            if (p1 != null)
                return p1;

            p1 = new Plano(Database);
            p1.Codigo = codigo;
            p1.Nome = nome;
            p1.Tipo = tipo;
            // Insert runs before Add, so an exception from Insert leaves the list unchanged.
            p1.Insert();
            Add(p1);
            return p1;
        }

        private Plano GetByCodigo(string codigo) {
            int i = IndexOfCodigo(codigo);
            if (i == -1) return null;
            else return this[i];
        }
        #endregion

        public static PlanoList GetNaoSubstituidos()
        {
            PlanoList list = new PlanoList(Sige3AppBase.Database);
            list.SelectNaoSubstituidos();
            return list;
        }

        public static PlanoList SelectAll(Sige3Database db)
        {
            PlanoList list = new PlanoList(db);
            list.SelectAll();
            return list;
        }

        public static Plano GetForcedCodigo(Sige3Database db, string codigo, string nome, QuabeLor.Types.Enums2.PlanoTipos tipo) {
            // Loads the full list, saldos included, and then calls GetForcedCodigo with TransStart
            // true.
            PlanoList list = SelectAll(db);
            return list.GetForcedCodigo(true, codigo, nome, tipo);
        }

        /// <summary>
        /// Takes every codigo longer than two characters that starts with codigo, reads the rest as
        /// a number, and returns codigo plus the highest number plus one, padded to at least three
        /// digits. For example, with codigo "71" and existing "71001" and "71007", the maximum is 7
        /// and the result is "71008". An empty codigo returns an empty string.
        /// </summary>
        public static string GetCodigoByCodBase(Sige3Database db, string codigo)
        {
            long maxcod = 0;
            string cod = "";
            if (codigo == "")
                return "";
            PlanoList list = SelectAll(db);
            foreach (Plano p in list)
            {
                // The numeric part starts right after codigo.
                if (p.Codigo.Length > 2 && p.Codigo.StartsWith(codigo, StringComparison.Ordinal))
                {
                    if (maxcod < QuabeLor.MioConv.ToLong(p.Codigo.Substring(codigo.Length)))
                    {
                        maxcod = QuabeLor.MioConv.ToLong(p.Codigo.Substring(codigo.Length));
                    }
                }
            }
            // A maximum of 0, including the case of no match, falls back to the first code, codigo
            // + "001".
            if (maxcod == 0)
            {
                return (codigo + "001");
            }
            else
            {
                maxcod++;
                cod = maxcod.ToString("000");
                return (codigo + cod);
            }
        }

        private void SelectByPrefix(string prefix) {
            SelectRowByPrefix(prefix);
        }
        private void SelectByNome(string Nome) {
            base.SelectAll();
            base.FindAll(p => p.Nome == Nome);
                
        }
        private void SelectMaxByPrefix(string prefix) {
            SelectRowMaxByPrefix(prefix);
        }

        /// <summary>
        /// Loads every plano and returns the first with an exactly equal Nome, or null.
        /// </summary>
        public static Plano GetByNome(Sige3Database db, string Nome) {
            PlanoList list = new PlanoList(db);
            list.SelectAll();

            return list.Find(p => p.Nome== Nome);
        }
        public static Plano GetMaxByPrefix(Sige3Database db, string prefix) {
            PlanoList list = new PlanoList(db);
            list.SelectMaxByPrefix(prefix);
            // Only the first row of the max-by-prefix query is used; an empty result gives null.
            if (list.Count == 0) return null;
            else return list[0];
        }

        /// <summary>
        /// Adds one to the number after prefix in the highest codigo and left-pads it with zeros to
        /// nzeros. With prefix "A", highest "A0041" and nzeros 4, it returns "A0042". With no match
        /// it returns "A0001". Padding never shortens a longer number.
        /// </summary>
        public static string GetNextCodigoByPrefix(Sige3Database db, string prefix, int nzeros) {
            Plano p = GetMaxByPrefix(db, prefix);
            string nextCodNum = "1";
            if (p != null) {
                string codNumStr = p.Codigo.Substring(prefix.Length);
                int nextCodNumInt = QuabeLor.MioConv.ToInt(codNumStr);
                nextCodNumInt++;
                nextCodNum = nextCodNumInt.ToString();
            }
            while (nextCodNum.Length < nzeros) nextCodNum = "0" + nextCodNum;
            nextCodNum = prefix + nextCodNum;
            return nextCodNum;
        }

        public void GetUpdates(DateTime LastUpdate) {
            base.GetUpdates(LastUpdate);
        }

        public static PlanoList GetByTipo(QuabeLor.Types.Enums2.PlanoTipos tipo) {
            PlanoList list = new PlanoList(Sige3AppBase.Database);
            list.SelectByTipo(tipo);
            return list;
        }

        public static PlanoList GetByVendas() {
            PlanoList list = PlanoList.GetByTipo(QuabeLor.Types.Enums2.PlanoTipos.Vendas);
            list.AddRange(PlanoList.GetByTipo(QuabeLor.Types.Enums2.PlanoTipos.ContasClientes));
            list.AddRange(PlanoList.GetByTipo(QuabeLor.Types.Enums2.PlanoTipos.OutrosClientes));
            PlanoList dinamicas = PlanoList.GetDinamicas();
            // Dynamic planos are kept only if their Tipo is Vendas, ContasClientes or
            // OutrosClientes.
            dinamicas.RemoveAll(p => p.Tipo != QuabeLor.Types.Enums2.PlanoTipos.Vendas && p.Tipo != QuabeLor.Types.Enums2.PlanoTipos.ContasClientes && p.Tipo != QuabeLor.Types.Enums2.PlanoTipos.OutrosClientes);
            list.AddRange(dinamicas);
            return list;
        }

        public static PlanoList GetByCompras() {
            PlanoList list = PlanoList.GetByTipo(QuabeLor.Types.Enums2.PlanoTipos.Compras);
            PlanoList dinamicas = PlanoList.GetDinamicas();
            dinamicas.RemoveAll(p => p.Tipo != QuabeLor.Types.Enums2.PlanoTipos.Compras);
            list.AddRange(dinamicas);
            return list;
        }
        public void FilterByFechadas()
        {
            // Walks backwards so that RemoveAt does not skip entries. It keeps only planos for
            // which IsInCaixaAberta is false.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (this[i].IsInCaixaAberta())
                    this.RemoveAt(i);
            }
        }
        public void FilterByAbertas()
        {
            // The opposite filter: it keeps only planos for which IsInCaixaAberta is true.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (!this[i].IsInCaixaAberta())
                    this.RemoveAt(i);
            }
        }
    }
}
