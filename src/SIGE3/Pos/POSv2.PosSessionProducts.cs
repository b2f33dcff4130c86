/*
 * Keeps the lines of a point-of-sale session: one line per distinct item, with a quantity, for
 * plain products, menu products, bonus discounts, meals, bus passes and two parking kinds. Each
 * AddProduct overload either finds a matching line through the IndexOf overload for its kind and
 * raises its quantity, or builds a line with a NewProduct helper, runs Init on it, appends it and
 * then raises its quantity. Totals come from adding line Totals with SomadoCom from
 * PrecoProduto.Zero(). Filling a sale or purchase document walks the lines in order and stops at
 * the first line that fails.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Forms;

using QuabeLor.Business;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Menus;
using QuabeLor.BusinessLayer.IOs;
using QuabeLor.Strings;
using QuabeLor.Sige3.Pos;

namespace QuabeLor.Sige3.Pos {
    using QuabeLor.Sige3.Refeicoes;
    using QuabeLor.Business.Bonificacoes;
    using QuabeLor.Business.Refeicoes;

    using QuabeLor.Business.Menus;

    /// <summary>
    /// Count, the indexer, Add, AddRange, RemoveAt, Sort and _session are not declared in this
    /// class, so they come from the base type, which also supplies the GetQuant overridden below.
    /// </summary>
    public class PosSessionProducts : IPosSessionLines<PosSession, PosSessionProducts, PosSessionProdutc> {
        // REMOVE PRODUCT WITH QUANT
        public void RemoveProduct(Produto produto) {
            // A null or absent product is ignored. A line above one unit loses one unit (3 becomes
            // 2); any other line, such as quantity 1 or 0.5, is removed outright.
            if (produto == null) return;
            int index = IndexOf(produto);
            if (index == -1) return;
            if (this[index].Quant > 1)
                this[index].DecQuant();
            else
                this.RemoveAt(index);
        }

        // PROCUTOS NORMAIS
        public PosSessionProdutc AddProduct(Produto produto, ProdutoInfoRefeicao parent = null) {
            if (produto == null) return null;
            int index = IndexOf(produto);
            // A new line is made when no line matches, when the matching line belongs to a meal
            // (has a Parent), or when a parent is given. Lines inside a meal are therefore never
            // merged: adding the same plain product twice gives one line with two increments, but
            // twice under a meal gives two lines.
            if (index == -1 || this[index].Parent != null || parent != null) {
                index = Count;
                PosSessionProdutc p = NewProducto(produto, parent);
                this.Add(p);
            }
            // index was set to Count before Add, so it now points at the line just appended.
            this[index].IncQuant(produto);

            return this[index];
        }

        // PRODUTO MENU
        public PosSessionProdutc AddProduct(Produto produto, MenuAgenda ma) {
            if (produto == null) return null;
            // Menu lines are never merged, so every added menu product gets its own line carrying
            // its own MenuAgenda.
            int index = Count;
            PosSessionProdutc p = NewProducto(produto);
            p.MenuAgenda = ma;
            this.Add(p);
            this[index].IncQuant(produto);

            return this[index];
        }

        // BONIFICAÇÃO
        public PosSessionProdutc AddProduct(Produto produto, BonificacaoDesconto bd) {
            if (produto == null) return null;
            // Bonus lines are likewise always new, one per call, each keeping its own
            // BonificacaoDesconto.
            int index = Count;
            PosSessionProdutc p = NewProducto(produto);
            p.BonificacaoDesconto = bd;
            this.Add(p);
            this[index].IncQuant(produto);

            return this[index];
        }

        // REFEIÇÕES
        public PosSessionProdutc AddProduct(Sige3.Refeicoes.ProdutoRefeicao refeicao, bool semuser) {
            if (refeicao == null) return null;
            // With semuser set, IndexOf returns -1, so such meals always get a new line instead of
            // merging.
            int index = IndexOf(refeicao, semuser);
            if (index == -1) {
                index = Count;
                PosSessionProdutc p = NewProduct(refeicao);
                this.Add(p);
            }
            this[index].IncQuant(refeicao);
            return this[index];
        }

        // AUTOCARROS
        public PosSessionProdutc AddProduct(Sige3.Autocarros.ProdutoBus bus) {
            if (bus == null) return null;
            int index = IndexOf(bus);
            if (index == -1) {
                index = Count;
                PosSessionProdutc p = NewProduct(bus);
                this.Add(p);
            }
            this[index].IncQuant(bus);
            return this[index];
        }

        // PARQUE POS
        public PosSessionProdutc AddProduct(ProdutoParquePos pp) {
            if (pp == null) return null;
            int index = IndexOf(pp);
            if (index == -1) {
                index = Count;
                PosSessionProdutc p = NewProduct(pp);
                this.Add(p);
            }
            this[index].IncQuant(pp);
            return this[index];
        }

        // PARQUEPRE
        public PosSessionProdutc AddProduct(ProdParquePre pp) {
            if (pp == null) return null;
            int index = IndexOf(pp);
            if (index == -1) {
                index = Count;
                PosSessionProdutc p = NewProduct(pp);
                this.Add(p);
            }
            this[index].IncQuant(pp);
            return this[index];
        }

        /// <summary>
        /// Parent is assigned before Init runs on the new line.
        /// </summary>
        private PosSessionProdutc NewProducto(Produto produto, ProdutoInfoRefeicao paret = null) {
            var r = NewProduct(produto);
            r.Parent = paret;
            r.Init(produto);
            return r;
        }

        private PosSessionProdutc NewProduct(Sige3.Refeicoes.ProdutoRefeicao refeicao) {
            PosSessionProdutc r = NewRefeicao(refeicao);
            // The meal's Produto is kept only when it is a Produto; otherwise the `as` cast stores
            // null.
            r.Produto = refeicao.Produto as Produto;
            r.Init(refeicao);
            return r;
        }

        private PosSessionProdutc NewProduct(Sige3.Autocarros.ProdutoBus bus) {
            PosSessionProdutc r = NewBus(bus);
            r.Init(bus);
            return r;
        }

        private PosSessionProdutc NewProduct(ProdutoParquePos pp) {
            var r = NewParquePos(pp);
            r.Init(pp);
            return r;
        }

        private PosSessionProdutc NewProduct(ProdParquePre pp) {
            var r = NewParquePre(pp);
            r.Init(pp);
            return r;
        }
        
        /// <summary>
        /// An unknown product is ignored. The new quantity is applied first so that the balance
        /// check below sees it.
        /// </summary>
        public void SetQuant(Produto produto, double quant, bool skipChecks = false) {
            int index = IndexOf(produto);
            if (index == -1) return;
            var old = this[index].Quant;
            this[index].SetQuant(quant);

            // With checks enabled, an account on the session, too little balance, and the balance
            // not deferred to the end of the purchase, the old quantity is restored and the user
            // is told the balance is insufficient.
            if (!skipChecks && _session.Conta != null && !_session.TemSaldoSuficiente() && !MioApplication.SIGE.POS.Params.VerificaSaldoFimCompra) {
                this[index].SetQuant(old);
                MsgBox.ShowInfo(MioResources.Saldo_insuficiente);
            }
        }
        
        private int IndexOf(Produto produto) {
            for (int i = 0; i < Count; i++)
                if (this[i].EqualProduct(produto))
                    return i;
            return -1;
        }

        private int IndexOf(Sige3.Refeicoes.ProdutoRefeicao prod, bool semuser) {
            if (semuser) return -1;
            for (int i = 0; i < Count; i++)
                if (this[i].EqualProduct(prod))
                    return i;
            return -1;
        }

        /// <summary>
        /// Meal lines match on the period ID and on the same date as MioCompare.Dates reports it;
        /// lines without a PosRefeicao never match.
        /// </summary>
        private int IndexOf(Periodo periodo, DateTime data) {
            for (int i = 0; i < Count; i++)
                if (this[i].PosRefeicao != null
                    && this[i].PosRefeicao.Periodo.ID == periodo.ProdPeriodoID
                    && MioCompare.Dates(this[i].PosRefeicao.Data, data) == 0) {
                    return i;

                }
            return -1;
        }


        private int IndexOf(Sige3.Autocarros.ProdutoBus bus) {
            for (int i = 0; i < Count; i++)
                if (this[i].EqualProduct(bus))
                    return i;
            return -1;
        }

        private int IndexOf(ProdutoParquePos pp) {
            for (int i = 0; i < Count; i++)
                if (this[i].EqualProduct(pp))
                    return i;
            return -1;
        }

        private int IndexOf(ProdParquePre pp) {
            for (int i = 0; i < Count; i++)
                if (this[i].EqualProduct(pp))
                    return i;
            return -1;
        }

        // GET TOTAL INCLUI TODOS
        internal PrecoProduto GetTotalProduto() {
            // Adds every line's Total, starting from PrecoProduto.Zero(), so an empty list gives
            // zero.
            PrecoProduto r = PrecoProduto.Zero();
            for (int i = 0; i < Count; i++)
                r = r.SomadoCom(this[i].Total);
            return r;
        }

        /// <summary>
        /// Esta funcção retorna o total dos produtos descontando os produtos que não devem ser cobrados nas refeições a negativo
        /// </summary>
        internal PrecoProdutoRefeicoesANegativo GetTotalProdutoExcuindoNRefeicoesANegativo() {
            // The plain total is returned when the SIGA integration is off, the allowed count of
            // negative meals is 0, or there is no session or user.
            if (!MioApplication.SIGE.Params.Integracoes.IntegracaoSIGAActiva || MioApplication.SIGE.Params.Integracoes.SIGANumeroRefeicoesANegativo == 0) return new PrecoProdutoRefeicoesANegativo ( GetTotalProduto() );
            if (_session == null || _session.Utilizador == null) return new PrecoProdutoRefeicoesANegativo(GetTotalProduto());

            // N is the allowance left to this user: an allowance of 5 with 3 already used gives N
            // = 2; a result of 0 or below means nothing is excluded.
            var N = MioApplication.SIGE.Params.Integracoes.SIGANumeroRefeicoesANegativo - _session.Utilizador.SIGA.NumeroRefeicoesANegativo;
            if (N <= 0) return new PrecoProdutoRefeicoesANegativo(GetTotalProduto());
            PrecoProduto rr = PrecoProduto.Zero();

            // A copy is sorted in ascending order by meal price, with non-meal lines counted as 0,
            // so the cheapest meals are excluded first.
            PosSessionProducts sorted = new PosSessionProducts();
            sorted.AddRange(this);
            sorted.Sort((p1, p2) => decimal.Compare((p1.Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PRODREFEICAO ? p1.GetPrecoRefeicao() : 0), p2.Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PRODREFEICAO ? p2.GetPrecoRefeicao() : 0));

            // Numero begins at N and ends as the number of meals that could not be excluded.
            // Example: N = 3, a meal at 2 with quantity 2 and a meal at 5 with quantity 4: the
            // first line is zeroed (Numero 1), the second drops to 3 (Numero 0), and the total is
            // 15.
            PrecoProdutoRefeicoesANegativo r = new PrecoProdutoRefeicoesANegativo() { Numero = N };
            for (int i = 0; i < Count; i++) {
                PosSessionProdutc sorDC = sorted[i];
                double oldQuant = sorDC.Quant;
                if (sorDC.Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PRODREFEICAO) {
                    // When a meal line holds at least the meals still to exclude, that many are
                    // dropped from its quantity. Otherwise the whole line is zeroed and only its
                    // whole units are counted. The line's quantity is put back once it is totalled.
                    if (sorDC.Quant >= r.Numero) {
                        sorDC.SetQuant(sorDC.Quant - r.Numero);
                        r.Numero -= r.Numero;
                    }
                    else {
                        // The cast to int drops fractions, so a line of 1.5 meals counts as one.
                        r.Numero -= (int)sorDC.Quant;
                        sorDC.SetQuant(0);
                    }
                }
                rr = rr.SomadoCom(sorted[i].Total);
                sorDC.SetQuant(oldQuant);
            }
            r.Total = rr;
            return r;
        }

        /// <summary>
        /// Esta funcção não incluí os produtos com preço variavel
        /// </summary>
        internal PrecoProduto GetTotalProdutoSemPrecoVariavel() {
            // Lines whose product has a variable price are left out; every line's Produto is read
            // here.
            PrecoProduto r = PrecoProduto.Zero();
            for (int i = 0; i < Count; i++) {
                if (!this[i].Produto.PrecoVariavel)
                    r = r.SomadoCom(this[i].Total);
            }
            return r;
        }

        /// <summary>
        /// Only lines whose product is flagged LimiteDiario are summed.
        /// </summary>
        internal PrecoProduto GetTotalProdutoLimiteDiario() {
            PrecoProduto r = PrecoProduto.Zero();
            for (int i = 0; i < Count; i++)
                if (this[i].Produto.LimiteDiario)
                    r = r.SomadoCom(this[i].Total);
            return r;
        }


        // FILL DOC
        internal ProdutoVendaResult FillDocVenda(Documento doc) {
            // Lines are written in order; on the first failure its result is returned and the
            // lines already written stay in doc.
            for (int i = 0; i < Count; i++) {
                var r = this[i].FillDocVenda(doc);
                if (!r.IsOk()) return r;
            }
            return ProdutoVendaResult.Ok();
        }

        internal ProdutoVendaResult FillDocVenda(Documento doc, AnaliseSaldoResult asr) {
            // Without an analysis that is ok with a transfer, plain filling is used. Otherwise asr
            // is passed by ref, so each line may replace it for the lines after it.
            if (asr == null || !asr.IsOkWithTransferencia()) return FillDocVenda(doc);
            for (int i = 0; i < Count; i++) {
                var r = this[i].FillDocVenda(doc, ref asr);
                if (!r.IsOk()) return r;
            }
            return ProdutoVendaResult.Ok();
        }
        
        /// <summary>
        /// As with the sale, the first failing line's result is returned and the rest are skipped.
        /// </summary>
        internal PosCanBuyResult FillDocCompra(Documento doc, ProdutoIOTipo tipoio) {
            for (int i = 0; i < Count; i++) {
                var r = this[i].FillDocCompra(doc, tipoio);
                if (!r.IsOk()) return r;
            }
            return PosCanBuyResult.Ok();
        }
        
        /// <summary>
        /// Returns 0 when no meal line exists for that period and date.
        /// </summary>
        internal double GetQuant(Periodo periodo, DateTime data) {
            int index = IndexOf(periodo, data);
            if (index < 0) return 0;
            return this[index].Quant;
        }

        /// <summary>
        /// With semuser set the lookup always fails, so this returns 0.
        /// </summary>
        internal double GetQuant(Sige3.Refeicoes.ProdutoRefeicao prodAgenda, bool semuser) {
            int index = IndexOf(prodAgenda, semuser);
            if (index < 0) return 0;
            return this[index].Quant;
        }

        public override double GetQuant(QuabeLor.Business.Interfaces.ItblProdutoBase produto) {
            return base.GetQuant(produto);
        }

        /// <summary>
        /// The product's own line quantity is added to what other lines use of it as a component.
        /// </summary>
        public double GetQuant(Produto prod) {
            double r = 0;
            int index = IndexOf(prod);
            if (index >= 0) {
                r = this[index].Quant;
            }

            r += GetQuantidadeConst(prod);

            return r;
        }

        /// <summary>
        /// Each line whose product has components contributes its quantity times the amount of prod
        /// in those components: a line of 2 kits holding 3 of prod each adds 6.
        /// </summary>
        private double GetQuantidadeConst(Produto prod) {
            double r = 0;

            for (int i = 0; i < Count; i++) {
                if (this[i].Produto != null && this[i].Produto.Componentes.Count > 0) {
                    r += this[i].Quant * this[i].Produto.Componentes.GetQuantidadeConst(prod);
                }
            }
            return r;
        }


        /// <summary>
        /// True when any line is a meal line.
        /// </summary>
        internal bool ExistsRefeicao() {
            for (int i = 0; i < Count; i++) {
                if (this[i].Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PRODREFEICAO)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any line is a plain product line.
        /// </summary>
        internal bool ExistsProduto() {
            for (int i = 0; i < Count; i++) {
                if (this[i].Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PRODUTO)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any line is a bus line.
        /// </summary>
        internal bool ExistsPasses() {
            for (int i = 0; i < Count; i++) {
                if (this[i].Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.BUS)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// True when any line is of either parking kind, PARQUEPOS or PARQUEPRE.
        /// </summary>
        internal bool ExistsParque() {
            for (int i = 0; i < Count; i++) {
                if (this[i].Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PARQUEPOS || this[i].Tipo == QuabeLor.Business.Pos.IPosSessionLineTipos.PARQUEPRE)
                    return true;
            }
            return false;
        }
    }
}
