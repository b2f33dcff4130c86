/*
 * Thin subclasses of the generated rptRefeicoesMapaVendas row and list, reusing the same names in
 * this namespace. The list builds rows of this subclass and loads rows for a date range through
 * the base Select.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using System.Data;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;
    using QuabeLor.Types.Enums2;

    public class rptRefeicoesMapaVendas : QuabeLor.Data.Sige3.rptRefeicoesMapaVendas
    {
        public rptRefeicoesMapaVendas(Sige3Database db)
            : base(db)
        { }
    }

    public class rptRefeicoesMapaVendasList : rptRefeicoesMapaVendasList<rptRefeicoesMapaVendas>
    {
        public rptRefeicoesMapaVendasList(Sige3Database db)
            : base(db)
        { }

        protected override rptRefeicoesMapaVendas CreateItem(Sige3Database database)
        { return new rptRefeicoesMapaVendas(database); }


        /// <summary>
        /// Passes the two dates unchanged to the base Select.
        /// </summary>
        new public void Select(DateTime di, DateTime df)
        {
            base.Select(di, df);
        }

    }
}
