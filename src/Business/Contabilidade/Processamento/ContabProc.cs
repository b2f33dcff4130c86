using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Contabilidade.Processamento
{
    /// <summary>
    /// One monthly accounting processing: its name and the period (first and last day) it
    /// closed.
    /// </summary>
    public class ContabProc : tblContabilidadeProcessamento
    {
        /// <summary>
        /// Asked, in manual mode, for the entries that balance an unbalanced document.
        /// </summary>
        public delegate PlanoCCList EventDocumentoIntegracaoManual(Documento doc);

        public ContabProc(Sige3Database db)
            : base(db)
        {
        }

        public static ContabProc GetByID(Sige3Database db, long id)
        {
            if (id == 0) return null;
            ContabProc p = new ContabProc(db);
            if (!p.Select(id)) return null;
            return p;
        }

        public override IDBEntityListBase GetListInstance()
        {
            return new ContabProcList(this.Database);
        }
    }
}
