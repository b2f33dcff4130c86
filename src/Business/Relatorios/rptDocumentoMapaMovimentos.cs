/*
 * Subclasses the generated rptDocumentoMapaMovimentos row so its Tipo and Vendas int columns read
 * as TiposDocumento and ProdutoTipos. The AsInt properties keep the raw values, and the AsStr
 * properties give the enum names. The list builds rows of this subclass and loads them for a date
 * range through SelectRowMapa.
 */
using System;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using QuabeLor.Types;
using QuabeLor.Types.Enums2;
using QuabeLor.Business.Produtos;

namespace QuabeLor.Business.Relatorios
{
    public class rptDocumentoMapaMovimentos : QuabeLor.Data.Sige3.rptDocumentoMapaMovimentos
    {
        public rptDocumentoMapaMovimentos(Sige3Database db)
            : base(db)
        { }



        /// <summary>
        /// Hides the base int property. Code that reaches the row through a base-class reference
        /// still gets the int.
        /// </summary>
        public new TiposDocumento Tipo
        {
            get { return (TiposDocumento)base.Tipo; }
            set { base.Tipo = (int)value; }
        }


        public int TipoAsInt
        {
            get { return base.Tipo; }
            set { base.Tipo = value; }
        }

        public new ProdutoTipos Vendas
        {
            get { return (ProdutoTipos)base.Vendas; }
            set { base.Vendas = (int)value; }
        }


        public int VendasAsInt
        {
            get { return base.Vendas; }
            set { base.Vendas = value; }
        }


        /// <summary>
        /// Enum ToString gives the member name, or the number as text when the stored int has no
        /// matching member.
        /// </summary>
        public string TipoAsStr
        {
            get { return Tipo.ToString(); }
        }

        public string VendasAsStr
        {
            get { return Vendas.ToString(); }
        }
    }

    public class rptDocumentoMapaMovimentosList : rptDocumentoMapaMovimentosList<rptDocumentoMapaMovimentos>
    {
        public rptDocumentoMapaMovimentosList(Sige3Database db)
            : base(db)
        { }

        protected override rptDocumentoMapaMovimentos CreateItem(Sige3Database database)
        { return new rptDocumentoMapaMovimentos(database); }


        /// <summary>
        /// Forwards the date range to the base SelectRowMapa.
        /// </summary>
        new public void SelectMapa(DateTime di, DateTime df)
        {
            base.SelectRowMapa(di, df);
        }
    }
}
