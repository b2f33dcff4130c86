namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBE gerada automaticamente para tblUtilizadorAdultoAutorizado
    /// </summary>
    [Serializable()] 
    public abstract class tblUtilizadorAdultoAutorizado : DBEntityBase<Sige3Database>
    {
        // Fields / properties
        private long _ID = 0;
        /// <summary>
        /// Insert and update send this as (int)deleted, and InitFromReader casts column 0 back, so
        /// the Deleteds values must stay stable.
        /// </summary>
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        /// <summary>
        /// PC and USR are only filled from the reader. Writes send Database.GetPC() and
        /// Database.GetUSR() instead of these properties.
        /// </summary>
        private long _PC = 0;
        private long _refUtilizador = 0;
        /// <summary>
        /// Nome and Doc start as empty strings, so a new record sends empty text unless set.
        /// </summary>
        private String _Nome = "";
        private String _Doc = "";

        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que o objecto pertence</param>
        public tblUtilizadorAdultoAutorizado(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        /// Chave primária do registo
        /// </summary>
        public override long ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Propriedade complementar de ID
        /// </summary>
        public long UtilizadorAdultoAutorizadoID
        {
            // This uses the same backing field as ID, so setting either one changes both.
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// Indica se o registo está eliminado ou porgramado para eliminar
        /// </summary>
        public override QuabeLor.Data.Deleteds deleted
        {
            get { return _deleted; }
            set { _deleted = value; }
        }

        /// <summary>
        /// Data/Hora da última alteração
        /// </summary>
        public virtual DateTime UPD
        {
            get { return _UPD; }
            set { _UPD = value; }
        }

        /// <summary>
        /// ID do utilizador da última alteração
        /// </summary>
        public virtual long USR
        {
            get { return _USR; }
            set { _USR = value; }
        }

        /// <summary>
        /// Identificador do PC da ultima alteração
        /// </summary>
        public virtual long PC
        {
            get { return _PC; }
            set { _PC = value; }
        }

        /// <summary>
        /// Identificador da tabela tblUtilizador
        /// </summary>
        public virtual long refUtilizador
        {
            get { return _refUtilizador; }
            set { _refUtilizador = value; }
        }

        /// <summary>
        /// Nome do adulto autorizado
        /// </summary>
        public virtual String Nome
        {
            get { return _Nome; }
            set { _Nome = value; }
        }

        /// <summary>
        /// Doc de ID do adulto autorizado
        /// </summary>
        public virtual String Doc
        {
            get { return _Doc; }
            set { _Doc = value; }
        }

        /// <summary>
        /// Função que preenche os parametros para inserir novo registo
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            // These are six positional values that match FillProperties and FillTypes index by
            // index, with Doc before Nome.
            Parameters.Add((int)deleted);
            Parameters.Add(Doc);
            Parameters.Add(Nome);
            Parameters.Add(Database.GetPC());
            // Only refUtilizador goes through SetReference before it is sent.
            Parameters.Add(SetReference(refUtilizador));
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Função que preenche os parametros para actualizar o registo
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            // Update sends the same six values in the same order as insert, then ID last.
            Parameters.Add((int)deleted);
            Parameters.Add(Doc);
            Parameters.Add(Nome);
            Parameters.Add(Database.GetPC());
            Parameters.Add(SetReference(refUtilizador));
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Função que preenche as variáveis internas do registo com os valores de um leitor ou 
        /// funções onde entram parâmetros de código de uma tabela
        /// </summary>
        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            // Columns are read by ordinal. UPD sits at column 5, between refUtilizador and USR,
            // though it is not in FillProperties, and ID comes last at 7.
            _deleted = (Deleteds)dr.GetInt32(0);
            _Doc = dr.GetString(1);
            _Nome = dr.GetString(2);
            _PC = dr.GetInt64(3);
            _refUtilizador = dr.GetInt64(4);
            _UPD = dr.GetDateTime(5);
            _USR = dr.GetInt64(6);
            _ID = dr.GetInt64(7);
            return true;
        }

        /// <summary>
        /// Função que preenche a lista de campos da tabela correspondente
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<System.String> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("Doc");
            propriedades.Add("Nome");
            propriedades.Add("PC");
            propriedades.Add("refUtilizador");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Função que preenche os tipos de variáveis da tabela correspondente
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // Index 0 is Int32 because deleted is written as an int.
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
        }
    }
}
