/*
 * Thin subclasses of the rptDocumentoRefeicoes row and list. The list builds rows of this
 * subclass, and SelectSubcidio loads rows for a date range by calling the base
 * SelectRowBySubcidio.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;
    using QuabeLor.Types.Enums2;

    public class rptDocumentoRefeicoesSubcidio : rptDocumentoRefeicoes
    {
        public rptDocumentoRefeicoesSubcidio(Sige3Database db)
            : base(db)
        { }
    }

    public class rptDocumentoRefeicoesSubcidioList : rptDocumentoRefeicoesList<rptDocumentoRefeicoesSubcidio>
    {
        public rptDocumentoRefeicoesSubcidioList(Sige3Database db)
            : base(db)
        { }

        protected override rptDocumentoRefeicoesSubcidio CreateItem(Sige3Database database)
        { return new rptDocumentoRefeicoesSubcidio(database); }


        /// <summary>
        /// Passes di and df unchanged to the base SelectRowBySubcidio query.
        /// </summary>
        new public void SelectSubcidio(DateTime di, DateTime df)
        {
            base.SelectRowBySubcidio(di, df);
        }

    }
}
