/*
 * Header for delivering a document's products in parts, with EntregaIncrementalDetalhe rows linked
 * through refEntregaPai. CreateFromDoc inserts the header and then Encomenda rows for the
 * document's lines. Entrega rows later sit under the same header. GetProdutosComSaldo and
 * GetProdutosComSaldoValidade find rows still holding a balance, EntregarTudo passes each such
 * row's QuantidadeDisponivel to Intregar, and GetSaldo values what remains against the document
 * total. Detalhes and the balance list are cached on first read and never refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Documentos.Integracoes;
using QuabeLor.Business.EntregaIncrementalDetalhes;
using QuabeLor.Business.Produtos;
using QuabeLor.Business.Utilizadores;
using QuabeLor.Types.Enums;
using QuabeLor.Strings;
using System.Drawing.Design;
using QuabeLor;

namespace QuabeLor.Business.EntregaIncrementals
{
    public class EntregaIncremental : tblEntregaIncremental
	{
		private Errors Error;		
        /// <summary>
        /// Cache for GetProdutosComSaldo. It is set before the query runs, so even a failed query
        /// leaves a cached list.
        /// </summary>
        private EntregaIncrementalDetalheList _ProdutosComSaldo = null;
        private EntregaIncrementalDetalheList _ProdutosComSaldovalidade = null;
        private EntregaIncrementalDetalheList _Detalhe = null;

        public EntregaIncremental(Sige3Database db) : base(db){}        
		public static EntregaIncremental GetByID(long id)
		{						
			var e = new EntregaIncremental(Sige3AppBase.Database);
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
				default: return "";
			}
		}		
		public override bool NoError
		{
			get { return Error == Errors.none; }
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
			return new EntregaIncrementalList(Database); 
		}
		public override string DisplayName 
		{
			get { return ""; }
		}

        public static EntregaIncremental CreateFromDoc(Documento documento)
        {
            EntregaIncremental eint = new EntregaIncremental(documento.Database);
            eint.Data = Sige3AppBase.Now;
            eint.Documento = documento;
            // Inserted before the details so that eint.ID exists for their refEntregaPai.
            eint.Insert();
            foreach (DocumentoLinha l in documento.Linhas)
            {
                // Lines without a product, or with a non-Normal product type, get no detail row.
                if (l.Produto != null && l.Produto.Tipo == ProdutoTipos.Normal)
                {
                    if (MioApplication.SIGE.POS.Params.ImprimePreVenda == ImprimePreVendaTipos.Restaurantes || MioApplication.SIGE.POS.Params.ImprimePreVenda == ImprimePreVendaTipos.RestaurantesGraficos)
                    {
                        // Restaurant print modes split a line into unit rows. A Quant of 2.5
                        // truncates to 2 and gives two rows of quantity 1, and a Quant below 1
                        // gives none.
                        int quantN = (int)l.Quant;
                        for (int q = 0; q < quantN; q++)
                        {
                            EntregaIncrementalDetalhe detalhe = new EntregaIncrementalDetalhe(documento.Database);
                            detalhe.Produto = l.Produto;
                            detalhe.Quantidade = 1;
                            detalhe.refEntregaPai = eint.ID;
                            detalhe.Data = Sige3AppBase.Now;
                            detalhe.DocumentoLinha = l;
                            detalhe.Tipo = EntregaIncrementalDetalheTipos.Encomenda;
                            detalhe.Insert();
                        }
                    }
                    else
                    {
                        EntregaIncrementalDetalhe detalhe = new EntregaIncrementalDetalhe(documento.Database);
                        detalhe.Produto = l.Produto;
                        // Other modes keep one row per line with the truncated quantity, so 2.5
                        // becomes 2.
                        detalhe.Quantidade = (int)l.Quant;
                        detalhe.refEntregaPai = eint.ID;
                        detalhe.Data = Sige3AppBase.Now;
                        detalhe.DocumentoLinha = l;
                        detalhe.Tipo = EntregaIncrementalDetalheTipos.Encomenda;
                        detalhe.Insert();
                    }
                }
            }
            return eint;
        }

        public void EntregarTudo()
        {
            // Uses the validity-filtered list, so rows dropped by the date check are not
            // delivered.
            EntregaIncrementalDetalheList detalhes = GetProdutosComSaldoValidade();
            foreach (EntregaIncrementalDetalhe det in detalhes)
            {
                det.Intregar(det.QuantidadeDisponivel);
            }
        }

        public EntregaIncrementalDetalheList GetProdutosComSaldo()
        {
            if (_ProdutosComSaldo != null)
                return _ProdutosComSaldo;

            _ProdutosComSaldo = new EntregaIncrementalDetalheList(Database);
            try
            {
                // On an exception the list is returned as it stands and stays cached.
                _ProdutosComSaldo.SelectByrefEntregaPaiComSaldo(ID);
                return _ProdutosComSaldo;
            }
            catch (Exception)
            {
                return _ProdutosComSaldo;
            }
        }

        public EntregaIncrementalDetalheList GetProdutosComSaldoValidade()
        {
            _ProdutosComSaldovalidade = new EntregaIncrementalDetalheList(Database);
            try
            {
                // This local hides the field but is the same cached list, so each removal below
                // also changes what later GetProdutosComSaldo calls return.
                EntregaIncrementalDetalheList _ProdutosComSaldo = GetProdutosComSaldo();
                // The fresh _ProdutosComSaldovalidade list is returned only here, when there is
                // nothing to filter.
                if (_ProdutosComSaldo.Count == 0) return _ProdutosComSaldovalidade;
                // Walks backwards so that RemoveAt does not shift rows not yet checked.
                for (int j = _ProdutosComSaldo.Count - 1; j >= 0; j--)
                {
                    if (_ProdutosComSaldo[j].Produto != null && _ProdutosComSaldo[j].EntregaIncremental != null && _ProdutosComSaldo[j].EntregaIncremental.Documento != null)
                    {
                        // A row is dropped when its product has a nonzero ValidadeDias and
                        // MioCompare.Dates of the document date plus those days against
                        // Sige3AppBase.Now is zero or more. Rows missing the product, header or
                        // document are kept.
                        if (_ProdutosComSaldo[j].Produto.ValidadeDias != 0 && MioCompare.Dates(_ProdutosComSaldo[j].EntregaIncremental.Documento.Data.AddDays(_ProdutosComSaldo[j].Produto.ValidadeDias), Sige3AppBase.Now) >= 0)
                        {
                            _ProdutosComSaldo.RemoveAt(j);
                        }
                    }
                }

                return _ProdutosComSaldo;
            }
            catch (Exception)
            {
                // On an exception the partly filtered cached list is returned.
                return _ProdutosComSaldo;
            }
        }

        QuabeLor.Data.Lazy<Documento> _Documento = new QuabeLor.Data.Lazy<Documento>(new Documento(Sige3AppBase.Database));
        public Documento Documento
        {
            get { return _Documento.GetValue(refDocumento); }
            // The setter copies the holder's ID back into refDocumento, so the stored reference
            // follows the object assigned.
            set { _Documento.SetValue(value); refDocumento = _Documento.ID; }
        }

        public Utilizador Utilizador
        {
            get
            {
                return Documento == null ? null : Documento.Utilizador;
            }
        }

        public EntregaIncrementalDetalheList Detalhes
        {
            get
            {
                // Loaded once from rows whose refEntregaPai is this ID. Rows inserted later are
                // not seen by this instance.
                if (_Detalhe != null) return _Detalhe;
                _Detalhe = new EntregaIncrementalDetalheList(Sige3AppBase.Database);
                _Detalhe.SelectByrefEntregaPai(ID);
                return _Detalhe;
            }
        }

        /// <summary>
        /// Balance is the document total minus, for each Entrega row, the delivered share of the
        /// TotalComIva of its line. A document total of 100 with deliveries of 30 and 20 gives 50. A header with no
        /// document gives 0.
        /// </summary>
        public decimal GetSaldo()
        {
            if (Documento == null) return 0;
            decimal valdeDoc = Documento.Total;
            decimal valDeEnt = 0;

            // Encomenda rows are left out, so only deliveries lower the balance.
            List<EntregaIncrementalDetalhe> entregues = Detalhes.FindAll(p => p.Tipo == EntregaIncrementalDetalheTipos.Entrega);
            foreach (EntregaIncrementalDetalhe e in entregues)
            {
                // Each Entrega row counts only its delivered quantity's share of the line total;
                // the row stores the delivered quantity as a negative number.
                if ((decimal)e.DocumentoLinha.Quant != 0)
                    valDeEnt += e.DocumentoLinha.TotalComIva * (decimal)(-e.Quantidade) / (decimal)e.DocumentoLinha.Quant;
            }

            return valdeDoc - valDeEnt;
        }

		public enum Errors
		{
			none = 0,
		}
	}
}
