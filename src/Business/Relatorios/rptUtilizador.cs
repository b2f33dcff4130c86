/*
 * Thin subclasses of the generated rptUtilizador row and list. The list builds rows of this
 * subclass, and SelectComSaldoNegativo loads rows for one date through SelectRowSaldosNegativos.
 */
namespace QuabeLor.Business.Relatorios
{
    using System;
    using QuabeLor.Data;
    using QuabeLor.Data.Sige3;
    using QuabeLor.Types;

    public class rptUtilizador : QuabeLor.Data.Sige3.rptUtilizador
    {
        public rptUtilizador(Sige3Database db)
            : base(db)
        { }
    }

    public class rptUtilizadorList : rptUtilizadorList<rptUtilizador>
    {
        public rptUtilizadorList(Sige3Database db)
            : base(db)
        { }

        protected override rptUtilizador CreateItem(Sige3Database database)
        { return new rptUtilizador(database); }
 
        /// <summary>
        /// Forwards df to SelectRowSaldosNegativos, which fills the list.
        /// </summary>
        new public void SelectComSaldoNegativo(DateTime df)
        { SelectRowSaldosNegativos(df); }
     }
}
