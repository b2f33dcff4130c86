namespace QuabeLor.Data.Sige3
{
    using System;
    
    /// <summary>
    /// Classe DBE gerada automaticamente para tblUtilizadorAcesso
    /// </summary>
    [Serializable()] 
    public abstract class tblUtilizadorAcesso : DBEntityBase<Sige3Database>
    {
        // Fields / properties
        private long _ID = 0;
        /// <summary>
        /// The status is stored as an int. Insert and update send (int)deleted, and InitFromReader
        /// casts column 2 back to Deleteds, so the numeric values of Deleteds must stay as they
        /// are.
        /// </summary>
        private QuabeLor.Data.Deleteds _deleted = QuabeLor.Data.Deleteds.NotDeleted;
        /// <summary>
        /// 1800-01-01 is what every date here holds until it is set or read. Data and Hora go
        /// through GetValidDateTime before they are sent. UPD is never sent at all.
        /// </summary>
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private long _USR = 0;
        /// <summary>
        /// PC and USR are only filled by InitFromReader. Insert and update send Database.GetPC()
        /// and Database.GetUSR() instead, so setting these two properties changes nothing that is
        /// written.
        /// </summary>
        private long _PC = 0;
        private long _refUtilizador = 0;
        private int _InOut = 0;
        /// <summary>
        /// Data and Hora are two separate DateTime values, sent and read as separate columns.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private DateTime _Hora = new DateTime(1800, 1, 1);
        private long _refLocal = 0;
        private Boolean _Manual = false;
        /// <summary>
        /// The text fields start as empty strings, so a new record sends empty text unless a caller
        /// assigns something else.
        /// </summary>
        private String _Motivo = "";
        private String _Obs = "";
        private String _Operador = "";
        private int _TipoAcesso = 0;
        private long _refGrupoUtilizador = 0;
        private long _refPontoAcesso = 0;
        private long _refCartao = 0;
        private Boolean _ContaLotacao = false;
        private long _refAcessoRegra = 0;
        private int _Evento = 0;

        /// <summary>
        /// Construtor principal
        /// </summary>
        /// <param name="Database">Base de dados a que o objecto pertence</param>
        public tblUtilizadorAcesso(Sige3Database Database)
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
        public long UtilizadorAcessoID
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
        /// 1 para entrada, -1 para saida, 0 para contagem (passagem por area virtual)
        /// </summary>
        public virtual int InOut
        {
            get { return _InOut; }
            set { _InOut = value; }
        }

        public virtual DateTime Data
        {
            get { return _Data; }
            set { _Data = value; }
        }

        public virtual DateTime Hora
        {
            get { return _Hora; }
            set { _Hora = value; }
        }

        /// <summary>
        /// Identificador da tabela tblLocal
        /// </summary>
        public virtual long refLocal
        {
            get { return _refLocal; }
            set { _refLocal = value; }
        }

        public virtual Boolean Manual
        {
            get { return _Manual; }
            set { _Manual = value; }
        }

        public virtual String Motivo
        {
            get { return _Motivo; }
            set { _Motivo = value; }
        }

        public virtual String Obs
        {
            get { return _Obs; }
            set { _Obs = value; }
        }

        public virtual String Operador
        {
            get { return _Operador; }
            set { _Operador = value; }
        }

        public virtual int TipoAcesso
        {
            get { return _TipoAcesso; }
            set { _TipoAcesso = value; }
        }

        public virtual long refGrupoUtilizador
        {
            get { return _refGrupoUtilizador; }
            set { _refGrupoUtilizador = value; }
        }

        /// <summary>
        /// Identificador do ponto de acesso a partir de onde é registrado o acesso
        /// </summary>
        public virtual long refPontoAcesso
        {
            get { return _refPontoAcesso; }
            set { _refPontoAcesso = value; }
        }

        /// <summary>
        /// Identificar do cartão ou telchave utilizado para o registro de acedo
        /// </summary>
        public virtual long refCartao
        {
            get { return _refCartao; }
            set { _refCartao = value; }
        }

        public virtual Boolean ContaLotacao
        {
            get { return _ContaLotacao; }
            set { _ContaLotacao = value; }
        }

        public virtual long refAcessoRegra
        {
            get { return _refAcessoRegra; }
            set { _refAcessoRegra = value; }
        }

        /// <summary>
        /// 1 para cmd, 2 para exe, 3 para ntf
        /// </summary>
        public virtual int Evento
        {
            get { return _Evento; }
            set { _Evento = value; }
        }

        /// <summary>
        /// Função que preenche os parametros para inserir novo registo
        /// </summary>
        protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters)
        {
            // Parameters are positional. This order must match FillProperties and FillTypes entry
            // for entry: 19 values, ContaLotacao first and USR last. A new column has to go in at
            // the same position in all three.
            Parameters.Add(ContaLotacao);
            Parameters.Add(GetValidDateTime(Data));
            Parameters.Add((int)deleted);
            Parameters.Add(Evento);
            Parameters.Add(GetValidDateTime(Hora));
            Parameters.Add(InOut);
            Parameters.Add(Manual);
            Parameters.Add(Motivo);
            Parameters.Add(Obs);
            Parameters.Add(Operador);
            // This writes the PC of the current database session, not the value of the PC
            // property. The user at the end of the list works the same way.
            Parameters.Add(Database.GetPC());
            Parameters.Add(refAcessoRegra);
            Parameters.Add(refCartao);
            Parameters.Add(refGrupoUtilizador);
            Parameters.Add(refLocal);
            Parameters.Add(refPontoAcesso);
            // Only refUtilizador goes through SetReference. The other ref fields are sent as the
            // raw long, 0 included.
            Parameters.Add(SetReference(refUtilizador));
            Parameters.Add(TipoAcesso);
            Parameters.Add(Database.GetUSR());
        }

        /// <summary>
        /// Função que preenche os parametros para actualizar o registo
        /// </summary>
        protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters)
        {
            // These are the same 19 values in the same order as the insert, with ID added as the
            // 20th, so ID must stay last.
            Parameters.Add(ContaLotacao);
            Parameters.Add(GetValidDateTime(Data));
            Parameters.Add((int)deleted);
            Parameters.Add(Evento);
            Parameters.Add(GetValidDateTime(Hora));
            Parameters.Add(InOut);
            Parameters.Add(Manual);
            Parameters.Add(Motivo);
            Parameters.Add(Obs);
            Parameters.Add(Operador);
            Parameters.Add(Database.GetPC());
            Parameters.Add(refAcessoRegra);
            Parameters.Add(refCartao);
            Parameters.Add(refGrupoUtilizador);
            Parameters.Add(refLocal);
            Parameters.Add(refPontoAcesso);
            Parameters.Add(SetReference(refUtilizador));
            Parameters.Add(TipoAcesso);
            Parameters.Add(Database.GetUSR());
            Parameters.Add(ID);
        }

        /// <summary>
        /// Função que preenche as variáveis internas do registo com os valores de um leitor ou 
        /// funções onde entram parâmetros de código de uma tabela
        /// </summary>
        protected override bool InitFromReader(QuabeLor.Data.IMioDataReader dr)
        {
            // Columns are read by ordinal, so the procedure must return them in exactly this
            // order. This is not the FillProperties order: UPD, which is never sent, sits at
            // ordinal 18 between TipoAcesso and USR, and ID comes last at 20.
            _ContaLotacao = dr.GetBoolean(0);
            _Data = dr.GetDateTime(1);
            _deleted = (Deleteds)dr.GetInt32(2);
            _Evento = dr.GetInt32(3);
            _Hora = dr.GetDateTime(4);
            _InOut = dr.GetInt32(5);
            _Manual = dr.GetBoolean(6);
            _Motivo = dr.GetString(7);
            _Obs = dr.GetString(8);
            _Operador = dr.GetString(9);
            _PC = dr.GetInt64(10);
            _refAcessoRegra = dr.GetInt64(11);
            _refCartao = dr.GetInt64(12);
            _refGrupoUtilizador = dr.GetInt64(13);
            _refLocal = dr.GetInt64(14);
            _refPontoAcesso = dr.GetInt64(15);
            _refUtilizador = dr.GetInt64(16);
            _TipoAcesso = dr.GetInt32(17);
            _UPD = dr.GetDateTime(18);
            _USR = dr.GetInt64(19);
            _ID = dr.GetInt64(20);
            return true;
        }

        /// <summary>
        /// Função que preenche a lista de campos da tabela correspondente
        /// </summary>
        protected override void FillProperties(System.Collections.Generic.List<System.String> propriedades)
        {
            // These are the 19 written columns in parameter order. UPD and ID are not in the list.
            propriedades.Add("ContaLotacao");
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("Hora");
            propriedades.Add("InOut");
            propriedades.Add("Manual");
            propriedades.Add("Motivo");
            propriedades.Add("Obs");
            propriedades.Add("Operador");
            propriedades.Add("PC");
            propriedades.Add("refAcessoRegra");
            propriedades.Add("refCartao");
            propriedades.Add("refGrupoUtilizador");
            propriedades.Add("refLocal");
            propriedades.Add("refPontoAcesso");
            propriedades.Add("refUtilizador");
            propriedades.Add("TipoAcesso");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Função que preenche os tipos de variáveis da tabela correspondente
        /// </summary>
        protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos)
        {
            // There is one type per FillProperties entry, at the same index. For example, index 2
            // (deleted) is Int32 because the enum is written as an int, and index 10 (PC) is
            // Int64.
            tipos.Add(typeof(System.Boolean));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.DateTime));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Boolean));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.String));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int64));
            tipos.Add(typeof(System.Int32));
            tipos.Add(typeof(System.Int64));
        }
    }
}
