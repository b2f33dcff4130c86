/*
 * Typed list of report signature blocks: the CreateItem override supplies the base list's items as
 * Assinatura objects on the database it is given.
 */
using System;
using QuabeLor.Data.Sige3;
using QuabeLor.Sige3.Business;

namespace QuabeLor.Business.Relatorios.Assinaturas
{
    /// <summary>
    /// The signature blocks of reports.
    /// </summary>
    public class AssinaturaList : QuabeLor.Data.Sige3.rptAssinaturaList<Assinatura>
    {
        public AssinaturaList(Sige3Database db)
            : base(db)
        {
        }

        protected override Assinatura CreateItem(Sige3Database database)
        {
            return new Assinatura(database);
        }
    }
}
