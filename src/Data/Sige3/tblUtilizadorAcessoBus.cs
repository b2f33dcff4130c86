namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBE gerada automaticamente para tblUtilizadorAcessoBus
    /// </summary>
    [Serializable()] 
    public abstract class tblUtilizadorAcessoBus : DBEBase<Sige3Database>
    {
        // Fields / properties
        private DateTime _Data = new DateTime(1800, 1, 1);
        /// <summary>
        /// This record derives from DBEBase. It has no ID and fills no insert or update parameters;
        /// it only carries the columns a query returns.
        /// </summary>
        private String _NomeLocal = "";
        private String _NomePontoAcesso = "";
        /// <summary>
        /// The property is spelled refutilizador with a lower-case u, and FillProperties lists it
        /// under that same spelling.
        /// </summary>
        private long _refutilizador = 0;
        private int _InOut = 0;
        private int _ValidacaoAcesso = 0;

        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que o objecto pertence</param>
        public tblUtilizadorAcessoBus(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Data de acesso
        /// </summary>
        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        /// <summary>
        /// Nome do local onde ocorreu o acesso
        /// </summary>
        public virtual String NomeLocal
        {
            get { return _NomeLocal; }
            set { _NomeLocal = value; }
        }

        /// <summary>
        /// Nome do ponto de acesso onde ocorreu o acesso
        /// </summary>
        public virtual String NomePontoAcesso
        {
            get { return _NomePontoAcesso; }
            set { _NomePontoAcesso = value; }
        }

        /// <summary>
        /// Identificador da tabela tblUtilizador
        /// </summary>
        public virtual long refutilizador
        {
            get { return _refutilizador; }
            set { _refutilizador = value; }
        }

        /// <summary>
        /// 1 para entrada, -1 para saída e 0 para virtual
        /// </summary>
        public virtual int InOut
        {
            get { return _InOut; }
            set { _InOut = value; }
        }

        public virtual int ValidacaoAcesso
        {
            get { return _ValidacaoAcesso; }
            set { _ValidacaoAcesso = value; }
        }

        /// <summary>
        /// Função que preenche as variáveis internas do registo com os valores de um leitor ou 
        /// funções onde entram parâmetros de código de uma tabela
        /// </summary>
        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            // The reader ordinals differ from the FillProperties order. For example, InOut is read
            // from column 4 here but is the second entry there. A change in the returned column
            // order must be made here.
            _Data = dr.GetDateTime(0);
            _NomeLocal = dr.GetString(1);
            _NomePontoAcesso = dr.GetString(2);
            _refutilizador = dr.GetInt64(3);
            _InOut = dr.GetInt32(4);
            _ValidacaoAcesso = dr.GetInt32(5);
            return true;
        }

        /// <summary>
        /// Função que preenche a lista de campos da tabela correspondente
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<System.String> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("InOut");
            propriedades.Add("NomeLocal");
            propriedades.Add("NomePontoAcesso");
            propriedades.Add("refutilizador");
            propriedades.Add("ValidacaoAcesso");
        }

        /// <summary>
        /// Função que preenche os tipos de variáveis da tabela correspondente
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // Types follow the FillProperties order, not the reader order: index 1 is InOut
            // (Int32) and index 4 is refutilizador (Int64).
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int32));
        }
    }
}
