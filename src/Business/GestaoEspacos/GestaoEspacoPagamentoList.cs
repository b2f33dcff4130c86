/*
 * Holds payment rows, usually all the rows of one schedule, and runs batch operations on them. The
 * batch updates write the rows one by one and stop at the first Update that fails, so rows earlier
 * in the list stay written. AddUser walks a user's schedules for one base and date range. It
 * creates payments for reserved slots and re-reserves absences whose old payments can be annulled.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.GestaoEspacos
{
    public class GestaoEspacoPagamentoList : QuabeLor.Data.Sige3.tblGestaoEspacoPagamentoList<GestaoEspacoPagamento>
    {
        public GestaoEspacoPagamentoList(QuabeLor.Data.Sige3.Sige3Database db)
            : base(db)
        {
        }

        protected override GestaoEspacoPagamento CreateItem(QuabeLor.Data.Sige3.Sige3Database database)
        {
            return new GestaoEspacoPagamento(database);
        }

        #region GENERIC

        public List<object> AsGeneric
        {
            get { return GetAsGeneric(); }
        }

        private List<object> GetAsGeneric()
        {
            List<object> l = new List<object>();
            for (int i = 0; i < this.Count; i++)
                l.Add(this[i]);

            return l;
        }

        #endregion GENERIC

        #region FUNCTIONS

        public GestaoEspacoPagamentoList Clone()
        {
            return (GestaoEspacoPagamentoList)this.MemberwiseClone();
        }

        public bool Contains(GestaoEspacoPagamento item)
        {
            return (this.IndexOf(item) != -1);
        }

        public int IndexOfID(long ID)
        {
            int found = -1;
            for (int i = 0; ((i < this.Count) && (found == -1)); i++)
                if (this[i].ID == ID)
                    found = i;

            return found;
        }

        public int IndexOf(GestaoEspacoPagamento item)
        {
            if (item == null)
                return -1;
            else
                return IndexOfID(item.ID);
        }


        /// <summary>
        /// Returns null, not an empty list, when gh is null, so callers must check before use.
        /// </summary>
        internal static GestaoEspacoPagamentoList SelectByGestaoHorario(GestaoEspacoHorario gh)
        {
            if (gh == null) return null;

            GestaoEspacoPagamentoList l = new GestaoEspacoPagamentoList(Sige3AppBase.Database);
            l.SelectByHorario(gh.ID);

            return l; 
        }

        private void SelectByHorario(long ID)
        {
            SelectRowByGestaoHorario(ID);
        }

        /// <summary>
        /// True when every row has a document line. An empty list also returns true.
        /// </summary>
        internal bool IsPago()
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].refDocumentolinha == 0)
                    return false;
            }
            return true;
        }
        

        /// <summary>
        /// Returns false without changes when any line is paid; a failed update still leaves
        /// earlier lines marked deleted.
        /// </summary>
        private bool AnularReserva()
        {
            for (int i = 0; i < this.Count; i++)
                if (this[i].IsPago) return false;
            // The first pass checks every row before any row is changed, so one paid row blocks
            // the whole annulment.
            for (int i = 0; i < this.Count; i++)
            {
                // Rows are soft-deleted through the deleted flag and Update, not removed with
                // Delete.
                this[i].deleted = Deleteds.Deleted;
                if (!this[i].Update()) return false;
            }
            return true;
        }

        /// <summary>
        /// Returns null for a null schedule. The date filter itself is applied by the inherited
        /// query.
        /// </summary>
        internal static GestaoEspacoPagamentoList SelectByGestaoHorarioAntes(GestaoEspacoHorario ge, DateTime data)
        {
            if (ge == null) return null;

            GestaoEspacoPagamentoList l = new GestaoEspacoPagamentoList(Sige3AppBase.Database);
            l.SelectRowByGestaoHorarioAntes(ge.ID, data);

            return l; 
        }
        #endregion FUNCTIONS

            

        /// <summary>
        /// For each of the user's schedules of h's base in the range, a Reservado slot gets a new
        /// payment. An Ausencia slot is switched back to Reservado and given a new payment only
        /// when its existing payments can be annulled; if annulment fails, the slot is skipped and
        /// no error is reported. Rows in any other state are ignored. The method returns on the
        /// first failed write, and the inserts already made are kept. produto must not be null once
        /// any row matches.
        /// </summary>
        public static GestaoEspacosResuts AddUser(Business.Utilizadores.Utilizador ut, GestaoEspacoHorario h, DateTime datai, DateTime dataf, Produto produto)
        {
            if (ut == null || h == null) return new GestaoEspacosResuts(GestaoEspacosResuts.Results.DadosInvalidos);
            
            GestaoEspacoPagamento gp;
            GestaoEspacoHorarioList l = new GestaoEspacoHorarioList(Sige3AppBase.Database);
            l.SelectRowByBaseRestUserDatas(h.refHorarioBase, datai, dataf, ut.ID);
            for (int i = 0; i < l.Count; i++)
            {
                if (l[i].Estado == GestaoEspacoEstados.Reservado)
                {
                    gp = new GestaoEspacoPagamento(Sige3AppBase.Database);
                    gp.refGestaoEspacoHorario = l[i].ID;
                    gp.refutilizador = ut.ID;
                    gp.refProduto = produto.ID;
                    if (gp.Insert() <= 0)
                        return new GestaoEspacosResuts(GestaoEspacosResuts.Results.ErroGravarPagamento);
                }
                else if (l[i].Estado == GestaoEspacoEstados.Ausencia)
                {
                    if (l[i].Pagamentos.AnularReserva())//altera o estado da reserva para não reservada
                    {
                        l[i].Estado = GestaoEspacoEstados.Reservado;
                        // The payment is inserted before the schedule Update. If that Update then
                        // fails, the new payment remains although the schedule keeps its old state
                        // in the database.
                        gp = new GestaoEspacoPagamento(Sige3AppBase.Database);
                        gp.refGestaoEspacoHorario = l[i].ID;
                        gp.refutilizador = ut.ID;
                        gp.refProduto = produto.ID;
                        if (gp.Insert() <= 0)
                            return new GestaoEspacosResuts(GestaoEspacosResuts.Results.ErroGravarPagamento);
                        if (!l[i].Update())
                            return new GestaoEspacosResuts(GestaoEspacosResuts.Results.ErroGravar);
                    }
                }
            }
            return new GestaoEspacosResuts(GestaoEspacosResuts.Results.OK);
        }

        /// <summary>
        /// Unlike AnularReserva, this calls Delete on every row, whether it is paid or not.
        /// </summary>
        public void Suspender()
        {
            for (int i = 0; i < Count; i++)
            {
                this[i].Delete();
            }
        }

        /// <summary>
        /// Rows are rewritten in list order. A failed Update returns false and leaves the earlier
        /// rows already moved to the new user.
        /// </summary>
        public bool AlteraUtilizador(long p)
        {
            foreach (GestaoEspacoPagamento gp in this)
            {
                gp.refutilizador = p;
                if (!gp.Update()) return false;
            }
            return true;
        }

        /// <summary>
        /// Setting a nonzero id makes IsPago true for each row written. Passing 0 marks the rows as
        /// unpaid again. The method stops at the first failed Update.
        /// </summary>
        public bool SetDocumentoLinha(long id)
        {
            foreach (GestaoEspacoPagamento gp in this)
            {
                gp.refDocumentolinha = id;
                if (!gp.Update()) return false;
            }
            return true;
        }

        /// <summary>
        /// Adds TotalComIva from each linked document line and skips rows with refDocumentolinha of
        /// 0 or below. For example, lines of 10.00 and 5.50 plus one unlinked row give 15.50. An
        /// empty list gives 0.
        /// </summary>
        public decimal GetTotalPago()
        {
            decimal total = new decimal();
            foreach (GestaoEspacoPagamento gp in this)
            {
                if (gp.refDocumentolinha > 0)
                {
                    total += gp.DocumentoLinha.TotalComIva;
                }
            }
            return total;
        }
    }
}
