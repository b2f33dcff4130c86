namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Classe de negócio que representa a entidade 'tblCartaoPedido'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblCartaoPedido : DBEntityBase<Sige3Database>
    {
        private Deleteds _deleted = Deleteds.NotDeleted;
        private long _ID = 0;
        private string _Descricao = "";
        private DateTime _Data = new DateTime(1800,1,1);
        private int _Estado = 0;
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refEnumTipoTecnologia = 0;
        
        /// <summary>
        /// Defaults mark an unloaded request. Data and UPD are 1 January 1800, Estado is 0 and
        /// refEnumTipoTecnologia is 0.
        /// </summary>
        public tblCartaoPedido(Sige3Database Database): base(Database)
        {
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
        public long CartaoPedidoID
        {
            // CartaoPedidoID is an alias for the same field as ID. Writing either one changes the
            // key used on update.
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
        /// Atributo 'Descricao' (VARCHAR).
        /// <para>Genérico.</para>
        /// </summary>
        public virtual string Descricao
        {
            get 
            {
                return this._Descricao;
            } 
            set
            { 
                this._Descricao = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Data' (DATETIME).
        /// <para>Data do Pedido.</para>
        /// </summary>
        public virtual DateTime Data
        {
            get 
            {
                return this._Data;
            } 
            set
            { 
                this._Data = value;
            }
        }
        
        /// <summary>
        /// Atributo 'Estado' (INTEGER).
        /// <para>O estado do pedido pode estar: Gerado/Pendente(0); Distribuído(1); Entregue(2)</para>
        /// <para>O Estado do Pedido.</para>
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
        /// Atributo 'refEnumTipoTecnologia' (BIGINT).
        /// <para>Referencia ao tipo de tecnologia escolhido como base para este pedido! Barras, Hologramas, ou Mifare...</para>
        /// <para>Tipo De Tecnologia</para>
        /// </summary>
        public virtual long refEnumTipoTecnologia
        {
            get 
            {
                return this._refEnumTipoTecnologia;
            } 
            set
            { 
                this._refEnumTipoTecnologia = value;
            }
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Insert.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The parameters are ordered alphabetically by column: Data, deleted, Descricao,
            // Estado, PC, refEnumTipoTecnologia, USR. The procedure binds them by position.
            Parameters.Add(this.GetValidDateTime(this._Data));
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Descricao);
            Parameters.Add(this._Estado);
            // PC and USR are taken from the database context at save time, not from the fields.
            Parameters.Add(this.Database.GetPC());
            // The technology key is sent as a raw long without passing through SetReference.
            Parameters.Add(this._refEnumTipoTecnologia);
            Parameters.Add(this.Database.GetUSR());
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Update.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // This must stay the same as the insert order, with the key added at the end.
            Parameters.Add(this.GetValidDateTime(this._Data));
            Parameters.Add((int)this.deleted);
            Parameters.Add(this._Descricao);
            Parameters.Add(this._Estado);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this._refEnumTipoTecnologia);
            Parameters.Add(this.Database.GetUSR());
            // The primary key is the last parameter. The update procedure uses it to find the row.
            Parameters.Add(this.ID);
        }
        
        /// <summary>
        /// Carregar a entidade a partir de uma linha do resultado de uma consulta à base de dados.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Unlike the other entities, this one has ID at ordinal 0. After that the columns
            // follow alphabetical order: Data, deleted, Descricao, Estado, PC,
            // refEnumTipoTecnologia, UPD, USR.
            this._ID = dr.GetInt64(0);
            this._Data = dr.GetDateTime(1);
            // deleted is read as an int and cast to Deleteds.
            this._deleted = (Deleteds)dr.GetInt32(2);
            this._Descricao = dr.GetString(3);
            this._Estado = dr.GetInt32(4);
            this._PC = dr.GetInt64(5);
            this._refEnumTipoTecnologia = dr.GetInt64(6);
            this._UPD = dr.GetDateTime(7);
            this._USR = dr.GetInt64(8);
            // Always reports success, since no column value is validated.
            return true;
        }
        
        /// <summary>
        /// Todas as propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            // There are seven names, and ID and UPD are excluded. FillTypes must list seven types
            // in matching order.
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Descricao");
            propriedades.Add("Estado");
            propriedades.Add("PC");
            propriedades.Add("refEnumTipoTecnologia");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Todos os tipos das propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            // The types are DateTime for Data, int for deleted, string for Descricao, int for
            // Estado, and then three longs.
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(string));
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
