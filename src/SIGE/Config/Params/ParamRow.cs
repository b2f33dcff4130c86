/*
 * Describes one configuration parameter: its key, data type, group, display name and description
 * are set at construction and are read-only, while the multiple-values flag and the two
 * general-scope flags can be changed later.
 */
namespace QuabeLor.SIGE.Config.Params
{
    public class ParamRow
    {
        private bool _MultiplosValores = false;
        private bool _aplicacoesGeral = false;
        private bool _postosGeral = false;
        private string _chave;
        private DataTypes _tipo;
        private ParamGroups _grupo;
        private string _nome;
        private string _descricao;

        /// <summary>
        /// Leaves every string field null, the type and group at their enum defaults, and all three
        /// flags false.
        /// </summary>
        public ParamRow() { }

        /// <summary>
        /// Chains to the full constructor with MultiplosValores false, so callers that do not need
        /// several values can omit that argument.
        /// </summary>
        public ParamRow(string nome, string chave, DataTypes tipo, ParamGroups grupo,
            bool aplicacoesGeral, bool postosGeral, string descricao)
            : this(nome, chave, tipo, grupo, aplicacoesGeral, postosGeral, false, descricao)
        {
        }

        public ParamRow(string nome, string chave, DataTypes tipo, ParamGroups grupo,
            bool aplicacoesGeral, bool postosGeral, bool MultiplosValores, string descricao)
        {
            _nome = nome;
            _chave = chave;
            _tipo = tipo;
            _grupo = grupo;
            _aplicacoesGeral = aplicacoesGeral;
            _postosGeral = postosGeral;
            _MultiplosValores = MultiplosValores;
            _descricao = descricao;
        }

        public bool MultiplosValores
        {
            get { return _MultiplosValores; }
            set { _MultiplosValores = value; }
        }

        public bool AplicacoesGeral
        {
            get { return _aplicacoesGeral; }
            set { _aplicacoesGeral = value; }
        }

        public bool PostosGeral
        {
            get { return _postosGeral; }
            set { _postosGeral = value; }
        }

        public string Chave { get { return _chave; } }
        public DataTypes Tipo { get { return _tipo; } }
        public ParamGroups Grupo { get { return _grupo; } }
        public string Nome { get { return _nome; } }

        public string Descricao{  get { return _descricao;} }
    }
}
