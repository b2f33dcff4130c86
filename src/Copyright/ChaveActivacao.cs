using System;

namespace QuabeLor.Copyright
{
    /// <summary>
    /// An activation (or update) key as stored with the licence. The key format is not known
    /// here, so no key is read: every key is not valid, carries no dates and matches no machine,
    /// and every check on it refuses.
    /// </summary>
    public class ChaveActivacao
    {
        public enum TiposChave
        {
            Activacao,
            Actualizacao
        }

        private readonly string _chave;

        public ChaveActivacao(string chave)
        {
            _chave = chave;
        }

        public long ChaveUtilizacaoID
        {
            get { return 0; }
        }

        public string ParametroActivacao
        {
            get { return ""; }
        }

        public TiposChave TipoChave
        {
            get { return TiposChave.Activacao; }
        }

        public DateTime ValidadeUtilizacao
        {
            get { return DateTime.MinValue; }
        }

        public DateTime ValidadeActualizacao
        {
            get { return DateTime.MinValue; }
        }

        public bool IsValid()
        {
            return false;
        }

        /// <summary>
        /// Whether the key activates this machine for that usage key: never, as no key is valid.
        /// </summary>
        public bool Check(string parametroActivacao, long chaveUtilizacaoID)
        {
            return false;
        }

        /// <summary>
        /// What identifies this machine in the log of a refused activation: its name.
        /// </summary>
        public static string GetParamentroActivacao()
        {
            return Environment.MachineName;
        }
    }
}
