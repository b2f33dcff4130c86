/*
 * Thin subclasses of the generated rptDocumentoCarregamentoOperador row and list, reusing the same
 * names in this namespace. The list builds each row as this subclass, and its Select converts a
 * TiposDocumento to int before calling the base query with the date range.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;
    using QuabeLor.Types.Enums2;

    public class rptDocumentoCarregamentoOperador : QuabeLor.Data.Sige3.rptDocumentoCarregamentoOperador
    {
        public rptDocumentoCarregamentoOperador(Sige3Database db)
            : base(db)
        { }
    }

    public class rptDocumentoCarregamentoOperadorList : rptDocumentoCarregamentoOperadorList<rptDocumentoCarregamentoOperador>
    {
        public rptDocumentoCarregamentoOperadorList(Sige3Database db)
            : base(db)
        { }

        protected override rptDocumentoCarregamentoOperador CreateItem(Sige3Database database)
        { return new rptDocumentoCarregamentoOperador(database); }


        /// <summary>
        /// The enum is passed as its int value because the base Select takes an int type.
        /// </summary>
        new public void Select(DateTime di, DateTime df, TiposDocumento tipo)
        {
            base.Select(di, df, (int)tipo);
        }

    }
}
