/*
 * View over the configuration row's settings for documents that don't balance: how they are
 * handled, and the fixed debit and credit accounts. The accounts are kept as text codes in the
 * row. The ID properties convert them with MioConv.ToLong. The Plano properties load the account
 * with Plano.Select on every read. All setters write straight to the shared row.
 */
using QuabeLor.Business.Planos;

namespace QuabeLor.Business.Contabilidade.Processamento.Config
{
    public class NaoQuadrados
    {
        ContabProcConfigDB _db;
        internal NaoQuadrados(ContabProcConfigDB db)
        {
            _db = db;
        }
        public NaoQuadradosTipos Tipo
        {
            // Casts the stored integer to the enum. A value with no named member still casts, and
            // Process then treats it as an unknown type.
            get { return (NaoQuadradosTipos)_db.NaoQuadradosTipo; }
            set { _db.NaoQuadradosTipo = (int)value; }
        }
        public int TipoASInt
        {
            get { return (_db.NaoQuadradosTipo); }
            set { _db.NaoQuadradosTipo = value; }
        }
        public Plano ContaDebito
        {
            get { return Plano.Select(_db.Database, MioConv.ToLong(_db.NaoQuadradosContaDeb)); }
            // The setter reads value.PlanoID, so it needs a non-null Plano.
            set { _db.NaoQuadradosContaDeb = value.PlanoID.ToString(); }
        }
        public long ContaDebitoID
        {
            get { return MioConv.ToLong(_db.NaoQuadradosContaDeb); }
            set { _db.NaoQuadradosContaDeb = value.ToString(); }
        }

        public long ContaCreditoID
        {
            get { return MioConv.ToLong(_db.NaoQuadradosContaCre); }
            set { _db.NaoQuadradosContaCre = value.ToString(); }
        }
        public Plano ContaCredito
        {
            // Loads the account again on every read; callers that need it repeatedly should keep
            // the result.
            get { return Plano.Select(_db.Database, MioConv.ToLong(_db.NaoQuadradosContaCre)); }
            set { _db.NaoQuadradosContaCre = value.PlanoID.ToString(); }
        }
    }
}
