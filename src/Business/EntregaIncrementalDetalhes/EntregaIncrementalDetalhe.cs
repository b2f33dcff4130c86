/*
 * Holds the rows of an incremental delivery. An order row (Encomenda) records a quantity, and each
 * later delivery (Entrega) or cancellation (Anulacao) is stored as another row with a signed
 * quantity that points back through refEntregadetalhe. Intregar checks a requested quantity
 * against the remaining balance, stock, product validity, row type and warehouse. It then inserts
 * the delivery row, plus a stock output movement when consumption stock deduction is on, within
 * one transaction. Failures are recorded in Error and _mensagemerro and read back through ErrorMsg
 * and NoError, while the list class groups rows per product, splits them into units, cancels them
 * and checks the warehouse.
 */
using System;
using System.Collections.Generic;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.EntregaIncrementals;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.IOs;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using Sige3Resources = QuabeLor.Strings.MioResources;

namespace QuabeLor.Business.EntregaIncrementalDetalhes
{
    public class EntregaIncrementalDetalhe : tblEntregaIncrementalDetalhe
    {

        /// <summary>
        /// Last validation outcome. Intregar sets it on any failure, and only CanUpdate and
        /// CanDelete set it back to none, so NoError must be read right after the call it refers
        /// to.
        /// </summary>
        private Errors Error;

        public enum Errors
        {
            none,
            IntregarError,
        }

        public EntregaIncrementalDetalhe(Sige3Database db)
            : base(db)
        {
        }

        /// <summary>
        /// Message for IntregarError, taken from a resource string, a failed insert Result or a
        /// caught exception; ErrorMsg returns it only while Error is IntregarError.
        /// </summary>
        private string _mensagemerro;

        /// <summary>
        /// Loads the row with the given id through Select on the application-wide database.
        /// </summary>
        public static EntregaIncrementalDetalhe GetByID(long id)
        {
            var e = new EntregaIncrementalDetalhe(Sige3AppBase.Database);
            e.Select(id);
            return e;
        }

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch (error)
            {
                case Errors.IntregarError:
                    return _mensagemerro;
                default:
                    return "";
            }
        }

        public override bool NoError
        {
            get { return (Error == Errors.none); }
        }

        public override bool CanUpdate()
        {
            Error = Errors.none;
            return NoError;
        }

        public override bool CanDelete()
        {
            Error = Errors.none;
            return NoError;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new EntregaIncrementalDetalheList(Database);
        }
        public override string DisplayName
        {
            get { return Produto == null ? "" : Produto.Descricao; }
        }

        /// <summary>
        /// Product resolved through _Produto from refProduto. The setter copies the Lazy's ID back
        /// into refProduto so the stored reference follows the assigned object; EntregaIncremental
        /// uses refEntregaPai and DocumentoLinha uses refDocumentoLinha the same way.
        /// </summary>
        readonly QuabeLor.Data.Lazy<Produto> _Produto = new QuabeLor.Data.Lazy<Produto>(new Produto(Sige3AppBase.Database));
        public Produto Produto
        {
            get { return _Produto.GetValue(refProduto); }
            set { _Produto.SetValue(value); refProduto = _Produto.ID; }
        }

        /// <summary>
        /// Typed view over the integer base.Tipo column; values round-trip by cast, so the stored
        /// integers must match EntregaIncrementalDetalheTipos.
        /// </summary>
        public EntregaIncrementalDetalheTipos Tipo
        {
            get { return (EntregaIncrementalDetalheTipos)base.Tipo; }
            set { base.Tipo = (Int32)value; }
        }

        readonly QuabeLor.Data.Lazy<EntregaIncremental> _EntregaIncremental = new QuabeLor.Data.Lazy<EntregaIncremental>(new EntregaIncremental(Sige3AppBase.Database));
        public EntregaIncremental EntregaIncremental
        {
            get { return _EntregaIncremental.GetValue(refEntregaPai); }
            set { _EntregaIncremental.SetValue(value); refEntregaPai = _EntregaIncremental.ID; }
        }

