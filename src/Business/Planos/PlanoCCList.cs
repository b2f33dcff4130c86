/*
 * Holds PlanoCC rows and loads them through base SelectRow queries by documento, plano, conta,
 * period, FechoCaixa or Navision export marker. After loading, the plano-based selections compute
 * a running saldo. They walk the rows in list order, add each Valor to a total, and store that
 * total in the row's _saldo. The total starts at zero, or at the plano's earlier balance for
 * period queries. Sorting afterwards does not recompute saldos; CalcularSaldos and
 * CalcularSaldosDesc recompute them over the current order. AddRow and DeleteAll write to the
 * database, while ClearManuais, RemoveByDocumento and ClearDoc change only the in-memory list.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Utilizadores.Contas;

namespace QuabeLor.Business.Planos {
    public class PlanoCCList : tblPlanoCCList<PlanoCC> {
        public PlanoCCList(Sige3Database db)
            : base(db) { }

        #region CreateItem

        protected override PlanoCC CreateItem(Sige3Database database) {
            return new PlanoCC(database);
        }

        #endregion

        #region Selects

        public List<object> AsGeneric { get { return GetAsGeneric(); } }
        private List<object> GetAsGeneric() {
            List<object> list = new List<object>();
            for (int i = 0; i < this.Count; i++) list.Add(this[i]);
            return list;
        }

        public PlanoCCList Clone() {
            return (PlanoCCList)this.MemberwiseClone();
        }

        /// <summary>
        /// Binds to the application-wide Sige3AppBase.Database instead of a database passed in.
        /// </summary>
        public static PlanoCCList GetAll() {
            PlanoCCList list = new PlanoCCList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        public void SelectAll() {
            base.SelectRowAll1();
        }

        public void SelectByDocumento(Documento documento) {
            // The list is cleared before the null check, so a null documento leaves it empty
            // instead of keeping earlier rows.
            this.Clear();
            if (documento == null) return;
            SelectRowByDocumento(documento.DocumentoID);
        }

        public void SelectByPlanoTipo(Plano plano, QuabeLor.Business.Utilizadores.Contas.ContaTipos tipo)
        {
            this.Clear();
            if (plano == null) return;
            // The enum is passed as its integer value. The saldos then run from zero: with Valor
            // 10, -3 and 5 the rows get 10, 7 and 12.
            base.SelectRowByPlanoContaTipo(plano.PlanoID, (int)tipo);
            decimal ss = decimal.Zero;
            for (int i = 0; i < this.Count; i++)
            {
                ss += this[i].Valor;
                this[i]._saldo = ss;
            }
        }

        public void SelectByPlano(Plano plano) {
            this.Clear();
            if (plano == null) return;
            base.SelectRowByPlano(plano.PlanoID);
            decimal ss = decimal.Zero;
            for (int i = 0; i < this.Count; i++) { 
                ss += this[i].Valor;
                this[i]._saldo = ss;
            }
        }

        public void SelectByPlanoPeriodo(Plano plano, DateTime inicio, DateTime fim) {
            this.Clear();
            if (plano == null) return;
            base.SelectRowByPlanoPeriodo(plano.PlanoID, inicio, fim);
            // Starts from the plano's balance before inicio. With an earlier balance of 100 and
            // rows of 20 and -50, the saldos are 120 and 70.
            decimal ss = plano.GetSaldoAnterior(inicio);
            for (int i = 0; i < this.Count; i++) {
                ss += this[i].Valor;
                this[i]._saldo = ss;
            }
        }

        public void SelectByContaPlanoPeriodo(UtilizadorConta conta, Plano plano, DateTime inicio, DateTime fim)
        {
            this.Clear();
            if (plano == null) return;
            base.SelectRowByContaPlanoPeriodo(conta.ID, plano.PlanoID, inicio, fim);
            // Like SelectByPlanoPeriodo, but the opening balance is limited to this conta.
            decimal ss = plano.GetSaldoAnteriorConta(conta, inicio);
            for (int i = 0; i < this.Count; i++)
            {
                ss += this[i].Valor;
                this[i]._saldo = ss;
            }
        }

        public void SelectByFechoCaixa(QuabeLor.Business.Documentos.FechosCaixa.FechoCaixa fc) {
            this.Clear();
            if (fc == null) return;
            SelectRowByFechoCaixa(fc.FechoCaixaID);
        }

        public void SelectSaldosInicias() {
            // Unlike most selects here, this one and the Navision ones do not clear the list
            // first.
            SelectRowAllIniciais();
        }

        public void SelectByPeriodo(QuabeLor.DatePeriod periodo) {
            this.Clear();
            if (periodo == null) return;
            SelectRowByPeriodo(periodo.Inicio, periodo.Fim);
        }

        public void SelectByNavisionExportNullData(DateTime dt) {
            base.SelectRowByNavisionExportNullData(dt);
        }

        public void SelectByNavisionExport(long ID) {
            base.SelectRowByNavisionExport(ID);
        }

        #endregion

        #region Sorts

        public void SortById() { Sort(CompareId); }
        public void SortByIdDesc() { Sort(CompareIdDesc); }

        public void SortByData() { Sort(CompareData); }
        public void SortByDataDesc() { Sort(CompareDataDesc); }

        private int CompareId(PlanoCC cc1, PlanoCC cc2) {
            if (cc1.PlanoCCID < cc2.PlanoCCID) return -1;
            else if (cc1.PlanoCCID > cc2.PlanoCCID) return 1;
            else return 0;
        }

        private int CompareIdDesc(PlanoCC cc1, PlanoCC cc2) { return -CompareId(cc1, cc2); }

        /// <summary>
        /// Rows with equal dates are ordered by PlanoCCID, so the order is fixed even for same-day
        /// rows.
        /// </summary>
        private int CompareData(PlanoCC cc1, PlanoCC cc2) {
            int i = MioCompare.Dates(cc1.Data, cc2.Data);
            if (i == 0) return CompareId(cc1, cc2);
            else return i;
        }

        /// <summary>
        /// Negating the whole comparison also reverses the PlanoCCID tie-break.
        /// </summary>
        private int CompareDataDesc(PlanoCC cc1, PlanoCC cc2) { return -CompareData(cc1, cc2); }
        
        #endregion

        /// <summary>
        /// Recomputes every saldo from zero in the current order through SetSaldo, so it should run
        /// after any sort.
        /// </summary>
        public void CalcularSaldos() {
            decimal total = 0;
            foreach (PlanoCC cc in this) {
                total += cc.Valor;
                cc.SetSaldo(total);
            }
        }

        /// <summary>
        /// Accumulates from the end backwards. With Valor 10, -3 and 5 the saldos become 12, 2 and
        /// 5, so the first row holds the total of all rows.
        /// </summary>
        public void CalcularSaldosDesc() {
            decimal total = 0;
            for (int i = Count-1;i>=0;i--) {
                PlanoCC cc = this[i];
                total += cc.Valor;
                cc.SetSaldo(total);
            }
        }

        /// <summary>
        /// Keeps one row per plano in this list. A missing plano gets a new row with Valor 0 that
        /// copies Data, Descricao and DocumentoID from doc. The row is inserted and added to the
        /// list, and then value is added and Update is called. For example, AddRow(doc, 7, 50)
        /// followed by AddRow(doc, 7, -20) inserts once, updates twice, and leaves Valor at 30. It
        /// always returns true.
        /// </summary>
        internal bool AddRow(Documento doc, long planoID, decimal value) {
            PlanoCC cc;
            int i = IndexOfPlano(planoID);
            if (i == -1) {
                cc = new PlanoCC(Database);
                cc.refPlano = planoID;
                cc.Data = doc.Data;
                cc.Descricao = doc.Descricao;
                cc.Valor = 0;
                cc.refDocumento = doc.DocumentoID;
                cc.Insert();
                Add(cc);
                // The earlier search found no row for planoID, so this finds the row just
                // appended.
                i = IndexOfPlano(planoID);
            }
            cc = this[i];
            cc.Valor += value;
            cc.Update();
            return true;
        }

        private int IndexOfPlano(long planoID) {
            int index = -1;
            for (int i = 0; i < Count && index == -1; i++) if (this[i].refPlano == planoID) index = i;
            return index;
        }

        internal bool DeleteAll() {
            bool noerr = true;
            // The loop stops at the first Delete that returns false and the rows after it are not
            // deleted. Clear still empties the list, and false is returned.
            for (int i = 0; i < Count & noerr; i++) noerr = noerr && this[i].Delete();
            Clear();
            return noerr;
        }

        public void SelectSemFechoCaixaData(Plano plano, DateTime data) {
            this.Clear();
            if (plano == null) return;
            base.SelectRowBySemFechoCaixaData(plano.PlanoID, data);
        }

        public void ClearManuais() {
            // Walks backwards so that RemoveAt does not shift rows not yet visited. Rows with
            // refDocumento 0 are dropped from memory only.
            for (int i = Count - 1; i >= 0; i--) if (this[i].refDocumento == 0) RemoveAt(i);
        }

        public void FillPlano() {
            // Loads every plano, with saldos, through PlanoList.SelectAll before filling.
            PlanoList list = PlanoList.SelectAll(Database);
            FillPlano(list);
        }

        public void FillPlano(PlanoList list) {
            // The overload that takes a list lets callers load planos once and reuse them for
            // several PlanoCCLists.
            foreach (PlanoCC cc in this) cc.PlanoFill(list);
        }

        internal void RemoveByDocumento(long ID) {
            // Removes rows from memory only. Nothing is deleted in the database.
            for (int i = Count - 1; i >= 0; i--) if (this[i].refDocumento == ID) RemoveAt(i);
        }


        #region STATIC

        public static PlanoCCList SelectSemFechoBeforeData(Sige3Database db, Plano plano, DateTime data) {
            PlanoCCList list = new PlanoCCList(db);
            if (plano == null) return list;
            list.SelectSemFechoCaixaData(plano, data);
            return list;
        }

        public static PlanoCCList SelectByPeriodo(Sige3Database db, QuabeLor.DatePeriod periodo) {
            PlanoCCList list = new PlanoCCList(db);
            if (periodo == null) return list;
            list.SelectByPeriodo(periodo);
            return list;
        }

        public static PlanoCCList SelectByUtilizador(Sige3Database db, UtilizadorConta conta) {
            PlanoCCList list = new PlanoCCList(db);
            if (conta == null) return list;
            list.SelectByPlano(conta.Plano);
            return list;
        }

        internal static PlanoCCList SelectByPlanoPeriodo(Sige3Database db, long id, QuabeLor.DatePeriod periodo) {
            // Loads every row in the period and filters by refPlano in memory. A null periodo
            // gives an empty list.
            PlanoCCList list = PlanoCCList.SelectByPeriodo(db, periodo);
                for (int i = list.Count - 1; i >= 0; i--) if (list[i].refPlano != id) list.RemoveAt(i);
            
            return list;
        }

        internal static PlanoCCList SelectNewToNavision(Sige3Database db, DateTime dt) {
            PlanoCCList list = new PlanoCCList(db);
            list.SelectByNavisionExportNullData(dt);
            return list;
        }

        private static PlanoCCList SelectAll(Sige3Database db) {
            PlanoCCList list = new PlanoCCList(db);
            list.SelectAll();
            return list;
        }

        internal static PlanoCCList SelectByNavision(Sige3Database db, long id) {
            PlanoCCList list = new PlanoCCList(db);
            list.SelectAll();
            // Loads all rows and keeps those whose refNavisionExport equals id, filtering in
            // memory. The instance SelectByNavisionExport instead passes the id to a base query.
            for (int i = list.Count - 1; i >= 0; i--) if (list[i].refNavisionExport != id) list.RemoveAt(i);
            return list;
        }

        public static PlanoCCList SelectByUtilizadorTipoConta(Sige3Database sige3Database, long UtilizadorID, int tipo)
        {
            PlanoCCList list = new PlanoCCList(sige3Database);
            list.SelectByUtilizadorTipoConta(UtilizadorID, tipo);
            return list;
        }

        public static PlanoCCList SelectByUtilizadorConta(Sige3Database sige3Database, UtilizadorConta uc)
        {
            PlanoCCList list = new PlanoCCList(sige3Database);
            if (uc == null) return list;
            // Filters by both the conta's Plano and its Tipo, with saldos running from zero.
            list.SelectByPlanoTipo(uc.Plano, uc.Tipo);
            return list;
        }

        #endregion



        public static PlanoCCList GetByPlano(Plano p)
        {
            PlanoCCList lst = new PlanoCCList(Sige3AppBase.Database);
            lst.SelectByPlano(p);
            return lst;
        }

        /// <summary>
        /// Zeroes refDocumento in memory only; no Update is called.
        /// </summary>
        internal void ClearDoc()
        {
            for (int i = 0; i < this.Count; i++)
            {
                this[i].refDocumento = 0;
            }
        }
    }
}
