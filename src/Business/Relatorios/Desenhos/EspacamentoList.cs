/*
 * Typed list of spacing items; the CreateItem override makes each new item an Espacamento on the
 * database given, matching the list Espacamento.GetListInstance returns.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// The spacing items of report designs.
    /// </summary>
    public class EspacamentoList : QuabeLor.Data.Sige3.rptEspacamentoList<Espacamento>
    {
        public EspacamentoList(Sige3Database db)
            : base(db)
        {
        }

        protected override Espacamento CreateItem(Sige3Database database)
        {
            return new Espacamento(database);
        }
    }
}