        readonly QuabeLor.Data.Lazy<DocumentoLinha> _DocumentoLinha = new QuabeLor.Data.Lazy<DocumentoLinha>(new DocumentoLinha(Sige3AppBase.Database));
        public DocumentoLinha DocumentoLinha
        {
            get { return _DocumentoLinha.GetValue(refDocumentoLinha); }
            set { _DocumentoLinha.SetValue(value); refDocumentoLinha = _DocumentoLinha.ID; }
        }

        /// <summary>
        /// Delivers qtd from this row with its own product and document line, asking Intregar to
        /// start a transaction.
        /// </summary>
        public void Intregar(int qtd)
        {
            Intregar(true, qtd, Produto, DocumentoLinha);
        }

        /// <summary>
        /// Checks run in this order and stop at the first failure: quantity against
        /// QuantidadeDisponivel, product validity, Fraude type, warehouse. A transaction starts
        /// only after all pass; with starttrans false, commit and rollback are left to the caller.
        /// Example with stock control and deduction on: balance 5, stock 2, qtd 3 gives available
        /// 2, and stock 2 below balance 5 picks the no-stock message; stock 10, qtd 6 gives
        /// available 5 and picks the already-consumed message.
        /// </summary>
        public void Intregar(Boolean starttrans, int qtd, Produto p, DocumentoLinha linha)
        {
            // Validar Stock //
            if (qtd > QuantidadeDisponivel)
            {
                if (p.Stock < QuantidadeDetalhe)
                {
                    _mensagemerro = Sige3Resources.Produto_sem_stock;
                }
                else
                {
                    _mensagemerro = Sige3Resources.Senha_ja_consumida;
                }
                Error = Errors.IntregarError;
                return;
            }

            // Validar produto fora da validade //
            if (p != null && EntregaIncremental != null && EntregaIncremental.Documento != null)
            {
                // Refuses when MioCompare.Dates of the document date plus ValidadeDias days
                // against the current time is zero or more; a ValidadeDias of 0 skips the check,
                // e.g. ValidadeDias 30 compares document date + 30 days with now.
                if ((p.ValidadeDias != 0) && (MioCompare.Dates(EntregaIncremental.Documento.Data.AddDays(p.ValidadeDias), Sige3AppBase.Now) >= 0))
                {
                    _mensagemerro = Sige3Resources.O_produto_esta_fora_da_validade;
                    Error = Errors.IntregarError;
                    return;
                }
            }

            // Rows of type Fraude are always refused here, whatever their balance.
            if (Tipo == EntregaIncrementalDetalheTipos.Fraude)
            {
                _mensagemerro = Sige3Resources.Fraude__Apontar_numero_do_processo;
                Error = Errors.IntregarError;
                return;
            }

            // Validar Dos armazens
            if (linha != null && linha.Documento != null && linha.Documento.refArmazem != Sige3AppBase.Info.Computer.refArmazem)
            {
                // Reached only when the line's document belongs to a warehouse other than this
                // computer's; a null line or document skips this check.
                _mensagemerro = Sige3Resources.Nao_pode_entregar_este_produto_neste_posto;
                Error = Errors.IntregarError;
                return;
            }

            Sige3AppBase.Database.StartTransactionIfStartedByMe(starttrans);

            try
            {
                // The delivery is a new Entrega row with quantity -qtd, linked to this row through
                // refEntregadetalhe so it records which order row it draws from.
                var f = new EntregaIncrementalDetalhe(Sige3AppBase.Database);
                f.Produto = p;
                f.Quantidade = -qtd;
                f.refEntregaPai = refEntregaPai;
                f.Data = Sige3AppBase.Now;
                f.refDocumentoLinha = linha.ID;
                f.refEntregadetalhe = this.ID;
                f.Tipo = EntregaIncrementalDetalheTipos.Entrega;
                Result r = Result.DoInsert(f);
                if (r.NotOk)
                {
                    _mensagemerro = r.Message;
                    Error = Errors.IntregarError;
                    // Rolls back only a transaction this call started; with starttrans false the
                    // caller's transaction stays open.
                    Sige3AppBase.Database.RollbackIfStartedByMe(starttrans);
                    return;
                }

                // Stock output of qtd for the product in the point of sale's warehouse, written
                // only when consumption deduction is on and inside the same transaction as the
                // delivery row.
                if (MioApplication.SIGE.POS.Params.DescontaStockComsumo)
                {
                    var stock = new ProdutoIO(base.Database);
                    stock.refProduto = p.ProdutoID;
                    stock.refArmazem = MioApplication.PostoPC.refArmazem;
                    stock.refDocumentoLinha = linha.ID;
                    stock.Descricao = Sige3Resources.Entrega_Parcial + ", " + linha.Documento.Descricao;
                    stock.Quant = qtd;
                    stock.Data = Sige3AppBase.Now;
                    stock.Tipo = BusinessLayer.IOs.ProdutoIOTipo.Saida;
                    r = Result.DoInsert(stock);
                    if (r.NotOk)
                    {
                        _mensagemerro = r.Message;
                        Error = Errors.IntregarError;
                        Sige3AppBase.Database.RollbackIfStartedByMe(starttrans);
                        return;
                    }
                }

                Sige3AppBase.Database.CommitIfStartedByMe(starttrans);
            }
            catch (Exception ex)
            {
                // Any exception, including one thrown by an insert, records its message and rolls
                // back the same way.
                _mensagemerro = ex.Message;
                Error = Errors.IntregarError;
                Sige3AppBase.Database.RollbackIfStartedByMe(starttrans);
            }
        }

