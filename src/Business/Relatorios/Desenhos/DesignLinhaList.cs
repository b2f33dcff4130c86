/*
 * Typed list of design lines; the CreateItem override makes each new item a DesignLinha on the
 * given database, the same type that DesignLinha.GetListInstance pairs with this list.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Desenhos
{
    /// <summary>
    /// The lines of report designs.
    /// </summary>
    public class DesignLinhaList : QuabeLor.Data.Sige3.rptDesignLinhaList<DesignLinha>
    {
        public DesignLinhaList(Sige3Database db)
            : base(db)
        {
        }

        protected override DesignLinha CreateItem(Sige3Database database)
        {
            return new DesignLinha(database);
        }
    }
}
