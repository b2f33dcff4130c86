/*
 * Represents one document line on top of the generated tblDocumentoLinha row. It loads related
 * records (document, product, plan, canteen, withholding, meals, pending sales) lazily from
 * reference ids, and the overridden reference setters drop the cached object so the next read
 * reloads it. Unit prices and totals with and without VAT come from PrecoUnitario, PrecoUnitario2,
 * IvaTaxa, IvaIncluido, DescontoTaxa and Quant, and the line Tipo changes the quantity and some
 * totals. Before a row is inserted or updated, the code fills the VAT type code, product
 * description and reference, and CalcularPrecos writes the rounded totals into the stored columns.
 * CanUpdate sets Error, which NoError and ErrorMsg then read.
 */
namespace QuabeLor.Business.Documentos
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using QuabeLor.Types;
    using QuabeLor.Business.Utilizadores;
    using QuabeLor.Business.Utilizadores.Contas;
    using QuabeLor.Business.Produtos;
    using QuabeLor.Business.Escaloes;
    using QuabeLor.Business.Menus;
    using QuabeLor.Business.Produtos.Refeicoes;
    using QuabeLor.Data.Sige3;
    using QuabeLor.BusinessLayer.IOs;
    using QuabeLor.Business.Planos;
    using QuabeLor.Sige3.Documentos.Linhas;
    using QuabeLor.Sige3.Business;
    using QuabeLor.Business.Documentos.Refeitorios;
    using QuabeLor.Business.Config.RedeSIGE.Refeitorios;
    using Data;
    using QuabeLor.Business.Produtos.Retencoes;
    using QuabeLor.Business.GestaoEspacos;
    using QuabeLor.Business.Pendentes.Vendas;
    using QuabeLor.Data;
    using Interfaces;
    using QuabeLor.Business.EntregaIncrementalDetalhes;
    using QuabeLor.Business.Bonificacoes;
    using QuabeLor.Business.ControloAcessos;
    
    /// <summary>
    /// Several base column properties are overridden so that their setters also clear a cached
    /// related object; the getters of the total properties return recomputed values instead of the
    /// stored columns.
    /// </summary>
    public class DocumentoLinha : QuabeLor.Data.Sige3.tblDocumentoLinha, QuabeLor.Business.Documentos.ItblDocumentoLinha
    {
        #region Campos

        public int Consumos { get; set; }
        /// <summary>
        /// Cache behind RetencaoFonte; the refRetencaoFonte setter resets it.
        /// </summary>
        RetencaoFonte _rf;
        /// <summary>
        /// Setting the id clears the cached withholding, so the next read of RetencaoFonte looks it
        /// up again by the new id; ProdutoFill sets this from the product.
        /// </summary>
        public override long refRetencaoFonte {
            get { return base.refRetencaoFonte; } 
            set { 
                base.refRetencaoFonte = value;
                _rf = null;
            } 
        }

        /// <summary>
        /// When true, choosing a different product through the Produto setter refills reference,
        /// description, unit, price and VAT from that product.
        /// </summary>
        bool _produtoAutoComplete = true;
        /// <summary>
        /// Filled on the first read of VendaPendenteBusList, or by its setter.
        /// </summary>
        VendaPendenteBUSList _VendaPendenteBusList;
        /// <summary>
        /// Filled on the first read of AcessoParqueExtornoList, or by its setter.
        /// </summary>
        AcessoParqueList _AcessoParqueExtornoList;
        /// <summary>
        /// Set only by the Iva getter the first time the document totals return a match; after that
        /// it is returned as is.
        /// </summary>
        TotalIva _iva;
        /// <summary>
        /// Reset and set by CanUpdate and CanDelete; NoError and ErrorMsg read it.
        /// </summary>
        public Errors Error;
        /// <summary>
        /// Handler list behind the OnTotaisChanged event, invoked by EventTotaisChanged.
        /// </summary>
        BusinessLayer.MioEvent _onTotaisChanged;
        /// <summary>
        /// Filled on the first read of Bonificar, or by its setter.
        /// </summary>
        BonificacaoUtilizadorCCList _bonificar;
        /// <summary>
        /// Payments given through SetGestaoEspacoPagamentos; after a successful insert they receive
        /// the new line id.
        /// </summary>
        GestaoEspacoPagamentoList _GEPagamentos;

        #endregion



        #region Construtor

        /// <summary>
        /// Starts a blank Normal line with VAT included, zero quantities and prices, empty texts
        /// and zero references, and stamps UPD and EncData with the current time. The Marcacao
        /// helper is built first and bound to this instance.
        /// </summary>
        public DocumentoLinha(Sige3Database db)
            : base(db)
        {
            _marcacao = new DocumentoLinhaMarcacao(this);
            deleted = default(Deleteds);
            UPD = MioTime.Now;
            USR = 0;
            PC = 0;
            refDocumento = 0;
            refProduto = 0;
            Tipo = DocumentoLinhaTipos.Normal;
            Ordem = 0;
            Referencia = "";
            Descricao = "";
            Quant = 0;
            Unidade = "";
            PrecoUnitario = 0;
            DescontoTaxa = 0;
            IvaIncluido = true;
            IvaTaxa = 0;
            EncQuantEntregue = 0;
            EncData = MioTime.Now;
            RecRefDocumento = 0;
            refPlano = 0;
            refRefeitorio = 0;
        }

        #endregion

        #region Propriedades e Métodos

        /// <summary>
        /// Kept only in memory; nothing here reads it from or writes it to a column.
        /// </summary>
        ProdutoIOTipo _ProdutoIOTipo = ProdutoIOTipo.Entrada;
        /// <summary>
        /// Cache behind the Refeicao property; it stays null until a history row is found or a
        /// value is assigned.
        /// </summary>
        Refeicao _Refeicao = null;

        /// <summary>
        /// Queries the meal history rows for this line's ID on the application-wide database, not
        /// this.Database, and returns the first one or null. Nothing is cached, so every call runs
        /// a new query.
        /// </summary>
        public RefeicaoHistorico GetMarcacaoHistorico()
        {
            RefeicaoHistoricoList list = new RefeicaoHistoricoList(QuabeLor.Sige3.Business.Sige3AppBase.Database);
            list.SelectByrefDocumentoLinha(ID);
            return list.FirstOrDefault();
        }


        /// <summary>
        /// Constant passed as the places argument to MioConv.Arredondamento in
        /// TotalDescontoporquantidade.
        /// </summary>
        private int ArredondaDefault
        {
            get
            {
                return -1;
            }
        }

        public ProdutoInfoRefeicao ParentProduto { get; set; }

        public QuabeLor.Business.Produtos.Retencoes.RetencaoFonte RetencaoFonte
        {
            get
            {
                // A failed lookup leaves _rf null, so every read repeats GetByID until one
                // succeeds.
                if (_rf != null)
                    return _rf;
                _rf = RetencaoFonte.GetByID(this.refRetencaoFonte);
                return _rf;
            }
        }

        public string NomeRetencao
        {
            get
            {
                // Returns an empty name when there is no withholding record.
                if(RetencaoFonte == null)
                    return "";
                else
                return RetencaoFonte.Nome;
            }
        }

        public VendaPendenteBUSList VendaPendenteBusList
        {
            get {
                // The list is loaded once by this line's ID; assigning null through the setter
                // forces a reload on the next read.
                if (_VendaPendenteBusList != null)
                    return _VendaPendenteBusList;
                _VendaPendenteBusList = new VendaPendenteBUSList(Sige3AppBase.Database);
                _VendaPendenteBusList.SelectRowByDocumento(ID);
                return _VendaPendenteBusList; 
            }
            set { _VendaPendenteBusList = value; }
        }

        public AcessoParqueList AcessoParqueExtornoList
        {
            get
            {
                // Loaded once by this line's ID through SelectRowByDocumentoLinha; assigning null
                // through the setter forces a reload.
                if (_AcessoParqueExtornoList != null)
                    return _AcessoParqueExtornoList;
                _AcessoParqueExtornoList = new AcessoParqueList(Sige3AppBase.Database);
                _AcessoParqueExtornoList.SelectRowByDocumentoLinha(ID);
                return _AcessoParqueExtornoList;
            }
            set { _AcessoParqueExtornoList = value; }
        }

        /// <summary>
        /// Tipo de linha do documento
        /// </summary>
        public DocumentoLinhaTipos Tipo
        {
            get
            {
                // The stored int is cast without a check, so a value that is not in
                // DocumentoLinhaTipos is returned unchanged as that number.
                return (DocumentoLinhaTipos)base.Tipo;
            }
            set
            {
                SetTipo(value);
            }
        }
        void SetTipo(DocumentoLinhaTipos value)
        {
            base.Tipo = (int)value;
        }
        DocumentoLinhaBusiness _business;
        /// <summary>
        /// Casts the object from GetBusiness, which is always a DocumentoLinhaBusiness.
        /// </summary>
        public DocumentoLinhaBusiness Business
        {
            get
            {
                return (DocumentoLinhaBusiness)GetBusiness();
            }
        }
        /// <summary>
        /// Creates the business object once per line instance and then reuses it.
        /// </summary>
        public DocumentoLinhaBusinessBase GetBusiness()
        {
            if (_business == null) _business = new DocumentoLinhaBusiness(this);
            return _business;
        }
        /// <summary>
        /// Through the ItblDocumentoLinhaBase interface this returns null and does not create the
        /// business object.
        /// </summary>
        DocumentoLinhaBaseBusinessBase ItblDocumentoLinhaBase.GetBusiness()
        {
            return null;
        }

        Documento _documento;
        public Documento Documento
        {
            get
            {
                return GetDocumento();
            }
            set
            {
                SetDocumento(value);
            }
        }
        /// <summary>
        /// Loads the document by refDocumento, including deleted ones. When nothing is found the
        /// cache stays null, so later reads query again.
        /// </summary>
        internal Documento GetDocumento()
        {
            if (_documento != null) return _documento;
            _documento = new Documento(Database);
            if (!_documento.SelectIncludingDeleteds(refDocumento)) _documento = null;
            return _documento;
        }
        /// <summary>
        /// refDocumento is assigned before the cache because its setter clears _documento; the
        /// other order would throw away the value just set.
        /// </summary>
        internal void SetDocumento(Documento value)
        {
            if (value == null)
                refDocumento = 0;
            else
                refDocumento = value.DocumentoID;
            _documento = value;
        }

        /// <summary>
        /// Replaces the cached document without changing refDocumento, so Documento returns doc
        /// until refDocumento is set again.
        /// </summary>
        public void ForceDocumento(Documento doc) {
            _documento = doc;
        }

        public override long refDocumento
        {
            get
            {
                return base.refDocumento;
            }
            set
            {
                // Writing the id also drops the cached document, so Documento reloads by the new
                // id.
                base.refDocumento = value;
                // apagar o componente cache
                _documento = null;
            }
        }
        Produto _produto;
        public Produto Produto
        {
            get
            {
                return GetProduto();
            }
            set
            {
                SetProduto(value);
            }
        }
        /// <summary>
        /// Loads the product by refProduto; a failed select leaves the cache null and later reads
        /// try again.
        /// </summary>
        private Produto GetProduto()
        {
            if (_produto != null) return _produto;
            _produto = new Produto(Database);
            if (!_produto.Select(refProduto)) _produto = null;
            return _produto;
        }
        /// <summary>
        /// mesmoProduto compares the product ID of the old cache with value before any assignment.
        /// For a different product, refProduto is set, which clears the cache, so the Produto
        /// getter reloads it by id and ProdutoFill copies its price and VAT. Only after that does
        /// the cache get the caller's instance. DescricaoProduto is refreshed even when the product
        /// is the same one.
        /// </summary>
        private void SetProduto(Produto value)
        {
            // Both the cache and value must be non-null for the product to count as the same, so a
            // line whose cache was just cleared always takes the refill path.
            bool mesmoProduto = _produto != null && value != null && _produto.ID == value.ID;
            if (value != null)
            {
                refProduto = value.ProdutoID;
                DescricaoProduto = value.Descricao;
            }
            else
                DescricaoProduto = "";
            if (!mesmoProduto)
            {
                if (value == null)
                    refProduto = 0;
                else
                    refProduto = value.ProdutoID;

                if (_produtoAutoComplete)
                {
                    // The getter reloads by the new id, since setting refProduto cleared the
                    // cache; with id 0 the fill runs only if that lookup returns a product.
                    if (Produto != null)
                        ProdutoFill(Produto.GetPrecoProduto(null, null, 0));
                }
            }
            _produto = value;
        }
        /// <summary>
        /// Gives the line a VAT type code if it has none, taking it from the product's VAT or else
        /// from the configured ProdutoLinhaValor product. It refreshes the product description, and
        /// sets Referencia only when it is empty. CalcularPrecos then writes the rounded totals so
        /// that base.Update stores values that match the current prices.
        /// </summary>
        public override bool Update()
        {
            if(IvaTipoCodigo == 0)
            {
                if (Produto != null && Produto.Iva != null)
                    IvaTipoCodigo = (int)Produto.Iva.CodigoTipo;
                // caso seja uma nota de credito ou cartao pre-pago, defenir a taxa do iva se estiver no final do documento
                else if (MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor != null && MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva != null)
                    IvaTipoCodigo = (int)MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva.CodigoTipo;
            }

            if (Produto != null)
            {
                DescricaoProduto = Produto.Descricao;
				if (string.IsNullOrEmpty(Referencia))
                    Referencia = Produto.Codigo;
            }

            CalcularPrecos();
            return base.Update();
        }

        /// <summary>
        /// Colocar na cache um produto existente. Com este método não há necessidade de fazer um select na base de dados para chegar ao produto.
        /// </summary>
        public void CacheProduto(Produto prod)
        {
            _produto = prod;
        }
        public override long refProduto
        {
            get
            {
                return base.refProduto;
            }
            set
            {
                // Clears the cached product, so a later CacheProduto, IntSetProduto or SetProduto
                // assignment is needed to keep an instance without a reload.
                base.refProduto = value;
                // apagar o produto em cache para para ficar actualizado
                _produto = null;
            }
        }

        public bool ProdutoAutoComplete
        {
            get { return _produtoAutoComplete; }
            set { _produtoAutoComplete = value; }
        }

        /// <summary>
        /// Diz se a descrição foi alterada
        /// </summary>
        public bool DescricaoChanged
        {
            get
            {
                // Descricao falls back to the product description when its stored value is empty,
                // so a line with no description of its own reads as unchanged.
                return ProdutoDescricao != Descricao;
            }
        }
        /// <summary>
        /// Descrição do Produto
        /// </summary>
        public string ProdutoDescricao { get { return GetProdutoDescricao(); } }
        private string GetProdutoDescricao()
        {
            // An empty string when the line has no product.
            if (Produto == null)
                return "";
            return Produto.Descricao;
        }
        
        
        /// <summary>
        /// Devolve a quantidade de produtos de uma venda ou extorno em string.
        /// </summary>
        public string QuantAsStr
        {
            // Goes through the Quant override, so comment and meal-type lines show 0 and 1 rather
            // than the stored number.
            get { return MioConv.ToStr(Quant); }
        }

        public ProdutoIOTipo ProdutoIOTipo
        {
            get 
            {
                return _ProdutoIOTipo;
            }
            set
            {
                _ProdutoIOTipo = value;
            }
        }

        /// <summary>
        /// The quantity read depends on Tipo, while the setter always stores the value given. A
        /// Refeicao line that stores 3 reads as 1, so all its totals use 1; a Comentario line reads
        /// 0.
        /// </summary>
        public override double Quant 
        {
            get
            {
                switch (Tipo)
                {
                    case DocumentoLinhaTipos.Comentario:
                        return 0;
                    case DocumentoLinhaTipos.Normal:
                        return base.Quant;
                    case DocumentoLinhaTipos.Refeicao:
                    case DocumentoLinhaTipos.Reducao:
                    case DocumentoLinhaTipos.LessRefeicao:
                    case DocumentoLinhaTipos.FrequenciaBonus:
                        return 1;
                    default: 
                        return base.Quant;
                }
            }
            set
            {
                base.Quant = value;
            }
        }

        public override decimal PrecoUnitario
        {
            get
            {
                // Only Normal lines are affected. When negative values are not allowed by the
                // billing parameters, a stored -5.00 reads as 5.00, and the stored column keeps
                // -5.00.
                if (Tipo == DocumentoLinhaTipos.Normal && base.PrecoUnitario < 0 && !MioApplication.SIGE.Facturacao.Params.PermiteValorNegativoProduto)
                    return Math.Abs(base.PrecoUnitario);
                return base.PrecoUnitario;
            }
            set
            {
                base.PrecoUnitario = value;
            }
        }


        public override decimal PrecoUnitario2
        {
            get
            {
                return base.PrecoUnitario2;
            }

            set
            {
                base.PrecoUnitario2 = value;
            }
        }
        /// <summary>
        /// Desconto em Taxa (ex:0.1 para 10% de desconto).
        /// </summary>
        public override double DescontoTaxa
        {
            get
            {
                return base.DescontoTaxa;
            }
            set
            {
                base.DescontoTaxa = value;
            }
        }

        /// <summary>
        /// Desconto em Taxa * 100 (ex:10 para 10% de desconto)
        /// </summary>
        public double DescontoTaxa100
        {
            get
            {
                return base.DescontoTaxa * 100;
            }
        }

        /// <summary>
        /// Desconto em Taxa * 100 (ex:10 para 10% de desconto)
        /// </summary>
        public string DescontoTaxa100Str
        {
            get
            {
                return MioConv.ToStr(this.DescontoTaxa100) + "%";
            }
        }
        /// <summary>
        /// Devolve o TotalIva ou null caso não encontre nenhum
        /// </summary>
        public TotalIva Iva
        {
            get
            {
                // Returns null when the document, its totals or its VAT summary are missing. The
                // null is not cached, so a later read can still find the entry.
                if (_iva != null) return _iva;
                if (Documento == null ||
                    Documento.Totais == null ||
                    Documento.Totais.Iva == null) return null;
                // Looks up the summary entry by this line's rate and exemption reason.
                _iva = Documento.Totais.Iva.GetIva(IvaTaxa, MotivoIva);
                return _iva;
            }
        }

        /// <summary>
        /// Iva incluido (true/false)
        /// </summary>
        public override bool IvaIncluido 
        {
            get
            {
                return base.IvaIncluido;
            }
            set
            {
                base.IvaIncluido = value;
            }
        }

        /// <summary>
        /// Taxa de Iva
        /// </summary>
        public override double IvaTaxa
        {
            get
            {
                return base.IvaTaxa;
            }
            set
            {
                base.IvaTaxa = value;
            }
        }

        /// <summary>
        /// o iva como inteiro em string
        /// </summary>
        public string IvaTaxa100AsStr
        {
            get
            {
                // The int cast truncates, so a rate of 0.065 gives "6".
                return ((int)(IvaTaxa * 100)).ToString();
            }
        }

        /// <summary>
        /// Devolve o preco 1 sem iva para SAFT
        /// </summary>
        public decimal SAFTPreco1SemIva
        {
            get
            {
                // SAF-T values are rounded to 6 places from the unrounded unit prices.
                return MioConv.Arredondamento(this.preco1SemIva, 6);
            }
        }

        /// <summary>
        /// Devolve o preco 2 sem iva para SAFT
        /// </summary>
        public decimal SAFTPreco2SemIva
        {
            get
            {
                return MioConv.Arredondamento(this.preco2SemIva,6);
            }
        }

        /// <summary>
        /// Devolve o preco sem iva para SAFT
        /// </summary>
        public decimal SAFTPrecoSemIva
        {
            get
            {
                // Uses the stored net total and the Quant override. With stored 20.00 and Quant 3
                // the result is 6.666667; when Quant reads 0, as on a comment line, the decimal
                // division throws DivideByZeroException.
                return MioConv.Arredondamento(this.TotalSemIvaGuardado / (decimal)Quant, 6);
            }
        }

        /// <summary>
        /// Preço da linha sem iva, arredondado
        /// </summary>
        public decimal Preco1SemIva
        {
            get
            {
                return MioConv.Arredondamento(this.preco1SemIva);
            }
        }

        /// <summary>
        /// Preço da linha com iva, arredondado
        /// </summary>
        public decimal Preco1ComIva
        {
            get
            {
                return MioConv.Arredondamento(this.preco1ComIva);
            }
        }

        /// <summary>
        /// Preço do iva da linha, arredondado
        /// </summary>
        public decimal Preco1Iva
        {
            get
            {
                // Subtracts two values that are already rounded, so net plus VAT always adds up
                // exactly to Preco1ComIva.
                return Preco1ComIva - Preco1SemIva;
            }
        }

        /// <summary>
        /// Preço 2 da linha sem iva
        /// </summary>
        public decimal Preco2SemIva
        {
            get
            {
                return MioConv.Arredondamento(this.preco2SemIva);
            }
        }

        /// <summary>
        /// Preço 2 da linha com iva
        /// </summary>
        public decimal Preco2ComIva
        {
            get
            {
                return MioConv.Arredondamento(this.preco2ComIva);
            }
        }

        /// <summary>
        /// Preço 2 do Iva
        /// </summary>
        public decimal Preco2Iva
        {
            get
            {
                // Rounded separately like Preco1Iva, so it adds up with Preco2SemIva to
                // Preco2ComIva.
                return Preco2ComIva - Preco2SemIva;
            }
        }

        /// <summary>
        /// Preço sem Iva
        /// </summary>
        public decimal PrecoSemIva
        {
            get
            {
                return Preco1SemIva + Preco2SemIva;
            }
        }

        /// <summary>
        /// Preço com Iva
        /// </summary>
        public decimal PrecoComIva
        {
            get
            {
                // Adds the unrounded preco1ComIva and preco2ComIva, while PrecoSemIva adds the
                // rounded parts.
                return preco1ComIva + preco2ComIva;
            }
        }

        /// <summary>
        /// Preço do IVA
        /// </summary>
        public decimal PrecoIva
        {
            get
            {
                return Preco1Iva + Preco2Iva;
            }
        }

        /// <summary>
        /// Total Retenção arrendado
        /// </summary>
        public decimal TotalRetencao
        {
            get
            {
                return MioConv.Arredondamento(this.totalRetencao);
            }
        }

        /// <summary>
        /// Total Desconto arrendado
        /// </summary>
        public decimal TotalDesconto
        {
            get
            {
                return MioConv.Arredondamento(this.totalDesconto);
            }
        }
        /// <summary>
        /// Total Desconto arrendado por quantidade
        /// </summary>
        public decimal TotalDescontoporquantidade
        {
            get
            {
                // A zero Quant is replaced by 1 so the division cannot fail; a discount of 3.00
                // over a quantity of 2 gives 1.50 before rounding.
                return MioConv.Arredondamento(this.totalDesconto/(Quant==0? 1 : (decimal)Quant), ArredondaDefault);
            }
        }
        /// <summary>
        /// Total sem desconto aplicado
        /// </summary>
        public decimal Total1Iliquido
        {
            get
            {
                // The gross net amount of part 1, before the discount; it is 0 for FrequenciaBonus
                // and LessRefeicao lines.
                return MioConv.Arredondamento(this.total1iliquido);
            }
        }

        /// <summary>
        /// Total sem desconto aplicado, para o campo 2
        /// </summary>
        public decimal Total2Iliquido
        {
            get
            {
                return MioConv.Arredondamento(this.total2iliquido);
            }
        }

        /// <summary>
        /// Total 1 sem iva
        /// </summary>
        public decimal Total1SemIva
        {
            get
            {
                return MioConv.Arredondamento(this.total1SemIva);
            }
        }

        /// <summary>
        /// Total 1 com iva
        /// </summary>
        public decimal Total1ComIva
        {
            get
            {
                return MioConv.Arredondamento(this.total1ComIva);
            }
        }
        /// <summary>
        /// The stored columns are read here, not recomputed. They hold what CalcularPrecos last
        /// wrote or what was loaded; part 1 is the stored net total minus the stored part 2.
        /// </summary>
        public decimal TotalSemIva1Guardado
        {
            get
            {
                return base.TotalSemIva - base.Total2SemIva;
            }
        }
        public decimal TotalSemIvaGuardado
        {
            get
            {
                return base.TotalSemIva;
            }
        }
        /// <summary>
        /// Stored net total plus stored VAT, as last written by CalcularPrecos.
        /// </summary>
        public decimal TotalComIvaGuardado
        {
            get
            {
                return base.TotalSemIva + base.TotalIva;
            }
        }
        public decimal TotalSemIva2Guardado
        {
            get
            {
                return base.Total2SemIva;
            }
        }
        public decimal TotalvaGuardado
        {
            get
            {
                return base.TotalIva;
            }
        }

        /// <summary>
        /// no caso de sugestão de novo preço, calcula o preço para ficar o total1 idêntico ao anterior
        /// </summary>
        public decimal Total1ComIvaCalculado
        {
            get
            {
                return MioConv.Arredondamento(total1ComIva);
            }
            set
            {
                // Works back from a target total with VAT to a unit price, rounded to 6 places,
                // taking IvaIncluido and the discount into account. Example: 24.60 at 0.23 for 2
                // units without VAT included and no discount gives 10.000000. A zero Quant throws.
                PrecoUnitario = MioConv.Arredondamento(value / (decimal)(IvaIncluido ? 1 : 1 + IvaTaxa) / (decimal)Quant / (decimal)(DescontoTaxa == 1 ? 1 : 1 - DescontoTaxa), 6);
            }
        }
        /// <summary>
        /// Total Iva do total 1 arredondado
        /// </summary>
        public decimal Total1Iva
        {
            get
            {
                // Difference of the two rounded part 1 totals, so it adds up exactly with them.
                return Total1ComIva - Total1SemIva;
            }
        }

        /// <summary>
        /// Total 2 sem iva
        /// </summary>
        public override decimal Total2SemIva
        {
            get
            {
                return MioConv.Arredondamento(this.total2SemIva);
            }

            set
            {
                base.Total2SemIva = value;
            }
        }

        /// <summary>
        /// Total 2 com iva
        /// </summary>
        public decimal Total2ComIva
        {
            get
            {
                return MioConv.Arredondamento(this.total2ComIva);
            }
        }
        /// <summary>
        /// total iva 2 arrendondado
        /// </summary>
        public decimal Total2Iva
        {
            get
            {
                return Total2ComIva - Total2SemIva;
            }
        }

        /// <summary>
        /// Total sem iva da linha
        /// </summary>
        public override decimal TotalSemIva
        {
            get
            {
                return Total1SemIva + Total2SemIva;
            }

            set
            {
                base.TotalSemIva = value;
            }
        }

        /// <summary>
        /// Total com iva da linha
        /// </summary>
        public decimal TotalComIva
        {
            get
            {
                return this.Total1ComIva + this.Total2ComIva;
            }
        }

        /// <summary>
        /// Total do iva
        /// </summary>
        public override decimal TotalIva
        {
            get
            {
                return Total1Iva + Total2Iva;
            }
            set
            {
                base.TotalIva = value;
            }
        }

        /// <summary>
        /// Total Iva da linha sobre o total com iva
        /// </summary>
        public string TotalComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(this.TotalComIva);
            }
        }
        /// <summary>
        /// Total Iva da linha sobre o total com iva
        /// </summary>
        public string Total1ComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(this.Total1ComIva);
            }
        }

        /// <summary>
        /// Total Iva da linha sobre o total com iva
        /// </summary>
        public string Total2ComIvaAsStr
        {
            get
            {
                return MioConv.ToStr(this.Total2ComIva);
            }
        }

        //valores não arrendondado para uma casa do preco da linha unitario
        decimal preco1SemIva
        {
            get
            {
                return GetPreco1SemIva();
            }
        }
        /// <summary>
        /// Removes VAT only when it is included; a price of 12.30 at 0.23 with VAT included gives
        /// 10.00.
        /// </summary>
        private decimal GetPreco1SemIva()
        {
            if (IvaIncluido)
                return this.PrecoUnitario / (decimal)(1 + IvaTaxa);
            return PrecoUnitario;
        }
        decimal preco1ComIva
        {
            get
            {
                return GetPreco1ComIva();
            }
        }
        /// <summary>
        /// Adds VAT only when the price excludes it; a price of 10.00 at 0.23 without VAT included
        /// gives 12.30.
        /// </summary>
        public decimal GetPreco1ComIva()
        {
            if (IvaIncluido)
                return PrecoUnitario;
            return PrecoUnitario * (decimal)(1 + IvaTaxa);
        }

        //valores não arrendondado para uma casa do preco da linha unitario 2
        decimal preco2SemIva
        {
            get
            {
                return GetPreco2SemIva();
            }
        }
        /// <summary>
        /// Same rule as part 1, applied to PrecoUnitario2.
        /// </summary>
        private decimal GetPreco2SemIva()
        {
            if (IvaIncluido)
                return PrecoUnitario2 / (decimal)(1 + IvaTaxa);
            return PrecoUnitario2;
        }
        decimal preco2ComIva
        {
            get
            {
                return GetPreco2ComIva();
            }
        }
        /// <summary>
        /// Same rule as GetPreco1ComIva, applied to PrecoUnitario2.
        /// </summary>
        private decimal GetPreco2ComIva()
        {
            if (IvaIncluido)
                return PrecoUnitario2;
            return PrecoUnitario2 * (decimal)(1 + IvaTaxa);
        }
        private decimal precoSemIva
        {
            get
            {
                return preco1SemIva + preco2SemIva;
            }
        }
        private decimal precoComIva
        {
            get
            {
                return preco1ComIva + preco2ComIva;
            }
        }
        private decimal totalRetencao
        {
            get
            {
                return GetTotalRetencao();
            }
        }
        /// <summary>
        /// PercentagemRetencao is in percent and is applied to the unrounded net price of both
        /// parts for each unit; a net price of 100 at 25 with Quant 2 gives 50.
        /// </summary>
        private decimal GetTotalRetencao()
        {
            return this.precoSemIva * (decimal)(this.PercentagemRetencao/100) * (decimal)Quant;
        }
        private decimal totalDesconto
        {
            get
            {
                return GetTotalDesconto();
            }
        }
        /// <summary>
        /// A full discount (1) gives the whole gross net amount. A partial one gives gross minus
        /// the computed TotalSemIva; with a net price of 10, Quant 2, a rate of 0.1 and no part 2,
        /// that is 20 - 18 = 2. A rate of zero or below gives 0.
        /// </summary>
        private decimal GetTotalDesconto()
        {
            if (DescontoTaxa == 1)
                return this.precoSemIva * (decimal)Quant;
            else if (DescontoTaxa > 0)
                return this.precoSemIva * (decimal)Quant - this.TotalSemIva;
            else 
                return 0;
        }
        private decimal total1SemIva
        {
            get
            {
                return GetTotal1SemIva();
            }
        }
        /// <summary>
        /// The discount applies only to part 1; a net price of 10, Quant 3 and a rate of 0.2 give
        /// 24. FrequenciaBonus and LessRefeicao lines count nothing here.
        /// </summary>
        private decimal GetTotal1SemIva()
        {
            if (Tipo == DocumentoLinhaTipos.FrequenciaBonus || Tipo == DocumentoLinhaTipos.LessRefeicao)
                return 0;
            return this.preco1SemIva * (decimal)Quant * (decimal)(1 - DescontoTaxa);
        }
        private decimal total1iliquido
        {
            get
            {
                return GetTotal1iliquido();
            }
        }
        private decimal GetTotal1iliquido()
        {
            if (Tipo == DocumentoLinhaTipos.FrequenciaBonus || Tipo == DocumentoLinhaTipos.LessRefeicao)
                return 0;
            return this.preco1SemIva * (decimal)Quant;
        }
        private decimal total2iliquido
        {
            get
            {
                return GetTotal2iliquido();
            }
        }
        private decimal GetTotal2iliquido()
        {
            if (Tipo == DocumentoLinhaTipos.FrequenciaBonus || Tipo == DocumentoLinhaTipos.LessRefeicao)
                return 0;
            return this.preco2SemIva * (decimal)Quant;
        }
        private decimal total1ComIva
        {
            get
            {
                return GetTotal1ComIva();
            }
        }
        private decimal GetTotal1ComIva()
        {
            // Normal lines and any type with no case of their own use the discounted gross price.
            // ValorBonus multiplies the raw PrecoUnitario by Quant with no VAT or discount
            // adjustment. FrequenciaBonus and LessRefeicao give 0.
            switch (Tipo)
            {
                case DocumentoLinhaTipos.Normal:
                    return this.preco1ComIva * (decimal)Quant * (decimal)(1 - DescontoTaxa);
                case DocumentoLinhaTipos.ValorBonus:
                    return PrecoUnitario * (decimal)Quant;
                case DocumentoLinhaTipos.FrequenciaBonus:
                    return 0;
                case DocumentoLinhaTipos.LessRefeicao:
                    return 0;
            }
            return this.preco1ComIva * (decimal)Quant * (decimal)(1 - DescontoTaxa);
        }

        private decimal total2SemIva
        {
            get
            {
                return GetTotal2SemIva();
            }
        }
        /// <summary>
        /// Part 2 takes no discount and no Tipo check, so it counts even on FrequenciaBonus and
        /// LessRefeicao lines.
        /// </summary>
        private decimal GetTotal2SemIva()
        {
            return this.preco2SemIva * (decimal)Quant;
        }
        private decimal total2ComIva
        {
            get
            {
                return GetTotal2ComIva();
            }
        }
        private decimal GetTotal2ComIva()
        {
            return this.preco2ComIva * (decimal)Quant;
        }
        /// <summary>
        /// Created in the constructor and never reassigned; a Clone shares this same instance,
        /// which was built with the original line.
        /// </summary>
        DocumentoLinhaMarcacao _marcacao;
        public DocumentoLinhaMarcacao Marcacao
        {
            get
            {
                return _marcacao;
            }
        }
        /// <summary>
        /// Loads every meal of this line by its ID and then filters in memory by exact DateTime
        /// equality, so the time part must match as well. The result is not cached.
        /// </summary>
        public Refeicao GetRefeicao(DateTime data)
        {
            RefeicaoList list = new RefeicaoList(Sige3AppBase.Database);
            list.SelectRowByDocumentoLinha(ID);
            list.Filter(p => p.Data==data);
            return list.FirstOrDefault();
        }

        RefeicaoList _refeicoes = null;
        public RefeicaoList Refeicoes
        {
            get
            {
                return GetRefeicoes();
            }
        }
        /// <summary>
        /// Loaded once by ID and then reused; no setter or reset exists, so meals added elsewhere
        /// later are not seen by this instance.
        /// </summary>
        private RefeicaoList GetRefeicoes()
        {
            if(_refeicoes != null)
                return _refeicoes;
            _refeicoes = new RefeicaoList(this.Database);
            _refeicoes.SelectRowByDocumentoLinha(ID);
            return _refeicoes;
        }
        /// <summary>
        /// Codigo do plano de desmarcação
        /// </summary>
        public Plano Plano
        {
            get
            {
                return GetPlano();
            }
            set
            {
                SetPlano(value);
            }
        }
        /// <summary>
        /// A null result is not cached, so each read repeats Plano.Select until a plan is found.
        /// </summary>
        private Plano GetPlano()
        {
            if (_plano != null)
                return _plano;
            _plano = Plano.Select(Database, refPlano);
            return _plano;
        }
        private void SetPlano(Plano value)
        {
            // Only the id is stored. The setter of refPlano clears the cache, so the next read
            // loads the plan again instead of keeping value.
            if (value == null)
                refPlano = 0;
            else
                refPlano = value.PlanoID;
        }
        Plano _plano;
        public override long refPlano
        {
            get
            {
                return base.refPlano;
            }
            set
            {
                base.refPlano = value;
                _plano = null;
            }
        }

        /// <summary>
        /// Codigo do refeitorio
        /// </summary>
        public Refeitorio Refeitorio
        {
            get
            {
                return GetRefeitorio();
            }
            set
            {
                SetRefeitorio(value);
            }
        }
        /// <summary>
        /// When the canteen for refRefeitorio is not found, the default canteen is used and its ID
        /// is written straight to base.refRefeitorio. This skips the override, so the cache
        /// survives, but simply reading the property can change the stored reference, for example
        /// from 0 to the default ID.
        /// </summary>
        private Refeitorio GetRefeitorio()
        {
            if (_refeitorio != null)
                return _refeitorio;
            _refeitorio = Refeitorio.Select(Database, refRefeitorio);
            if (_refeitorio == null)
                _refeitorio = Refeitorio.GetDefault(Database);
            base.refRefeitorio = _refeitorio.ID;
            return _refeitorio;
        }
        /// <summary>
        /// Stores only the id; the override clears the cache, so the next read reloads it.
        /// </summary>
        private void SetRefeitorio(Refeitorio value)
        {
            if (value == null)
                refRefeitorio = 0;
            else
                refRefeitorio = value.ID;
        }
        Refeitorio _refeitorio;
        public override long refRefeitorio
        {
            get
            {
                return base.refRefeitorio;
            }
            set
            {
                base.refRefeitorio = value;
                _refeitorio = null;
            }
        }

        /// <summary>
        /// Indica o refeitorio onde foi feita a marcação, se não for uma refeição, retorna 0
        /// </summary>
        public long RefeicaoRefeitorioID
        {
            get 
            {
                // Goes through Refeicao, which can query the meal history.
                if (Refeicao != null)
                    return Refeicao.refRefeitorio;
                return 0;
            }
        }

        /// <summary>
        /// Lista de refeitorios da linha do documento
        /// </summary>
        /// <returns></returns>
        public DocumentoLinhaRefeitorioList GetRefeitorios()
        {
            if(_refeitorios==null)
                _refeitorios = DocumentoLinhaRefeitorioList.SelectByDocumentoLinha(Database, this);
            return _refeitorios;
        }
        DocumentoLinhaRefeitorioList _refeitorios = null;
        /// <summary>
        /// Shares _refeitorios with GetRefeitorios. If this runs first, it caches an empty new
        /// list, and GetRefeitorios then returns that list without loading; Insert(Documento)
        /// inserts whatever entries it holds.
        /// </summary>
        public DocumentoLinhaRefeitorioList Refeitorios{
            get 
            {
                if(_refeitorios != null)
                    return _refeitorios;
                _refeitorios = new DocumentoLinhaRefeitorioList(this.Database);
                return _refeitorios;
            }
        }

        public string Descricao
        {
            get 
            {
                // A null or empty stored description falls back to the product's, so new lines,
                // which start with "", show the product text.
                if(string.IsNullOrEmpty(base.Descricao) &&
                   Produto!=null)
                    return Produto.Descricao;
                return base.Descricao;
            }
            set { base.Descricao = value; }
        }
        

        public Refeicao Refeicao 
        {
            get 
            {
                // Only a non-null result is cached; a line with no history row queries again on
                // every read.
                if (_Refeicao != null) return _Refeicao;

                RefeicaoHistoricoList list = new RefeicaoHistoricoList(Sige3AppBase.Database);
                list.SelectByrefDocumentoLinha(ID);
                RefeicaoHistorico rh = list.FirstOrDefault();
                _Refeicao = rh == null ? null : rh.Refeicao;
                return _Refeicao; 
            }
            set { _Refeicao = value; }
        }

        /// <summary>
        /// MemberwiseClone copies fields shallowly, so the clone keeps the same ID and shares every
        /// cached object and list, including Marcacao.
        /// </summary>
        public DocumentoLinha Clone()
        {
            // Clone Shallow copy
            return (DocumentoLinha)this.MemberwiseClone();
        }

        /// <summary>
        /// Price fields are always cleared first; with a null price the line is left cleared.
        /// </summary>
        internal void PrecoFill(IPreco preco)
        {
            QuabeLor.Business.Produtos.IPreco.ClearDocumentoLinha(this);
            if (preco != null)
                preco.FillDocumentoLinha(this);
        }


        EntregaIncrementalDetalheList _EntregaIncrementalDetalhes;
        public EntregaIncrementalDetalheList EntregaIncrementalDetalhes
        {
            get
            {
                // Returns null without a document or without incremental delivery data; otherwise
                // it builds a new list on every read.
                if (Documento == null || Documento.EntregaIncremental == null)
                    return null;
                _EntregaIncrementalDetalhes = new EntregaIncrementalDetalheList(QuabeLor.Sige3.Business.Sige3AppBase.Database);

                // Takes the document's details that point at this line's ID.
                _EntregaIncrementalDetalhes.AddRange(Documento.EntregaIncremental.Detalhes.FindAll(p => p.refDocumentoLinha == ID));
                
                return _EntregaIncrementalDetalhes;
            }
        }

        /// <summary>
        /// Only Normal_ProdutoNull and MotivoCodigoIvaNull are set by CanUpdate and have a message
        /// in ErrorMsg; none and Refeicao_RefeirorioNull map to an empty string.
        /// </summary>
        public enum Errors
        {
            none,
            Normal_ProdutoNull,
            Refeicao_RefeirorioNull,
            MotivoCodigoIvaNull
        }

        /// <summary>
        /// With a product, it copies code, description, unit, price, VAT and withholding from it;
        /// setting refProduto there clears the _produto just assigned, so the next Produto read
        /// reloads by id unless the caller caches it again, as SetProduto does. With null, it
        /// blanks texts and price and resets VAT to included at 0, while refProduto, the
        /// withholding fields and MotivoCodigoIva keep their values.
        /// </summary>
        public void ProdutoFill(Produto prod, PrecoProduto preco)
        {
            _produto = prod;
            if (prod == null)
            {
                Referencia = "";
                Descricao = "";
                Unidade = "";
                PrecoFill(null);
                IvaIncluido = true;
                IvaTaxa = 0;
                MotivoIva = "";
            }
            else
            {
                refProduto = prod.ProdutoID;
                refRetencaoFonte = prod.refRetencaoFonte;

                // The percentage is copied only when the product has a withholding reference and
                // the record is found; otherwise it is 0.
                if (prod.refRetencaoFonte != 0 && prod.RetencaoFonte != null)
                    PercentagemRetencao = prod.RetencaoFonte.Percentagem;
                else
                    PercentagemRetencao = 0;

                Referencia = prod.Codigo;
                Descricao = prod.Descricao;
                // A line whose unit is "UnicaDiaria" keeps that unit instead of taking the
                // product's.
                if (Unidade != "UnicaDiaria")
                Unidade = prod.Unidade;
                
                PrecoFill(preco);
                
                IvaIncluido = prod.IvaIncluido;
                IvaTaxa = prod.IvaTaxa;
                MotivoIva = prod.IvaMotivo;
                MotivoCodigoIva = prod.IvaMotivoCodigo;
            }
        }
        public void ProdutoFill(PrecoProduto preco)
        {
            // Uses the current Produto, which may load from the database by refProduto.
            ProdutoFill(Produto, preco);
        }



        /// <summary>
        /// Only Normal lines are filled; other types return unchanged. The Produto assignment goes
        /// through SetProduto, which may first fill the line with the product's own price when
        /// auto-complete is on; the meal price set below then replaces it.
        /// </summary>
        internal void RefeicaoFill(Produto prod, QuabeLor.Business.Produtos.PrecoRefeicao preco)
        {
            if (Tipo != DocumentoLinhaTipos.Normal)
                return;

            Produto = prod;

            if (prod == null)
            {
                Referencia = "";
                Descricao = "";
                Unidade = "";
                PrecoFill(null);
                IvaIncluido = true;
                IvaTaxa = 0;
                MotivoIva = "";
                refProduto = 0;
            }
            else
            {
                refProduto = prod.ProdutoID; 
                Referencia = prod.Codigo;
                Descricao = prod.Descricao;
                Unidade = prod.Unidade;
                PrecoFill(preco);

                IvaIncluido = prod.IvaIncluido;
                IvaTaxa = prod.IvaTaxa;
                MotivoIva = prod.IvaMotivo;
                MotivoCodigoIva = prod.IvaMotivoCodigo;
            }
        }


        public override string Referencia
        {
            get
            {
                return base.Referencia;
            }
            set
            {
                base.Referencia = value;
            }
        }

        /// <summary>
        /// Fills the VAT type code the same way as Update, but always overwrites Referencia with
        /// the product code. It stores the rounded totals and, when the insert returns a positive
        /// id, links the pending space payments to it. The canteen entries are not inserted here.
        /// </summary>
        public override long Insert()
        {
            if (IvaTipoCodigo == 0)
            {
                if (Produto != null && Produto.Iva != null)
                    IvaTipoCodigo = (int)Produto.Iva.CodigoTipo;
                // caso seja uma nota de credito ou cartao pre-pago, defenir a taxa do iva se estiver no final do documento
                else if (MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor != null && MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva != null)
                    IvaTipoCodigo = (int)MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva.CodigoTipo;
            }

            if (Produto != null)
            {
                DescricaoProduto = Produto.Descricao;
                Referencia = Produto.Codigo;
            }

            CalcularPrecos();
            long id = base.Insert();

            if (id > 0 && _GEPagamentos != null)
            {
                _GEPagamentos.SetDocumentoLinha(id);
            }

            return id;
        }

        /// <summary>
        /// Writes the stored columns. The net total rounds the sum of the unrounded parts, while
        /// the VAT is the computed TotalComIva minus the TotalSemIva getter, which adds rounded
        /// parts, so the stored net and the getter can differ by rounding.
        /// </summary>
        private void CalcularPrecos()
        {
            TotalSemIva = MioConv.Arredondamento(this.GetTotal1SemIva() + this.GetTotal2SemIva());
            Total2SemIva = MioConv.Arredondamento(this.GetTotal2SemIva());
            TotalIva = MioConv.Arredondamento(TotalComIva - TotalSemIva);
        }

        /// <summary>
        /// A null document returns 0 without writing anything. refDocumento is set from doc, which
        /// clears the cached document, so Documento below reloads it by id, and the escalão is
        /// taken from the document's user only when none is set yet.
        /// </summary>
        public long Insert(Documento doc)
        {
            if (doc == null)
                return 0;

            if (IvaTipoCodigo == 0)
            {
                if (Produto != null && Produto.Iva != null)
                    IvaTipoCodigo = (int)Produto.Iva.CodigoTipo;
                // caso seja uma nota de credito ou cartao pre-pago, defenir a taxa do iva se estiver no final do documento
                else if (MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor != null && MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva != null)
                    IvaTipoCodigo = (int)MioApplication.SIGE.Facturacao.Params.ProdutoLinhaValor.Iva.CodigoTipo;
            }

            refDocumento = doc.DocumentoID;
            if (refEscalao == 0)
            {
                if (Documento != null && Documento.Utilizador != null)
                    refEscalao = Documento.Utilizador.refEscalao;
            }

            if (Produto != null)
            {
                DescricaoProduto = Produto.Descricao;
                Referencia = Produto.Codigo;
            }

            CalcularPrecos();
            QuabeLor.StoredProcedureExecutionLog.Instance.Debug("DocumentoLinha_Insert | DocumentoID:" + refDocumento);
            long id = base.Insert();
            QuabeLor.StoredProcedureExecutionLog.Instance.Debug("DocumentoLinha_Insert | DocumentoLinhaID:" + id);
            // gravar todas as refeitorios deste produto
            GetRefeitorios().InsertAll(this);

            if (id > 0 && _GEPagamentos != null)
            {
                _GEPagamentos.SetDocumentoLinha(id);
            }

            return id;
        }
        

        public override string ErrorMsg()
        {
            return ErrorMsg(Error);
        }

        public string ErrorMsg(Errors error)
        {
            switch(error)
            {
                case Errors.Normal_ProdutoNull: return QuabeLor.Strings.MioResources.Tem_de_indicar_um_produto;
                case Errors.MotivoCodigoIvaNull: return "Tem de configurar o Motivo para a venda de produtos com Taxa IVA 0.";

            }
            return "";
        }

        public override bool NoError
        {
            get
            {
                return Error == Errors.none;
            }
        }

        /// <summary>
        /// Error is cleared and the rules are checked in order, so only the first failure is
        /// reported. A Normal line without a product fails first. A line with a product, IvaTaxa 0
        /// and an empty MotivoCodigoIva then gives MotivoCodigoIvaNull.
        /// </summary>
        public override bool CanUpdate()
        {
            this.Error = Errors.none;

            if (NoError)
            {
                if (Tipo == DocumentoLinhaTipos.Normal && refProduto == 0)
                    Error = Errors.Normal_ProdutoNull;
            }

            if (NoError)
            {
                if (refProduto > 0 && IvaTaxa == 0 && string.IsNullOrEmpty(MotivoCodigoIva))
                    Error = Errors.MotivoCodigoIvaNull;
            }
            return NoError;
        }

        /// <summary>
        /// Deletion is never blocked here; the call only clears Error.
        /// </summary>
        public override bool CanDelete()
        {
            this.Error = Errors.none;
            return NoError;
        }

        /// <summary>
        /// Returns null when no row has this ID.
        /// </summary>
        public static DocumentoLinha GetByID(Sige3Database database, long ID)
        {
            DocumentoLinha documentoLinha = new DocumentoLinha(database);
            if (!documentoLinha.Select(ID))
                documentoLinha = null;
            return documentoLinha;
        }
        
        public event BusinessLayer.MioEvent OnTotaisChanged
        {
            add { _onTotaisChanged += value; }
            remove { _onTotaisChanged -= value; }
        }
        /// <summary>
        /// Calls the handlers only when at least one is attached.
        /// </summary>
        void EventTotaisChanged()
        {
            if (_onTotaisChanged != null)
                _onTotaisChanged();
        }

        /// <summary>
        /// A line without meals can always be reversed. Otherwise every meal must allow
        /// cancellation with the given flags and this line's Quant, and the loop stops at the first
        /// refusal.
        /// </summary>
        internal bool CanExtornar(bool testaSaldo, bool testaRegra = true)
        {
            if (Refeicoes.Count == 0)
                return true;
            for (int i = 0; i < Refeicoes.Count; i++)
                if (!Refeicoes[i].CanCancelar(testaRegra, testaSaldo, Quant).IsOk())
                    return false;
            return true;
        }

        /// <summary>
        /// Compares this quantity with the quantity of the same product already in the list; with
        /// Quant 2 and 2 already reversed the result is 0, so it returns false, while 1 already
        /// reversed leaves 1 and returns true.
        /// </summary>
        internal bool CanExtornarByLista(DocumentoLinhaList listaextornados)
        {
            //Se a Quant for = 0, então é um valor sem quantidade dado a uma refeição de Avença
            if (this.Quant != 0)
                if (this.Quant - listaextornados.GetQuantProduto(refProduto) <= 0)
                    return false;
            return true;
        }

        public string DescontoPercentagemAsStr
        {
            get {
                // Same text as DescontoTaxa100Str.
                return MioConv.ToStr(DescontoTaxa * 100) + "%";
            }
        }

        #region Metodos de PrecoRefeicao
        /// <summary>
        /// Needs Documento to be non-null. Eventual accounts price the meal from PrecoUnitario2,
        /// the others from PrecoUnitario; with a fine, the fine is taken off and passed along, so
        /// 5.00 with a fine of 1.00 becomes 4.00, flagged, with 1.00.
        /// </summary>
        public PrecoRefeicao GetPrecoRefeicao()
        {
            if (Documento.Conta != null && Documento.Conta.Tipo == ContaTipos.Eventual)
            {
                if (this.IsMulta)
                    return new PrecoRefeicao(PrecoUnitario2 - this.Multa, true, this.Multa);
                return new PrecoRefeicao(PrecoUnitario2, false);
            }
            else
            {
                if (this.IsMulta)
                    return new PrecoRefeicao(PrecoUnitario - this.Multa, true, this.Multa);
                return new PrecoRefeicao(PrecoUnitario, false);
            }
        }
        #endregion

        /// <summary>
        /// Devolve uma nova classe da venda pendente com o componente para essa venda.
        /// </summary>
        /// <returns></returns>
        public QuabeLor.Business.VendasPendentes.Data.ItblVendaPendenteBUS GetNewVendaPendenteBUS()
        {
            // Returns a new, empty pending sale on the application database; it is not linked to
            // this line.
            return new QuabeLor.Business.Pendentes.Vendas.VendaPendenteBUS(Sige3AppBase.Database);
        }

        public override QuabeLor.Data.IDBEntityListBase GetListInstance()
        {
            return new DocumentoLinhaList(Database);
        }

        public override string DisplayName
        {
            get { return Descricao; }
        }

        /// <summary>
        /// Resets the ID on this same instance, not on a copy, so the next insert creates a new
        /// row; caches loaded by the old ID, such as Refeicoes, are kept.
        /// </summary>
        internal DocumentoLinha NewLine()
        {
            this.ID = 0;
            return this;
        }

        internal void SetListaParquePos(ItblAcessoParqueList lista)
        {
            // AcessoParque only returns what was given here; nothing loads it.
            _AcessoParqueList = lista;
        }
        ItblAcessoParqueList _AcessoParqueList = null;
        public ItblAcessoParqueList AcessoParque
        {
            get
            {
                return _AcessoParqueList;
            }
        }

        public Utilizador Utilizador
        {
            get 
            {
                // Looks the user up by refUtilizador on every read and falls back to the
                // document's user when none is found; nothing is cached.
                var pp = Utilizador.GetByID(refUtilizador);
                if (pp == null && Documento != null)
                    return Documento.Utilizador;
                return pp;
            }
        }

        public void IntSetProduto(Produto pp)
        {
            // Same effect as CacheProduto: sets the cache without touching refProduto.
            _produto = pp;
        }
        
        public MenuAgenda MenuAgenda { get; set; }

        public BonificacaoUtilizadorCCList Bonificar 
        {
            get
            {
                // Loaded once by this line's ID; assigning null through the setter forces a
                // reload.
                if (_bonificar != null) return _bonificar;
                _bonificar = BonificacaoUtilizadorCCList.GetByDocumentoLinha(this.ID);
                return _bonificar;
            }
            set { _bonificar = value; }
        }

        public void SetGestaoEspacoPagamentos(GestaoEspacoPagamentoList GEPagamentos)
        {
            // Kept until an insert, which then passes the new line id to these payments.
            _GEPagamentos = GEPagamentos;
        }
        #endregion

        public DocumentoLinha LinhaDebito { get; set; }
        /// <summary>
        /// The interface view returns the same lazily loaded Documento.
        /// </summary>
        ItblDocumento ItblDocumentoLinha.Documento { get { return this.Documento; } }
    }
}