        /// <summary>
        /// Cached balance; only a positive value is kept, so a zero or DBNull result is queried
        /// again on every read.
        /// </summary>
        private int _QuantidadeDetalhe = 0;

        private int QuantidadeDetalhe
        {
            get
            {
                if (_QuantidadeDetalhe > 0) return _QuantidadeDetalhe;
                // Remaining balance of this row as returned by the database provider; DBNull is
                // read as 0.
                object rvalor = base.Database.PropertiesProvider.EntregaDetalhe_Saldo(this.ID);
                if (rvalor == DBNull.Value) _QuantidadeDetalhe = 0;
                else _QuantidadeDetalhe = (int)rvalor;
                return _QuantidadeDetalhe;
            }
        }

        public int QuantidadeDisponivel
        {
            get
            {
                // Without stock control or without consumption deduction only the row balance
                // limits delivery; otherwise the lower of stock and balance does, e.g. stock 3 and
                // balance 5 gives 3.
                if (!Produto.ControlaStock || !MioApplication.SIGE.POS.Params.DescontaStockComsumo) return QuantidadeDetalhe;
                return (int)(Math.Min(Produto.Stock, QuantidadeDetalhe));
            }
        }

        /// <summary>
        /// Cancels this row by inserting an Anulacao row with the opposite quantity, e.g. a
        /// delivery of -3 is offset by +3. No transaction is started here, and the result is
        /// whether the insert succeeded.
        /// </summary>
        internal bool Anular()
        {
            var a = new EntregaIncrementalDetalhe(Sige3AppBase.Database);
            a.Produto = Produto;
            a.Quantidade = -Quantidade;
            a.refEntregaPai = refEntregaPai;
            a.refDocumentoLinha = refDocumentoLinha;
            a.refEntregadetalhe = ID;
            a.Data = Sige3AppBase.Now;
            a.Tipo = EntregaIncrementalDetalheTipos.Anulacao;
            Result r = Result.DoInsert(a);
            return !r.NotOk;
        }

