/*
 * Reads and writes the manual-entries flag of a configuration row; a change persists only when
 * that row is updated.
 */
namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    public class Manuais
    {
        ContabProcConfigDB _db;
        internal Manuais(ContabProcConfigDB db)
        {
            _db = db;
        }
        public bool Incluir
        {
            get { return _db.LancManuaisActive; }
            set { _db.LancManuaisActive = value; }
        }
    }
}
