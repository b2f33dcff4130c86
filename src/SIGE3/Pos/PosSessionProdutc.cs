/*
 * Models one line of a point-of-sale session, holding either a plain product, a meal, a bus pass
 * or one of two parking product kinds. The Init overload that is called sets Tipo, and every later
 * switch reads Tipo to pick which stored reference to use. Description, price and total are routed
 * by Tipo to per-kind helpers, and IncQuant raises the quantity, or resets it to one for parking
 * kinds. At checkout, FillDocVenda writes the line into a Documento together with VAT data, menu
 * text lines and bonus-point records, and FillDocCompra writes purchase entries for plain
 * products. Category and price-table lookups are cached in fields after the first successful read.
 */
using QuabeLor;
using QuabeLor.Business;
using QuabeLor.Business.Autocarros;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Interfaces;
using QuabeLor.Business.Menus;
using QuabeLor.Business.Pos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Produtos.Categorias;
using QuabeLor.Business.Produtos.Refeicoes;
using QuabeLor.Business.Refeicoes;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Strings;
using QuabeLor.Types.Enums2;
using QuabeLor.Sige3.Autocarros;
using QuabeLor.Sige3.Business;
using QuabeLor.Sige3.Escaloes;
using QuabeLor.Sige3.Refeitorios;
using System;
using System.Collections.Generic;
using QuabeLor.Sige3.Refeicoes;
using QuabeLor.BusinessLayer.IOs;

namespace QuabeLor.Sige3.Pos
{
    /// <summary>
    /// Session line bound to PosSession and PosSessionProducts; the kind-specific reference fields
    /// below are read according to Tipo.
    /// </summary>
    public class PosSessionProdutc : IPosSessionLine<PosSession, PosSessionProducts, PosSessionProdutc>
    {
        /// <summary>
        /// Meal held when Tipo is Refeicoes; the PPC and TP getters also read its Regra, so they
        /// need this set before they are used.
        /// </summary>
        private ProdutoRefeicao _posRefeicao = null;
        private ProdutoBus _posBus = null;
        private ProdutoParquePos _posParquePos = null;
        private ProdParquePre _posParquePre = null;
        /// <summary>
        /// Cache for the ProdutoPrecoCategoria property, filled on the first read from the product,
        /// the session class and the user's escalão price.
        /// </summary>
        private QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria _ProdutoPrecoCategoria = null;
        /// <summary>
        /// Copied to ParentProduto on the document row that FillDocVenda adds for plain products.
        /// </summary>
        public QuabeLor.Business.Produtos.Refeicoes.ProdutoInfoRefeicao Parent { get; set; }

        /// <summary>
        /// Caches for PPC and TP; they stay null when no matching category exists, so a failed
        /// lookup is repeated on every read.
        /// </summary>
        private QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria _ppc = null;
        private QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria _tp = null;
        /// <summary>
        /// Supplier cost string from GetCusto, kept after the first computation whatever document
        /// is passed later.
        /// </summary>
        private string custo = null;

        public PosSessionProdutc()
        {
        }

        /// <summary>
        /// MemberwiseClone is a shallow copy, so the clone shares the cached categories, MenuAgenda
        /// and product references with the original, while the quantity is copied as a value.
        /// </summary>
        public PosSessionProdutc Clone()
        {
            return (PosSessionProdutc)this.MemberwiseClone();
        }

        /// <summary>
        /// Looks up the menu for the agenda and stores it in MenuAgenda before any null check, so
        /// the property is updated even when the method returns a zero price with no fine.
        /// </summary>
        public QuabeLor.Business.Produtos.PrecoRefeicao GetPrecoMenu(RefeicaoAgenda agenda)
        {
            this.MenuAgenda = QuabeLor.Business.Menus.MenuAgenda.GetByRefeicaoAgenda(agenda.ID);
            if (this._session == null)
                return new QuabeLor.Business.Produtos.PrecoRefeicao(Decimal.Zero, false, Decimal.Zero);
            if (this._session.Utilizador == null || this.MenuAgenda == null)
                return new QuabeLor.Business.Produtos.PrecoRefeicao(Decimal.Zero, false, Decimal.Zero);
            // Discount row chosen by menu, user escalão and user class; it may be null, and then
            // the base price is returned unchanged.
            QuabeLor.Business.Menus.MenuDescontoPreVenda descontoPreVenda = QuabeLor.Business.Menus.MenuDescontoPreVendaList.GetDesconto(this.MenuAgenda.Menu.ID, this._session.Utilizador.refEscalao, this._session.Utilizador.refUtilizadorClasse);
            // Base price including any fine, for the escalão the user has on the menu's date.
            QuabeLor.Business.Produtos.PrecoRefeicao precoRefeicao = this.MenuAgenda.Menu.Produto.GetBusiness().GetPrecoRefeicaoWithMulta(this._session.Utilizador.GetEscalaoRefeicao(this.MenuAgenda.Data));
            // The discount applies only when pre-sale is allowed for this session and a discount
            // row exists.
            if (this.MenuAgenda.PodeVenderPreVenda(this._session, 0L) && descontoPreVenda != null)
            {
                // Type 1 subtracts a fixed amount and keeps the fine flag and amount, for example
                // 4.00 minus Valor 0.50 gives 3.50. Type 2 is a percentage: Valor 10 gives the
                // factor (100 - 10) / 100 = 0.9, so 4.00 becomes 3.60. Any other type leaves the
                // price as it is.
                if (descontoPreVenda.TipoDesconto == 1)
                    precoRefeicao = new QuabeLor.Business.Produtos.PrecoRefeicao(((IPreco)precoRefeicao).Total - (Decimal)descontoPreVenda.Valor, precoRefeicao.IsMulta, precoRefeicao.Multa);
                else if (descontoPreVenda.TipoDesconto == 2)
                    precoRefeicao = precoRefeicao.MultiplicadoPor((double)((new Decimal(100) - (Decimal)descontoPreVenda.Valor) / new Decimal(100)));
            }
            return precoRefeicao;
        }