        /// <summary>
        /// Inserts the order row for qtd so it has an ID, then delivers the full quantity against
        /// it with starttrans false, leaving the transaction to the caller. qtd is truncated to
        /// int, e.g. 2.9 becomes 2. Intregar's outcome stays on eid and is not passed back.
        /// </summary>
        internal static void InsertByEntrega(EntregaIncremental EntregaIncremental, double qtd, Produto produto, DocumentoLinha linha)
        {
            var eid = new EntregaIncrementalDetalhe(Sige3AppBase.Database);
            eid.refEntregaPai = EntregaIncremental.ID;
            eid.refDocumentoLinha = linha.ID;
            eid.Produto = produto;
            eid.Tipo = EntregaIncrementalDetalheTipos.Encomenda;
            eid.Quantidade = (int)qtd;
            eid.Data = Sige3AppBase.Now;
            eid.Insert();
            eid.Intregar(false, (int)qtd, produto, linha);
        }
    }

    /// <summary>
    /// Typed list of detail rows; CreateItem supplies the instances that loaded rows are placed in.
    /// </summary>
    public class EntregaIncrementalDetalheList : tblEntregaIncrementalDetalheList<EntregaIncrementalDetalhe>
    {
        public EntregaIncrementalDetalheList(Sige3Database db)
            : base(db)
        {
        }

        protected override EntregaIncrementalDetalhe CreateItem(Sige3Database database)
        {
            return new EntregaIncrementalDetalhe(database);
        }

        public static EntregaIncrementalDetalheList GetAll()
        {
            var list = new EntregaIncrementalDetalheList(Sige3AppBase.Database);
            list.SelectAll();
            return list;
        }

        public static EntregaIncrementalDetalheList GetByParentID(long Codigo)
        {
            var list = new EntregaIncrementalDetalheList(Sige3AppBase.Database);
            list.SelectByrefEntregaPaiComSaldo(Codigo);
            return list;
        }

        /// <summary>
        /// Desagrupa os detalhes das entregas incrementais para poderem ser inviduais
        /// </summary>
        public EntregaIncrementalDetalheList GetDesagrupado()
        {
            // Adds the same item instance once per available unit after setting its Quantidade to
            // 1, so all entries for an item share one object; QuantidadeDisponivel is read again
            // on each loop test.
            var result = new EntregaIncrementalDetalheList(Sige3AppBase.Database);
            foreach (EntregaIncrementalDetalhe item in this)
            {
                for (int i = 0; i < item.QuantidadeDisponivel; i++)
                {
                    item.Quantidade = 1;
                    result.Add(item);
                }
            }
            return result;
        }

        /// <summary>
        /// Adds each non-order row (deliveries and cancellations, stored with their sign) to the
        /// order row of the same product, which leaves what is still outstanding, then puts any
        /// rows without a matching order after the orders.
        /// </summary>
        public List<EntregaIncrementalDetalhe> GetAgrupado()
        {
            // Order rows are the base totals and every other type is an adjustment with its own
            // sign. Example: order 10 with deliveries -3 and -2 and a cancellation +2 ends at 7.
            // The order items are changed in place, so the rows in this list carry the new
            // quantities afterwards.
            var deducoes = FindAll(p => p.Tipo == EntregaIncrementalDetalheTipos.Encomenda);
            var EntregaIncrementalDetalhes = FindAll(p => p.Tipo != EntregaIncrementalDetalheTipos.Encomenda);

            foreach (var item in deducoes)
            {
                List<EntregaIncrementalDetalhe> corresponds = EntregaIncrementalDetalhes.FindAll(p => p.refProduto == item.refProduto);
                if (corresponds != null)
                {
                    for (int i = 0; i < corresponds.Count; i++)
                    {
                        item.Quantidade += corresponds[i].Quantidade;
                    }
                }
                // Removed so that a second order row for the same product does not count the
                // same rows again.
                EntregaIncrementalDetalhes.RemoveAll(p => p.refProduto == item.refProduto);
            }
            // Adjustment rows whose product has no order row are appended unchanged.
            deducoes.AddRange(EntregaIncrementalDetalhes);

            return deducoes;
        }

        /// <summary>
        /// Cancels rows in list order and stops at the first failure; rows cancelled before it stay
        /// inserted.
        /// </summary>
        internal bool Anular()
        {
            for (int i = 0; i < Count; i++)
            {
                if (!this[i].Anular()) return false;
            }
            return true;
        }

        /// <summary>
        /// True only when no row's document line belongs to a warehouse other than this computer's;
        /// rows without a line or document pass, and an empty list returns true.
        /// </summary>
        public bool CheckEntregaPosto()
        {
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DocumentoLinha != null && this[i].DocumentoLinha.Documento != null && this[i].DocumentoLinha.Documento.refArmazem != Sige3AppBase.Info.Computer.refArmazem)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
