/*
 * CreateItem gives the generated base list a SenhaProcessamento on the same database for each row
 * it reads, so the loaded items carry the typed Tipo property.
 */
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Senhas
{
    /// <summary>
    /// Typed list of meal ticket batches.
    /// </summary>
    public class SenhaProcessamentoList : tblSenhaProcessamentoList<SenhaProcessamento>
    {
        public SenhaProcessamentoList(Sige3Database db)
            : base(db)
        {
        }

        protected override SenhaProcessamento CreateItem(Sige3Database database)
        {
            return new SenhaProcessamento(database);
        }
    }
}
