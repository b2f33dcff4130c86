namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Classe de negócio que representa a entidade 'tblCartao'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblCartao : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;
        private string _Serial = "";
        private DateTime _DataEmissao = new DateTime(1800,1,1);
        private DateTime _DataValidade = new DateTime(1800,1,1);
        private bool _ValidadeActiva = false;
        private long _refUtilizador = 0;
        private long _CardNumber = 0;
        private int _Tipo = 0;
        private bool _AutoBlock = false;
        private DateTime _AutoBlockData = new DateTime(1800,1,1);
        private int _Estado = 0;
        private byte[] _FingerPrint = null;
        private int _FingerPrintNumber = 0;
        private long _refEstablecimento = 0;
        private int _CartaoSpecialID = 0;
        private int _Checksum1 = 0;
        private int _Checksum2 = 0;
        private int _BCartaoTipo = 0;
        private string _HASH = "";
        private string _Obs = "";
        private long _refTipoTecnologia = 0;
        
        /// <summary>
        /// Every field starts at a placeholder. Dates are 1 January 1800, strings are empty,
        /// numbers are 0 and FingerPrint is null. These values stay until a row is read or a setter
        /// is used.
        /// </summary>
        public tblCartao(Sige3Database Database): base(Database)
        {
        }
        
        /// <summary>
        /// A chave primária da entidade.
        /// </summary>
        public override long ID
        {
            get 
            {
                return this._ID;
            } 
            set
            { 
                this._ID = value;
            }
        }
        
        /// <summary>
        /// A chave primária (mas usando o nome da tabela).
        /// </summary>
        public long CartaoID
        {
            // CartaoID and ID share the same backing field. Setting either one changes the key
            // that update sends.
            get 
            {
                return this._ID;
            } 
            set
            { 
                this._ID = value;
            }
        }
        
        /// <summary>
        /// Eliminar este registo (no sistema de gestão de bases de dados).
        /// </summary>
        public override Deleteds deleted
        {
            get 
            {
                return this._deleted;
            } 
            set
            { 
                this._deleted = value;
            }
        }
        
        /// <summary>
        /// Data da última atualização.
        /// </summary>
        public virtual DateTime UPD
        {
            get 
            {
                return this._UPD;
            } 
            set
            { 
                this._UPD = value;
            }
        }
        
        /// <summary>
        /// Referência ao utilizador que efetuou a última atualização.
        /// </summary>
        public virtual long USR
        {
            get 
            {
                return this._USR;
            } 
            set
            { 
                this._USR = value;
            }
        }
        
        /// <summary>
        /// Referência ao PC desta instalação.
        /// </summary>
        public virtual long PC
        {
            get 
            {
                return this._PC;
            } 
            set
            { 
                this._PC = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Serial' (VARCHAR).
        /// <para>Número no código de barras / Físico</para>
        /// </summary>
        public virtual string Serial
        {
            get 
            {
                return this._Serial;
            } 
            set
            { 
                this._Serial = value;
            }
        }
        
        /// <summary>
        /// Atributo 'DataEmissao' (DATETIME).
        /// <para>Data de Emissão</para>
        /// </summary>
        public virtual DateTime DataEmissao
        {
            get 
            {
                return this._DataEmissao;
            } 
            set
            { 
                this._DataEmissao = value;
            }
        }
        
        /// <summary>
        /// Atributo 'DataValidade' (DATETIME).
        /// <para>Data de Validade</para>
        /// </summary>
        public virtual DateTime DataValidade
        {
            get 
            {
                return this._DataValidade;
            } 
            set
            { 
                this._DataValidade = value;
            }
        }
        
        /// <summary>
        /// Atributo 'ValidadeActiva' (BIT).
        /// <para>Ativar verificação da validade</para>
        /// </summary>
        public virtual bool ValidadeActiva
        {
            get 
            {
                return this._ValidadeActiva;
            } 
            set
            { 
                this._ValidadeActiva = value;
            }
        }
        
        /// <summary>
        /// Atributo 'refUtilizador' (BIGINT).
        /// <para>Referencia ao Utilizador que esta na posse do Cartao</para>
        /// <para>Utilizador</para>
        /// </summary>
        public virtual long refUtilizador
        {
            get 
            {
                return this._refUtilizador;
            } 
            set
            { 
                this._refUtilizador = value;
            }
        }
        
        /// <summary>
        /// Atributo 'CardNumber' (BIGINT).
        /// <para>Cartao Special - Número de Série Interno do Cartão. Os cartões básicos ( sem internal card number ) são convertidos para cartóes special (Ver ITK)</para>
        /// </summary>
        public virtual long CardNumber
        {
            get 
            {
                return this._CardNumber;
            } 
            set
            { 
                this._CardNumber = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Tipo' (INTEGER).
        /// <para>Tipo de Cartão.</para>
        /// </summary>
        public virtual int Tipo
        {
            get 
            {
                return this._Tipo;
            } 
            set
            { 
                this._Tipo = value;
            }
        }
        
        /// <summary>
        /// Atributo 'AutoBlock' (BIT).
        /// <para>Cartao Special. Bloqueia o cartao automaticamente apos Validade.</para>
        /// </summary>
        public virtual bool AutoBlock
        {
            get 
            {
                return this._AutoBlock;
            } 
            set
            { 
                this._AutoBlock = value;
            }
        }
        
        /// <summary>
        /// Atributo 'AutoBlockData' (DATETIME).
        /// <para>Cartao Special. Data limite para o AutoBlock.</para>
        /// </summary>
        public virtual DateTime AutoBlockData
        {
            get 
            {
                return this._AutoBlockData;
            } 
            set
            { 
                this._AutoBlockData = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Estado' (INTEGER).
        /// <para>Cartao Special. Estado do Cartão. Cartao Special. Estado do Cartao.(Ativo - 2,Perdido-3,Suspenso - 4, Destruido - 5)</para>
        /// <para>Estado do Cartão</para>
        /// <para>Estado do Cartão</para>
        /// </summary>
        public virtual int Estado
        {
            get 
            {
                return this._Estado;
            } 
            set
            { 
                this._Estado = value;
            }
        }
        
        /// <summary>
        /// Atributo 'FingerPrint' (VARBINARY).
        /// <para>Impressão Digital.</para>
        /// </summary>
        public virtual byte[] FingerPrint
        {
            get 
            {
                return this._FingerPrint;
            } 
            set
            { 
                this._FingerPrint = value;
            }
        }
        
        /// <summary>
        /// Atributo 'FingerPrintNumber' (INTEGER).
        /// <para>Identidade Virtual do Cartão da Impressao Digital. Utilizado para finger print duplicadas para o mesmo cartao</para>
        /// <para>Número do FingerPrint</para>
        /// </summary>
        public virtual int FingerPrintNumber
        {
            get 
            {
                return this._FingerPrintNumber;
            } 
            set
            { 
                this._FingerPrintNumber = value;
            }
        }
        
        /// <summary>
        /// Atributo 'refEstablecimento' (BIGINT).
        /// <para>Cartão Special - Referência para veículo ou outra unidade onde cartão concentra validação</para>
        /// <para>Estabelecimento</para>
        /// </summary>
        public virtual long refEstablecimento
        {
            get 
            {
                return this._refEstablecimento;
            } 
            set
            { 
                this._refEstablecimento = value;
            }
        }
        
        /// <summary>
        /// Atributo 'CartaoSpecialID' (INTEGER).
        /// <para>Identidade (do Cart?o Especial) Valida entre 1 e 999999. As entidades com valores maiores por convenção são bonificadas, as men</para>
        /// <para>Número Original do Cartão</para>
        /// </summary>
        public virtual int CartaoSpecialID
        {
            get 
            {
                return this._CartaoSpecialID;
            } 
            set
            { 
                this._CartaoSpecialID = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Checksum1' (INTEGER).
        /// <para>Cartao Special. Chave de codificação da String. Checksum da encriptação</para>
        /// </summary>
        public virtual int Checksum1
        {
            get 
            {
                return this._Checksum1;
            } 
            set
            { 
                this._Checksum1 = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Checksum2' (INTEGER).
        /// <para>Cartão Special - Chave de codificação da String. Checksum da encriptação </para>
        /// <para>Checksum2 do Dsinea Booleano Addr 16</para>
        /// </summary>
        public virtual int Checksum2
        {
            get 
            {
                return this._Checksum2;
            } 
            set
            { 
                this._Checksum2 = value;
            }
        }
        
        /// <summary>
        /// Atributo 'BCartaoTipo' (INTEGER).
        /// <para>Bit 0 Cartao Especial 0/1 Cartao Normal/Especial</para>
        /// <para>Propriedades do SmartCardExcluido</para>
        /// </summary>
        public virtual int BCartaoTipo
        {
            get 
            {
                return this._BCartaoTipo;
            } 
            set
            { 
                this._BCartaoTipo = value;
            }
        }
        
        /// <summary>
        /// Atributo 'HASH' (VARCHAR).
        /// <para>Código para integridade do Registo</para>
        /// <para>Chave da Integridade do Registo</para>
        /// </summary>
        public virtual string HASH
        {
            get 
            {
                return this._HASH;
            } 
            set
            { 
                this._HASH = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Obs' (VARCHAR).
        /// <para>Observacoes</para>
        /// <para>Observações</para>
        /// </summary>
        public virtual string Obs
        {
            get 
            {
                return this._Obs;
            } 
            set
            { 
                this._Obs = value;
            }
        }
        
        /// <summary>
        /// Atributo 'refTipoTecnologia' (BIGINT).
        /// <para>Referência do Tipo da Tecnologia do Cartão (Mifare, LecCode128, LecCode 128 + SSL)</para>
        /// <para>Referência do Tipo do Cartão</para>
        /// </summary>
        public virtual long refTipoTecnologia
        {
            get 
            {
                return this._refTipoTecnologia;
            } 
            set
            { 
                this._refTipoTecnologia = value;
            }
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Insert.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The parameters follow the alphabetical order of the column names, starting with
            // AutoBlock and ending with ValidadeActiva. The insert procedure binds them by
            // position, so a new column has to go in its alphabetical slot both here and in the
            // procedure.
            Parameters.Add(this._AutoBlock);
            // Every DateTime passes through GetValidDateTime rather than being sent raw. This
            // matters most while a field still holds the 1800 default.
            Parameters.Add(this.GetValidDateTime(this._AutoBlockData));
            Parameters.Add(this._BCartaoTipo);
            Parameters.Add(this._CardNumber);
            Parameters.Add(this._CartaoSpecialID);
            Parameters.Add(this._Checksum1);
            Parameters.Add(this._Checksum2);
            Parameters.Add(this.GetValidDateTime(this._DataEmissao));
            Parameters.Add(this.GetValidDateTime(this._DataValidade));
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Estado);
            // FingerPrint is added as is, so a card that has never been loaded or given a print
            // sends null.
            Parameters.Add(this._FingerPrint);
            Parameters.Add(this._FingerPrintNumber);
            Parameters.Add(this._HASH);
            Parameters.Add(this._Obs);
            // PC and USR are taken from the database context at save time, not from _PC or _USR.
            Parameters.Add(this.Database.GetPC());
            // Of the three references, only refEstablecimento passes through SetReference.
            // refTipoTecnologia and refUtilizador are sent as plain longs.
            Parameters.Add(this.SetReference(this._refEstablecimento));
            Parameters.Add(this._refTipoTecnologia);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(this._Serial);
            Parameters.Add(this._Tipo);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this._ValidadeActiva);
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Update.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // This must remain a copy of the insert order, with ID appended last.
            Parameters.Add(this._AutoBlock);
            Parameters.Add(this.GetValidDateTime(this._AutoBlockData));
            Parameters.Add(this._BCartaoTipo);
            Parameters.Add(this._CardNumber);
            Parameters.Add(this._CartaoSpecialID);
            Parameters.Add(this._Checksum1);
            Parameters.Add(this._Checksum2);
            Parameters.Add(this.GetValidDateTime(this._DataEmissao));
            Parameters.Add(this.GetValidDateTime(this._DataValidade));
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Estado);
            Parameters.Add(this._FingerPrint);
            Parameters.Add(this._FingerPrintNumber);
            Parameters.Add(this._HASH);
            Parameters.Add(this._Obs);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(this._refEstablecimento));
            Parameters.Add(this._refTipoTecnologia);
            Parameters.Add(this._refUtilizador);
            Parameters.Add(this._Serial);
            Parameters.Add(this._Tipo);
            Parameters.Add(this.Database.GetUSR());
            Parameters.Add(this._ValidadeActiva);
            // The key is the last parameter. The update procedure uses it to select the row and
            // does not write it.
            Parameters.Add(this.ID);
        }
        
        /// <summary>
        /// Carregar a entidade a partir de uma linha do resultado de uma consulta à base de dados.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // The read order is alphabetical by column name, just like the parameters. That is why
            // ID arrives at ordinal 4 as CartaoID, between CardNumber and CartaoSpecialID, and not
            // first.
            this._AutoBlock = dr.GetBoolean(0);
            this._AutoBlockData = dr.GetDateTime(1);
            this._BCartaoTipo = dr.GetInt32(2);
            this._CardNumber = dr.GetInt64(3);
            // This is the primary key, positioned where the column name CartaoID sorts.
            this._ID = dr.GetInt64(4);
            this._CartaoSpecialID = dr.GetInt32(5);
            this._Checksum1 = dr.GetInt32(6);
            this._Checksum2 = dr.GetInt32(7);
            this._DataEmissao = dr.GetDateTime(8);
            this._DataValidade = dr.GetDateTime(9);
            // deleted is stored as an int column and cast to Deleteds. A value outside the enum
            // would still be cast without an error.
            this._deleted = (Deleteds)dr.GetInt32(10);
            this._Estado = dr.GetInt32(11);
            // FingerPrint is the only binary column. It is read through GetBytes on the wrapper,
            // whose behaviour on NULL is not shown here.
            this._FingerPrint = dr.GetBytes(12);
            this._FingerPrintNumber = dr.GetInt32(13);
            this._HASH = dr.GetString(14);
            this._Obs = dr.GetString(15);
            this._PC = dr.GetInt64(16);
            this._refEstablecimento = dr.GetInt64(17);
            this._refTipoTecnologia = dr.GetInt64(18);
            this._refUtilizador = dr.GetInt64(19);
            this._Serial = dr.GetString(20);
            this._Tipo = dr.GetInt32(21);
            // UPD is loaded here but never written back, since neither parameter list includes it.
            this._UPD = dr.GetDateTime(22);
            this._USR = dr.GetInt64(23);
            this._ValidadeActiva = dr.GetBoolean(24);
            // Always reports that the row loaded, for any content.
            return true;
        }
        
        /// <summary>
        /// Todas as propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            // There are 23 names, and ID and UPD are left out. FillTypes must keep the same count
            // and order, so entry n of one list describes entry n of the other.
            propriedades.Add("AutoBlock");
            propriedades.Add("AutoBlockData");
            propriedades.Add("BCartaoTipo");
            propriedades.Add("CardNumber");
            propriedades.Add("CartaoSpecialID");
            propriedades.Add("Checksum1");
            propriedades.Add("Checksum2");
            propriedades.Add("DataEmissao");
            propriedades.Add("DataValidade");
            propriedades.Add("deleted");
            propriedades.Add("Estado");
            propriedades.Add("FingerPrint");
            propriedades.Add("FingerPrintNumber");
            propriedades.Add("HASH");
            propriedades.Add("Obs");
            propriedades.Add("PC");
            propriedades.Add("refEstablecimento");
            propriedades.Add("refTipoTecnologia");
            propriedades.Add("refUtilizador");
            propriedades.Add("Serial");
            propriedades.Add("Tipo");
            propriedades.Add("USR");
            propriedades.Add("ValidadeActiva");
        }
        
        /// <summary>
        /// Todos os tipos das propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            // Each entry lines up with the name list. AutoBlock is bool, AutoBlockData is
            // DateTime, and so on through ValidadeActiva as bool. The int at the tenth position is
            // deleted.
            tipos.Add(typeof(bool));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            // The byte[] entry corresponds to FingerPrint, the only binary property.
            tipos.Add(typeof(byte[]));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(string));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(bool));
        }
    }
}
