using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.SIGADocumentoS
{
    /// <summary>
    /// Documents queued for the school platform (SIGA); SelectNaoSincronizados loads the ones not
    /// sent yet.
    /// </summary>
    public class SIGADocumentoList : tblSIGADocumentoList<SIGADocumento>
    {
        public SIGADocumentoList(Sige3Database db)
            : base(db)
        {
        }

        protected override SIGADocumento CreateItem(Sige3Database database)
        {
            return new SIGADocumento(database);
        }
    }
}
