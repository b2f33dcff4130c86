/*
 * Links a Produto to a ContaAnalitica through refProduto and refContaAnalitica. It also blocks a
 * save until a product is present. A new instance starts with Error set to SemProduto, and
 * CanUpdate forwards NoError. The Produto setter clears or sets that error and writes the ID, or 0
 * when given null. NoError also treats SemProduto as cleared once refProduto is nonzero, so a row
 * whose refProduto was filled directly passes without using the setter. ErrorMsg maps SemProduto
 * to the MioResources.SemProdutoSelecionado text.
 */
using System;

using QuabeLor.Types.Enums;
using QuabeLor.Data.Sige3;

using QuabeLor.Business;
using QuabeLor.Business.Config.RedeSIGE.Postos;
using QuabeLor.Business.Produtos;

using QuabeLor.Data;
using QuabeLor.Business.ControloAcessos;
using QuabeLor.Strings;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.ContasAnalitica
{
	public class ContaAnaliticaProdutos : tblContaAnaliticaProdutos
	{
		public ContaAnaliticaProdutos( Sige3Database Database ) : base( Database )
		{
            // A fresh row has no product, so it starts flagged and CanUpdate returns false until a
            // product is set.
            Error = Errors.SemProduto;
        }

		#region Erros

		public enum Errors
		{
			None,
            SemProduto
		}

		public string ErrorMsg( Errors error )
		{
            switch (error)
            {
                case Errors.SemProduto:
                    return MioResources.SemProdutoSelecionado;
            }
			
			return "";
		}

		public override string ErrorMsg()
		{
			return ErrorMsg( Error );
		}

        public Errors Error
        {
            get;set;
        }


		#endregion Erros

		#region Propriedades
		public override bool NoError
		{
			// Example: a new instance has Error SemProduto and refProduto 0, so NoError is false.
			// If refProduto becomes 42 while Error is still SemProduto, NoError is true.
			get	{ return Error == Errors.None || (Error == Errors.SemProduto && refProduto != 0); }
		}

		public override bool CanUpdate()
		{
			return NoError;
		}

		public override bool CanDelete()
		{
			return true;
		}

        public Produto Produto
        {
            get
            {
                return Produto.GetByID(Database,refProduto);
            }
            set
            {
                // The error is reset first and then set back to SemProduto for null. A null value
                // stores refProduto 0, so NoError stays false.
                Error = Errors.None;

                if (value == null)
                    Error = Errors.SemProduto;

                refProduto = value != null ?  value.ID : 0;
            }
        }

        public ContaAnalitica ContaAnalitica
        {
            get
            {
                return ContaAnalitica.GetByID(Database, refContaAnalitica);
            }
            set
            {
                refContaAnalitica = value.ID;
            }
        }

        public String ProdutoAsStr
        {
            get
            {
                return this.Produto.DisplayName;
            }
        }

        public String ContaAnaliticaAsStr
        {
            get
            {
                return this.ContaAnalitica.DisplayName;
            }
        }

       

		public override IDBEntityListBase GetListInstance()
		{
            return new ContaAnaliticaProdutosList(Sige3AppBase.Database);
		}

		public override string DisplayName
		{
			get { return ""; }
		}
		#endregion Propriedades 
	}
}
