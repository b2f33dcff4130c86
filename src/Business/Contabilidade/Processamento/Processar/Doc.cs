using QuabeLor.Business.Contabilidade.Processamento.Config;
using QuabeLor.Business.Documentos;
using QuabeLor.Business.Planos;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Business.Contabilidade.Processamento.Processar
{
    /// <summary>
    /// The account entries of one document in a processing, and their balance (zero when the
    /// document is balanced).
    /// </summary>
    class Doc
    {
        private readonly Sige3Database _db;
        private readonly long _id;
        private readonly DocCCList _ccs;
        private Documento _documento;

        internal Doc(Sige3Database db, long refDocumento)
        {
            _db = db;
            _id = refDocumento;
            _ccs = new DocCCList(this);
        }

        internal long ID
        {
            get { return _id; }
        }

        internal Documento Documento
        {
            get
            {
                if (_documento == null) _documento = Documento.GetByID(_db, _id);
                return _documento;
            }
        }

        internal decimal Saldo
        {
            get { return _ccs.GetSaldo(); }
        }

        internal void AddCC(PlanoCC cc)
        {
            _ccs.AddCC(cc);
        }

        /// <summary>
        /// One entry that balances the document: what is missing goes to the configured debit
        /// account when the balance is short, else to the credit account; dated and described as
        /// the document.
        /// </summary>
        internal PlanoCC ExecuteNaoQuadrados_ContasFixas()
        {
            decimal saldo = Saldo;
            Plano conta = saldo < 0 ? ContabProcConfig.NaoQuadrados.ContaDebito : ContabProcConfig.NaoQuadrados.ContaCredito;
            PlanoCC cc = new PlanoCC(_db);
            cc.refPlano = conta.ID;
            cc.refDocumento = _id;
            cc.Valor = -saldo;
            if (Documento != null)
            {
                cc.Data = Documento.Data;
                cc.Descricao = Documento.Descricao;
            }
            AddCC(cc);
            return cc;
        }
    }
}