        /// <summary>
        /// Category price for the user's class, of the Utilizador type; both the line's user and
        /// the fallback class come from the session.
        /// </summary>
        private QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria PPC
        {
            get
            {
                if (this._ppc != null)
                    return this._ppc;

                UtilizadorClasse U = this.Utilizador == null ? this._session.UtilizadorClasse : Utilizador.UtilizadorClasse;

                if (U != null)
                {
                    // The fine counts as active when the meal rule says the meal date is in the
                    // fine period relative to the session's local date.
                    bool IsMulta = _posRefeicao.Regra.GetBusiness().IsMulta(_refeicao.Data, _session.DataLocal);
                    // Filters the session's categories by product ID, class ID and Utilizador
                    // type; only the first match is used.
                    List<ProdutoPrecoCategoria> Lists = this._session.Categorias.FindAll(p => p.refProduto == Produto.ID && p.refUtilizadorClasse == U.ID && p.Tipo == ProdutoPrecoCategoriaTipos.Utilizador);

                    if (Lists.Count > 0)
                    {
                        // Works on a clone of the first match, then keeps MultaActiva only when
                        // both the rule and the category enable the fine.
                        this._ppc = Lists[0].Clone();
                        _ppc.MultaActiva = IsMulta && _ppc.MultaActiva;
                    }
                }

                return _ppc;
            }
        }

        /// <summary>
        /// Same lookup as PPC, but keyed on the POS price table instead of the user class; it stays
        /// null while no table is configured.
        /// </summary>
        private QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria TP
        {
            get
            {
                if (this._tp != null)
                    return this._tp;

                if (QuabeLor.Business.MioApplication.SIGE.POS.Params.TabelaPreco != null)
                {
                    bool IsMulta = _posRefeicao.Regra.GetBusiness().IsMulta(_refeicao.Data, _session.DataLocal);
                    // Matches product ID, the configured table ID and the Tabela_preco type; the
                    // first match wins.
                    List<ProdutoPrecoCategoria> Lists = this._session.Categorias.FindAll(p => p.refProduto == Produto.ID && p.refTabelaPreco == QuabeLor.Business.MioApplication.SIGE.POS.Params.TabelaPreco.ID && p.Tipo == ProdutoPrecoCategoriaTipos.Tabela_preco);

                    if (Lists.Count > 0)
                    {
                        this._tp = Lists[0].Clone();
                        _tp.MultaActiva = IsMulta && _tp.MultaActiva;
                    }
                }

                return this._tp;
            }
        }

        /// <summary>
        /// Each Init overload sets Tipo and stores one reference without clearing the others, so
        /// Tipo alone decides which reference is read later.
        /// </summary>
        internal void Init(QuabeLor.Business.Produtos.Produto produto)
        {
            this.Tipo = IPosSessionLineTipos.Produtos;
            this._produto = (ItblProdutoBase)produto;
        }

        internal void Init(ProdutoRefeicao refeicao)
        {
            this.Tipo = IPosSessionLineTipos.Refeicoes;
            this._posRefeicao = refeicao;
        }

        internal void Init(ProdutoBus bus)
        {
            this.Tipo = IPosSessionLineTipos.Autocarros;
            this._posBus = bus;
        }

        internal void Init(ProdutoParquePos pp)
        {
            this.Tipo = IPosSessionLineTipos.ParquePOS;
            this._posParquePos = pp;
        }

        internal void Init(ProdParquePre pp)
        {
            this.Tipo = IPosSessionLineTipos.ParquePR;
            this._posParquePre = pp;
        }

