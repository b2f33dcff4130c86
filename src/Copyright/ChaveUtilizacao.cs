namespace QuabeLor.Copyright
{
    /// <summary>
    /// A usage key as stored with the licence. The key format is not known here, so no key is
    /// read: every key is in error (Erro), names no system, application or licence count, and
    /// Check refuses it.
    /// </summary>
    public class ChaveUtilizacao
    {
        private readonly string _chave;

        public ChaveUtilizacao(string chave)
        {
            _chave = chave;
        }

        public bool Erro
        {
            get { return true; }
        }

        public long ChaveUtilizacaoID
        {
            get { return 0; }
        }

        public string SysID
        {
            get { return ""; }
        }

        public int TipoSistema
        {
            get { return 0; }
        }

        public int TipoAplicacao
        {
            get { return 0; }
        }

        public string TipoLicenca
        {
            get { return ""; }
        }

        public int NumeroLicencas
        {
            get { return 0; }
        }

        public bool IsLicencaGlobal
        {
            get { return false; }
        }

        public bool IsValid()
        {
            return false;
        }

        /// <summary>
        /// Whether the key allows that system and application type on that SYSID: never, as no
        /// key is valid.
        /// </summary>
        public bool Check(string sysID, int tipoSistema, int tipoAplicacao)
        {
            return false;
        }
    }
}
