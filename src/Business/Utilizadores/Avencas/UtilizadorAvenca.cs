using System;
using System.Collections.Generic;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores.Avencas.Periodicidade;

namespace QuabeLor.Business.Utilizadores.Avencas
{
    /// <summary>
    /// A recurring fee of a user: a product billed with a periodicity between Inicio and Fim (Fim
    /// only when FimActive), at the product's price or the fee's own (UsaPrecoProprio), on the
    /// weekdays Seg … Dom for daily fees.
    /// </summary>
    public class UtilizadorAvenca : tblUtilizadorAvenca
    {
        private Produto _produto;
        private Utilizador _utilizador;
        private AvencaPeriodicidade _periodicidade;

        public UtilizadorAvenca(Sige3Database db) : base(db) { }

        public new AvencaTipos Tipo
        {
            get { return (AvencaTipos)base.Tipo; }
            set { base.Tipo = (int)value; }
        }

        public Produto Produto
        {
            get
            {
                if (_produto == null) _produto = Produto.GetByID(Database, refProduto);
                return _produto;
            }
        }

        public Utilizador Utilizador
        {
            get
            {
                if (_utilizador == null) _utilizador = Utilizador.GetByID(Database, refUtilizador);
                return _utilizador;
            }
        }

        public AvencaPeriodicidade AvencaPeriodicidade
        {
            get
            {
                if (_periodicidade == null)
                {
                    _periodicidade = new AvencaPeriodicidade(Database);
                    if (!_periodicidade.Select(refAvencaPeriodicidade)) _periodicidade = null;
                }
                return _periodicidade;
            }
        }

        /// <summary>
        /// The unit price billed: the fee's own price, or the product's base price.
        /// </summary>
        public decimal Preco
        {
            get
            {
                if (UsaPrecoProprio) return PrecoProprio;
                return Produto == null ? 0 : Produto.PrecoBase;
            }
        }

        /// <summary>
        /// The weekdays of a daily fee.
        /// </summary>
        public WeekBool Week
        {
            get { return new WeekBool(Seg, Ter, Qua, Qui, Sex, Sab, Dom); }
        }

        /// <summary>
        /// The block of the periodicity billed on that date (null when none is, or when the fee is
        /// not in force then).
        /// </summary>
        public AvencaPeriodicidadeBloco GetToFacturar(DateTime data)
        {
            if (AvencaPeriodicidade == null) return null;
            var bloco = AvencaPeriodicidade.GetToFacturar(data);
            if (bloco == null) return null;
            if (bloco.GetFim(data) < Inicio.Date) return null;
            if (FimActive && bloco.GetInicio(data) > Fim) return null;
            return bloco;
        }

        /// <summary>
        /// The names of the months billed on that date.
        /// </summary>
        public List<string> GetMeses(DateTime data)
        {
            var bloco = GetToFacturar(data);
            if (bloco == null) return new List<string>();
            return bloco.GetNomeMeses();
        }

        /// <summary>
        /// The document line that bills the fee on that date for a share (percentagem, 1 = all)
        /// of it, or null when nothing is billed then. A daily fee bills Quant per working day of
        /// the block; marca marks those days on the line.
        /// </summary>
        public DocumentoLinha CreateDocumentoLinha(Utilizador ut, DateTime data, double percentagem, bool marca)
        {
            var bloco = GetToFacturar(data);
            if (bloco == null || Produto == null) return null;

            double quant = Quant;
            if (Tipo == AvencaTipos.Diária || Tipo == AvencaTipos.Unica_diária)
                quant = Quant * bloco.GetDiasUteis(ut, this, data);

            DocumentoLinha linha = new DocumentoLinha(Database);
            linha.Tipo = DocumentoLinhaTipos.Produto;
            linha.Produto = Produto;
            linha.ProdutoFill(Produto, new PrecoProduto(Preco * (decimal)percentagem, 0));
            linha.Quant = quant;
            linha.Encomenda = false;
            if (marca)
            {
                linha.Marcacao.Inicio = bloco.GetInicio(data);
                DateTime fim = bloco.GetFim(data);
                linha.Marcacao.Fim = FimActive && Fim < fim ? Fim : fim;
                linha.Marcacao.Week = Week;
                linha.Marcacao.Utilizador = ut;
            }
            return linha;
        }

        protected override void ClearPointers()
        {
            _produto = null;
            _utilizador = null;
            _periodicidade = null;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new UtilizadorAvencaList(Database);
        }
    }
}