        /// <summary>
        /// Returns null when the stored base object is not a Produto; the setter replaces the
        /// stored base object without changing Tipo.
        /// </summary>
        public QuabeLor.Business.Produtos.Produto Produto
        {
            get
            {
                return this._produto as QuabeLor.Business.Produtos.Produto;
            }
            set
            {
                this._produto = (ItblProdutoBase)value;
            }
        }

        public ProdutoRefeicao PosRefeicao
        {
            get
            {
                return this._posRefeicao;
            }
        }

        public ProdutoBus PosBus
        {
            get
            {
                return this._posBus;
            }
        }

        public ProdutoParquePos ProdutoParquePos
        {
            get
            {
                return this._posParquePos;
            }
        }

        public ProdParquePre ProdParquePre
        {
            get
            {
                return this._posParquePre;
            }
        }

        public string Descricao
        {
            get
            {
                return this.GetDescricao();
            }
        }

        /// <summary>
        /// Picks the description by Tipo; an unknown kind or a missing reference yields an empty
        /// string.
        /// </summary>
        private string GetDescricao()
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.Produtos:
                    return this.GetPDescricao();
                case IPosSessionLineTipos.Refeicoes:
                    return this.GetRDescricao();
                case IPosSessionLineTipos.Autocarros:
                    return this.GetBDescricao();
                case IPosSessionLineTipos.ParquePOS:
                    return this.GetPosDescricao();
                case IPosSessionLineTipos.ParquePR:
                    return this.GetPreDescricao();
                default:
                    return "";
            }
        }

        private string GetPDescricao()
        {
            if (this.Produto == null)
                return "";
            return this.Produto.Descricao;
        }

        private string GetRDescricao()
        {
            if (this._posRefeicao == null)
                return "";
            return this._posRefeicao.GetDescricao();
        }

        private string GetBDescricao()
        {
            if (this._posBus == null)
                return "";
            return this._posBus.GetDescricao();
        }

        private string GetPosDescricao()
        {
            if (this._posParquePos == null)
                return "";
            return this._posParquePos.GetDescricao();
        }

        private string GetPreDescricao()
        {
            if (this._posParquePre == null)
                return "";
            return this._posParquePre.GetDescricao();
        }

        /// <summary>
        /// In POSEntrada mode this shows the product's unit base price, not multiplied by quantity,
        /// and needs Produto to be set; every other mode shows the total with VAT.
        /// </summary>
        public string PrecoAsStr
        {
            get
            {
                if (this._session != null && this._session.Mode == PosSession.Modes.POSEntrada)
                    return this.Produto.PrecoBaseAsStr;
                return this.TotalAsStr;
            }
        }

        public string Preco2AsStr
        {
            get
            {
                return this.Total2AsStr;
            }
        }

        /// <summary>
        /// Returns the per-kind price object; the string properties below dereference it, so they
        /// depend on Tipo being one of the five kinds.
        /// </summary>
        public IPreco Total
        {
            get
            {
                switch (this.Tipo)
                {
                    case IPosSessionLineTipos.Produtos:
                        return (IPreco)this.GetTotalProduto();
                    case IPosSessionLineTipos.Refeicoes:
                        return (IPreco)this.GetTotalRefeicao();
                    case IPosSessionLineTipos.Autocarros:
                        return (IPreco)this.GetTotalBus();
                    case IPosSessionLineTipos.ParquePOS:
                        return (IPreco)this.GetTotalParquePos();
                    case IPosSessionLineTipos.ParquePR:
                        return (IPreco)this.GetTotalParquePre();
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Unit meal price including the fine, not multiplied by quantity; the class ID falls back
        /// to 0 when the session has no class.
        /// </summary>
        public Decimal GetPrecoRefeicao()
        {
            return this.GetPrecoRefeicao((ItblProdutoPrecoTipos)this.PPC, (ItblProdutoPrecoTipos)this.TP, this._session != null && this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L).PrecoComMulta;
        }

        public string TotalAsStr
        {
            get
            {
                return MioConv.ToStr(this.Total.TotalComIVa);
            }
        }

        public string Total1AsStr
        {
            get
            {
                return MioConv.ToStr(this.Total.Total1ComIva);
            }
        }

        public string Total2AsStr
        {
            get
            {
                return MioConv.ToStr(this.Total.Total2ComIva);
            }
        }

        /// <summary>
        /// Unit price for the session class (0 when absent) times the quantity, for example 1.20
        /// times 3 gives 3.60.
        /// </summary>
        private QuabeLor.Business.Produtos.PrecoProduto GetTotalProduto()
        {
            return this.GetPrecoProduto(this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L).MultiplicadoPor(this._quant);
        }

        private QuabeLor.Business.Produtos.PrecoRefeicao GetTotalRefeicao()
        {
            return this.GetPrecoRefeicao((ItblProdutoPrecoTipos)this.PPC, (ItblProdutoPrecoTipos)this.TP, this._session != null && this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L).MultiplicadoPor(this._quant);
        }

        /// <summary>
        /// The bus and ParquePos totals are not multiplied by quantity; IncQuant keeps parking
        /// quantities at 1 anyway.
        /// </summary>
        private QuabeLor.Business.Autocarros.PrecoBus GetTotalBus()
        {
            return this.GetPrecoBus();
        }

        private QuabeLor.Business.Produtos.PrecoProduto GetTotalParquePos()
        {
            return this.GetPrecoParquePos();
        }

        private QuabeLor.Business.Produtos.PrecoProduto GetTotalParquePre()
        {
            return this.GetPrecoParquePre().MultiplicadoPor(this._quant);
        }

        /// <summary>
        /// Computed once from the product, the session class and the escalão price for the session
        /// user, then reused; FillDocVenda takes VAT rate and reason from it.
        /// </summary>
        public ProdutoPrecoCategoria ProdutoPrecoCategoria
        {
            get
            {
                if (this._ProdutoPrecoCategoria != null)
                    return this._ProdutoPrecoCategoria;
                this._ProdutoPrecoCategoria = this.Produto.PrecoCategoria(this._session.UtilizadorClasse, this.Produto.GetBusiness().GetPrecoEscalao((ItblUtilizador)this._session.Utilizador));
                return this._ProdutoPrecoCategoria;
            }
        }

        /// <summary>
        /// Always read from the session, so every line of a session shares the same user.
        /// </summary>
        public Utilizador Utilizador
        {
            get
            {
                return this._session.Utilizador;
            }
        }

        /// <summary>
        /// Replaces the stored reference and adds one without changing Tipo, for example a quantity
        /// of 2 becomes 3.
        /// </summary>
        public void IncQuant(QuabeLor.Business.Produtos.Produto produto)
        {
            this._produto = (ItblProdutoBase)produto;
            this._quant = this._quant + 1.0;
        }

        public void IncQuant(ProdutoRefeicao refeicao)
        {
            this._posRefeicao = refeicao;
            this._quant = this._quant + 1.0;
        }

        public void IncQuant(ProdutoBus bus)
        {
            this._posBus = bus;
            this._quant = this._quant + 1.0;
        }

        /// <summary>
        /// Parking kinds reset the quantity to 1 instead of adding, so adding the same parking
        /// product again keeps a single unit.
        /// </summary>
        public void IncQuant(ProdutoParquePos pp)
        {
            this._posParquePos = pp;
            this._quant = 1.0;
        }

        public void IncQuant(ProdParquePre pp)
        {
            this._posParquePre = pp;
            this._quant = 1.0;
        }

        /// <summary>
        /// Products match by ProdutoID; either side being null gives false.
        /// </summary>
        internal bool EqualProduct(QuabeLor.Business.Produtos.Produto produto)
        {
            if (this._produto == null)
                return false;
            if (produto == null)
                return false;
            return produto.ProdutoID == this._produto.ProdutoID;
        }

        /// <summary>
        /// Meals, buses and parking items match through the argument's Equals; a null argument
        /// always gives false.
        /// </summary>
        internal bool EqualProduct(ProdutoRefeicao refeicao)
        {
            if (refeicao == null)
                return false;
            if (this._posRefeicao == null)
                return false;
            return refeicao.Equals((object)this._posRefeicao);
        }

        internal bool EqualProduct(ProdutoBus bus)
        {
            if (bus == null)
                return false;
            return bus.Equals((object)this._posBus);
        }

        internal bool EqualProduct(ProdutoParquePos pp)
        {
            if (pp == null)
                return false;
            return pp.Equals((object)this._posParquePos);
        }

        internal bool EqualProduct(ProdParquePre pp)
        {
            if (pp == null)
                return false;
            return pp.Equals((object)this._posParquePre);
        }

        /// <summary>
        /// Adds this line to a sale document according to Tipo. It returns Ok except for an
        /// out-of-deadline meal or a failed bonus redemption.
        /// </summary>
        internal ProdutoVendaResult FillDocVenda(Documento doc)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.ParquePR:
                    doc.Linhas.AddNormal(this._posParquePre.GetProduto(), this._quant, this.GetPrecoParquePre());
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Produtos:
                    PrecoProduto precoProduto = this.GetPrecoProduto(this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L);
                    DocumentoLinha row1 = doc.Linhas.AddNormal(this.Produto, this._quant, precoProduto);
                    // With the setting on and a positive discount, the percentage is appended, for
                    // example a description Cafe with Desconto 10 becomes Cafe (10%).
                    if (MioApplication.SIGE.Params.Documento.ImprimeDescontoNaDescricao && precoProduto != null && precoProduto.Desconto > 0.0)
                        row1.Descricao = row1.Descricao + " (" + precoProduto.Desconto.ToString() + "%)";
                    row1.ParentProduto = this.Parent;
                    // When a category price exists, its VAT rate, inclusion flag and exemption
                    // reason override what AddNormal set on the row.
                    if (this.ProdutoPrecoCategoria != null)
                    {
                        row1.IvaTaxa = this.ProdutoPrecoCategoria.TaxaIVA.Taxa;
                        row1.IvaIncluido = this.ProdutoPrecoCategoria.IVAIncluido;
                        row1.MotivoIva = this.ProdutoPrecoCategoria.TaxaIVA.Motivo;
                        row1.MotivoCodigoIva = this.ProdutoPrecoCategoria.TaxaIVA.MotivoCodigo;
                    }
                    // MenuAgenda is filled by GetPrecoMenu; each non-empty component adds a text
                    // line in the fixed order dish, drink, soup, dessert, other.
                    if (this.MenuAgenda != null)
                    {
                        row1.MenuAgenda = this.MenuAgenda;
                        if (MioApplication.SIGE.POS.Params.MenuDescreveDoc)
                        {
                            string descricao1 = row1.MenuAgenda.GetDescricao(MenuComponenteTipos.Prato);
                            if (!string.IsNullOrEmpty(descricao1))
                                doc.Linhas.AddTexto(descricao1);
                            string descricao2 = row1.MenuAgenda.GetDescricao(MenuComponenteTipos.Bebida);
                            if (!string.IsNullOrEmpty(descricao2))
                                doc.Linhas.AddTexto(descricao2);
                            string descricao3 = row1.MenuAgenda.GetDescricao(MenuComponenteTipos.Sopa);
                            if (!string.IsNullOrEmpty(descricao3))
                                doc.Linhas.AddTexto(descricao3);
                            string descricao4 = row1.MenuAgenda.GetDescricao(MenuComponenteTipos.Sobremesa);
                            if (!string.IsNullOrEmpty(descricao4))
                                doc.Linhas.AddTexto(descricao4);
                            string descricao5 = row1.MenuAgenda.GetDescricao(MenuComponenteTipos.Outro);
                            if (!string.IsNullOrEmpty(descricao5))
                                doc.Linhas.AddTexto(descricao5);
                        }
                    }
                    // Points are earned only when the system is on, the document has an account
                    // and the row is not fully discounted.
                    if (MioApplication.SIGE.POS.Params.UsaSistemaBonificacaoes && (doc.refUtilizadorConta > 0L && row1.DescontoTaxa100 == 0.0))
                    {
                        QuabeLor.Business.Bonificacoes.BonificacaoPontos selectByProduto = QuabeLor.Business.Bonificacoes.BonificacaoPontosList.SelectByProduto(this.Produto.ID);
                        if (selectByProduto != null)
                        {
                            // Points recorded are Pontos times the quantity cast to int, for
                            // example 5 points and quantity 3 give 15, and quantity 2.5 gives 10.
                            // Validity is the last day of the document's month plus the configured
                            // number of months.
                            QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCC bonificacaoUtilizadorCc = QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCC.Adicionar(doc.Data, doc.refUtilizador, selectByProduto.ID, selectByProduto.refPeriodo, selectByProduto.Pontos * (int)row1.Quant, this.Produto.ID, MioConv.GetLastMonthDay(doc.Data).AddMonths(MioApplication.SIGE.POS.Params.SistemaBonificacaoesValidade));
                            QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCCList utilizadorCcList = new QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCCList(Sige3AppBase.Database);
                            utilizadorCcList.Add(bonificacaoUtilizadorCc);
                            row1.Bonificar = utilizadorCcList;
                            doc.Linhas.AddTexto(MioResources.Oferta_de + " (" + (selectByProduto.Pontos * row1.Quant).ToString() + "pt)");
                        }
                    }
                    // Redeeming points: Desconto 20 sets DescontoTaxa to 0.2, then the user's
                    // point account is loaded and the debit is attempted.
                    if (this.BonificacaoDesconto != null)
                    {
                        row1.DescontoTaxa = this.BonificacaoDesconto.Desconto / 100.0;
                        QuabeLor.Business.Bonificacoes.BonificacaoPontosList bonificacaoPontosList = new QuabeLor.Business.Bonificacoes.BonificacaoPontosList();
                        bonificacaoPontosList.GetCC(doc.refUtilizador);
                        QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCCList utilizadorCcList = QuabeLor.Business.Bonificacoes.BonificacaoUtilizadorCC.AdicionarCC(doc.Data, doc.refUtilizador, this.BonificacaoDesconto.refBonificacao, this.BonificacaoDesconto.refPeriodo, this.BonificacaoDesconto.Pontos, this.Produto.ID, bonificacaoPontosList);
                        // On failure the error is returned, but the product row added above stays
                        // in the document.
                        if (utilizadorCcList == null)
                            return ProdutoVendaResult.ErrorMessage(MioResources.BonificacoesErro);
                        row1.Bonificar = utilizadorCcList;
                        doc.Linhas.AddTexto(MioResources.Desconto_promocional + " (" + this.BonificacaoDesconto.Pontos.ToString() + "pt)");
                    }
                    return ProdutoVendaResult.Ok();
                // ParquePOS rows take this line's description and the parking access list.
                case IPosSessionLineTipos.ParquePOS:
                    PrecoProduto precoParquePos = this.GetPrecoParquePos();
                    DocumentoLinha row2 = doc.Linhas.AddNormal(this._posParquePos.GetProduto(), this._quant, precoParquePos);
                    row2.Descricao = this.Descricao;
                    row2.SetListaParquePos(this._posParquePos.AcessoParque);
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Refeicoes:
                    // The deadline is checked against the document date before any row is added,
                    // so an expired meal leaves the document untouched.
                    if (this.Refeicao.Regra.GetBusiness().IsForaDePrazo(this.Refeicao.Data, doc.Data))
                        return ProdutoVendaResult.ForaDePrazo();
                    PrecoRefeicao precoRefeicao = null;
                    precoRefeicao = this.GetPrecoRefeicao((ItblProdutoPrecoTipos)this.PPC, (ItblProdutoPrecoTipos)this.TP, this._session != null && this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L);
                    doc.Linhas.AddRefeicao((IProdutoRefeicao)this._posRefeicao, this._quant, precoRefeicao, (ItblUtilizador)this.Utilizador, (IRefeicaoTag)null, this.GetEscalaoRefeicao());
                    // AddRefeicao does not return the row, so the last row is taken by index; this
                    // must happen before any AddTexto call appends text rows.
                    DocumentoLinha row3 = doc.Linhas[doc.Linhas.Count - 1];
                    // In Menus mode the menu comes from the meal's agenda, not from the MenuAgenda
                    // property, and may be null.
                    if (MioApplication.SIGE.POS.Params.TipoDeRefeicoes == TipoRefeicoes.Menus)
                    {
                        MenuAgenda byRefeicaoAgenda = MenuAgenda.GetByRefeicaoAgenda(this._posRefeicao.Agenda.ID);
                        row3.MenuAgenda = byRefeicaoAgenda;
                        if (byRefeicaoAgenda != null && MioApplication.SIGE.POS.Params.MenuDescreveDoc)
                        {
                            string descricao1 = row3.MenuAgenda.GetDescricao(MenuComponenteTipos.Prato);
                            if (!string.IsNullOrEmpty(descricao1))
                                doc.Linhas.AddTexto(descricao1);
                            string descricao2 = row3.MenuAgenda.GetDescricao(MenuComponenteTipos.Bebida);
                            if (!string.IsNullOrEmpty(descricao2))
                                doc.Linhas.AddTexto(descricao2);
                            string descricao3 = row3.MenuAgenda.GetDescricao(MenuComponenteTipos.Sopa);
                            if (!string.IsNullOrEmpty(descricao3))
                                doc.Linhas.AddTexto(descricao3);
                            string descricao4 = row3.MenuAgenda.GetDescricao(MenuComponenteTipos.Sobremesa);
                            if (!string.IsNullOrEmpty(descricao4))
                                doc.Linhas.AddTexto(descricao4);
                            string descricao5 = row3.MenuAgenda.GetDescricao(MenuComponenteTipos.Outro);
                            if (!string.IsNullOrEmpty(descricao5))
                                doc.Linhas.AddTexto(descricao5);
                        }
                    }
                    if (this.ProdutoPrecoCategoria != null)
                    {
                        row3.IvaTaxa = this.ProdutoPrecoCategoria.TaxaIVA.Taxa;
                        row3.IvaIncluido = this.ProdutoPrecoCategoria.IVAIncluido;
                        row3.MotivoIva = this.ProdutoPrecoCategoria.TaxaIVA.Motivo;
                        row3.MotivoCodigoIva = this.ProdutoPrecoCategoria.TaxaIVA.MotivoCodigo;
                    }
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Autocarros:
                    doc.Linhas.Business().AddBus((IProdutoBus)this._posBus, this._quant, this.GetPrecoBus(), (ItblUtilizador)this.Utilizador);
                    return ProdutoVendaResult.Ok();
                default:
                    return ProdutoVendaResult.Ok();
            }
        }

        /// <summary>
        /// Variant that passes the balance analysis by reference to AddNormal for products. Unlike
        /// the other overload, it adds no bonus records, skips the meal deadline check and meal
        /// menu text, and keeps the parking row's own description.
        /// </summary>
        internal ProdutoVendaResult FillDocVenda(Documento doc, ref AnaliseSaldoResult asr)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.ParquePR:
                    doc.Linhas.AddNormal(this._posParquePre.GetProduto(), this._quant, this.GetPrecoParquePre());
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.ParquePOS:
                    DocumentoLinha row1 = doc.Linhas.AddNormal(this._posParquePos.GetProduto(), this._quant, this.GetPrecoParquePos());
                    row1.SetListaParquePos(this._posParquePos.AcessoParque);
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Produtos:
                    PrecoProduto precoProduto = this.GetPrecoProduto(this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L);
                    DocumentoLinha row2 = doc.Linhas.AddNormal(this.Produto, this._quant, precoProduto, ref asr);
                    if (MioApplication.SIGE.Params.Documento.ImprimeDescontoNaDescricao && precoProduto != null && precoProduto.Desconto > 0.0)
                        row2.Descricao = row2.Descricao + " (" + precoProduto.Desconto.ToString() + "%)";
                    QuabeLor.Business.Produtos.Categorias.ProdutoPrecoCategoria precoCategoria = this.ProdutoPrecoCategoria;
                    if (this.ProdutoPrecoCategoria != null)
                    {
                        row2.IvaTaxa = this.ProdutoPrecoCategoria.TaxaIVA.Taxa;
                        row2.IvaIncluido = this.ProdutoPrecoCategoria.IVAIncluido;
                        row2.MotivoIva = this.ProdutoPrecoCategoria.TaxaIVA.Motivo;
                        row2.MotivoCodigoIva = this.ProdutoPrecoCategoria.TaxaIVA.MotivoCodigo;
                    }
                    row2.ParentProduto = this.Parent;
                    if (this.MenuAgenda != null)
                    {
                        row2.MenuAgenda = this.MenuAgenda;
                        if (MioApplication.SIGE.POS.Params.MenuDescreveDoc)
                        {
                            string descricao1 = row2.MenuAgenda.GetDescricao(MenuComponenteTipos.Prato);
                            if (!string.IsNullOrEmpty(descricao1))
                                doc.Linhas.AddTexto(descricao1);
                            string descricao2 = row2.MenuAgenda.GetDescricao(MenuComponenteTipos.Bebida);
                            if (!string.IsNullOrEmpty(descricao2))
                                doc.Linhas.AddTexto(descricao2);
                            string descricao3 = row2.MenuAgenda.GetDescricao(MenuComponenteTipos.Sopa);
                            if (!string.IsNullOrEmpty(descricao3))
                                doc.Linhas.AddTexto(descricao3);
                            string descricao4 = row2.MenuAgenda.GetDescricao(MenuComponenteTipos.Sobremesa);
                            if (!string.IsNullOrEmpty(descricao4))
                                doc.Linhas.AddTexto(descricao4);
                            string descricao5 = row2.MenuAgenda.GetDescricao(MenuComponenteTipos.Outro);
                            if (!string.IsNullOrEmpty(descricao5))
                                doc.Linhas.AddTexto(descricao5);
                        }
                    }
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Refeicoes:
                    // Meal row uses the PPC and TP prices with the session class ID, or 0 when the
                    // session has no class.
                    doc.Linhas.AddRefeicao((IProdutoRefeicao)this._posRefeicao, this._quant, this.GetPrecoRefeicao((ItblProdutoPrecoTipos)this.PPC, (ItblProdutoPrecoTipos)this.TP, this._session != null && this._session.UtilizadorClasse != null ? this._session.UtilizadorClasse.ID : 0L), (ItblUtilizador)this.Utilizador, (IRefeicaoTag)null, this.GetEscalaoRefeicao());
                    if (this.ProdutoPrecoCategoria != null)
                    {
                        // The last row is fetched only when a category price will override its VAT
                        // fields.
                        DocumentoLinha row3 = doc.Linhas[doc.Linhas.Count - 1];
                        row3.IvaTaxa = this.ProdutoPrecoCategoria.TaxaIVA.Taxa;
                        row3.IvaIncluido = this.ProdutoPrecoCategoria.IVAIncluido;
                        row3.MotivoIva = this.ProdutoPrecoCategoria.TaxaIVA.Motivo;
                        row3.MotivoCodigoIva = this.ProdutoPrecoCategoria.TaxaIVA.MotivoCodigo;
                    }
                    return ProdutoVendaResult.Ok();
                case IPosSessionLineTipos.Autocarros:
                    doc.Linhas.Business().AddBus((IProdutoBus)this._posBus, this._quant, this.GetPrecoBus(), (ItblUtilizador)this.Utilizador);
                    return ProdutoVendaResult.Ok();
                default:
                    return ProdutoVendaResult.Ok();
            }
        }

        /// <summary>
        /// Writes a purchase entry for plain products; every other kind returns a refusal specific
        /// to its type and adds nothing.
        /// </summary>
        internal PosCanBuyResult FillDocCompra(Documento doc, ProdutoIOTipo tipoio)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.Produtos:
                     // Unit cost: an ENC document with price recalculation on uses the average
                     // cost, any other ENC uses PrecoCusto, and all other document types use
                     // PrecoBase; the discount is always zero.
                     decimal precoCusto = 0;
                     if (QuabeLor.Business.MioApplication.SIGE.Gestor.Params.RecalculaPrecoMedio && doc.TipoDocumentoTipo == TiposDocumento.ENC) precoCusto = this.Produto.PrecoMedioCusto;
                     else if (doc.TipoDocumentoTipo == TiposDocumento.ENC) precoCusto = this.Produto.PrecoCusto;
                     else precoCusto = this.Produto.PrecoBase;

                    DocumentoLinha linha = doc.Linhas.AddEntrada(this.Produto, this._quant,new PrecoProduto(precoCusto, Decimal.Zero));
                    // The IO type is set only when AddEntrada actually returned a row.
                    if (linha != null)
                    {
                        linha.ProdutoIOTipo = tipoio;
                    }
                    return PosCanBuyResult.Ok();
                case IPosSessionLineTipos.Refeicoes:
                    return PosCanBuyResult.TipoRefeicao();
                case IPosSessionLineTipos.Autocarros:
                    return PosCanBuyResult.TipoBus();
                case IPosSessionLineTipos.ParquePOS:
                    return PosCanBuyResult.TipoParquePos();
                case IPosSessionLineTipos.ParquePR:
                    return PosCanBuyResult.TipoParquePre();
                default:
                    return PosCanBuyResult.TipoDesconhecido();
            }
        }

        /// <summary>
        /// Null when the session has no user; otherwise the user's escalão cast to EscalaoProduto.
        /// </summary>
        public EscalaoProduto GetEscalaoProduto()
        {
            if (this._session.Utilizador == null)
                return null;
            return (EscalaoProduto)this._session.Utilizador.GetEscalaoProduto();
        }

        /// <summary>
        /// Only the plain product kind is checked; any other Tipo returns ProdutoNull.
        /// </summary>
        public override ProdutoVendaResult CanBuyProduto(double quant)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.Produtos:
                    return this._produto.GetBusiness().CanSell((ItblUtilizador)this._session.Utilizador, (ItblUtilizadorConta)this._session.Conta, (ItblEscaloes)this.GetEscalaoProduto(), quant, true, true, (ISellSession)this._session, false, false);
                default:
                    return ProdutoVendaResult.ProdutoNull();
            }
        }

        public override RefeicaoVendaResult CanBuyRefeicao(ItblRefeitorioList refeitorios, double quant)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.Refeicoes:
                    // Quantity is cast to int, so 2.7 is checked as 2.
                    return this._posRefeicao.CanSell((int)quant, (ItblUtilizadorConta)this._session.Conta, refeitorios, (ISellSession)this._session, true, true);
                default:
                    return RefeicaoVendaResult.UtilizadorNull();
            }
        }

        public override BusVendaResult CanBuyBus(double quant, DateTime data, bool testaprecedencia, bool testaperiodovenda)
        {
            switch (this.Tipo)
            {
                case IPosSessionLineTipos.Autocarros:
                    // Quantity is cast to int; the date and the two flags are passed through to
                    // the bus rules.
                    return this._posBus.GetBusiness().CanSell((int)quant, (ItblUtilizadorConta)this._session.Conta, (ISellSession)this._session, data, testaprecedencia, testaperiodovenda);
                default:
                    return BusVendaResult.PasseNull();
            }
        }

        /// <summary>
        /// Changes PrecoBase on the Produto itself, which PrecoAsStr shows in POSEntrada mode and
        /// FillDocCompra uses for non-ENC documents.
        /// </summary>
        public void SetPreco(Decimal p)
        {
            this.Produto.PrecoBase = p;
        }

        /// <summary>
        /// A null document returns PrecoAsStr without caching. Otherwise the cost for the
        /// document's supplier is computed once and kept, so later calls with another supplier
        /// return the first value.
        /// </summary>
        public string GetCusto(Documento d)
        {
            if (d == null)
                return this.PrecoAsStr;
            if (this.custo != null)
                return this.custo;
            this.custo = MioConv.ToStr(this.Produto.GetCustoByFornecedor(d.refTerceiro));
            return this.custo;
        }

        /// <summary>
        /// Set as a side effect of GetPrecoMenu; FillDocVenda attaches it to product rows and adds
        /// its component text lines.
        /// </summary>
        public QuabeLor.Business.Menus.MenuAgenda MenuAgenda {get;set; }
        /// <summary>
        /// When set, FillDocVenda applies its discount to the product row and debits its points
        /// from the user's account.
        /// </summary>
        public QuabeLor.Business.Bonificacoes.BonificacaoDesconto BonificacaoDesconto {get;set; }
    }
}
