namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Classe de negócio que representa a entidade 'tblBusZonaGrupoZona'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaGrupoZona : DBEntityBase<Sige3Database>
    {
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;
        private long _refZona = 0;
        private long _refZonaGrupo = 0;
        
        /// <summary>
        /// Field defaults stand for a record not yet loaded. Keys are 0 and UPD is 1 January 1800
        /// until InitFromReader or the setters replace them.
        /// </summary>
        public tblBusZonaGrupoZona(Sige3Database Database): base(Database)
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
        /// Atributo 'refZona' (BIGINT).
        /// <para>Zona da Parage (POutro/PAutocarro)</para>
        /// <para>Zona da Paragem</para>
        /// </summary>
        public virtual long refZona
        {
            get 
            {
                return this._refZona;
            } 
            set
            { 
                this._refZona = value;
            }
        }
        
        /// <summary>
        /// Atributo 'refZonaGrupo' (BIGINT).
        /// <para>Zona da Parage (POutro/PAutocarro)</para>
        /// <para>Zona de Grupo</para>
        /// </summary>
        public virtual long refZonaGrupo
        {
            get 
            {
                return this._refZonaGrupo;
            } 
            set
            { 
                this._refZonaGrupo = value;
            }
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Insert.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The insert procedure binds its parameters by position, so this order must match its
            // parameter list exactly. The update list below uses the same order.
            Parameters.Add((int)this.deleted);
            // PC and USR are taken from the database context at save time, so the values held in
            // _PC and _USR are never sent.
            Parameters.Add(this.Database.GetPC());
            // Both references pass through SetReference rather than being sent as the raw long.
            Parameters.Add(this.SetReference(this._refZona));
            Parameters.Add(this.SetReference(this._refZonaGrupo));
            Parameters.Add(this.Database.GetUSR());
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Update.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // This is the same sequence as the insert list, and it must stay aligned with it. Only
            // the trailing ID differs.
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(this._refZona));
            Parameters.Add(this.SetReference(this._refZonaGrupo));
            Parameters.Add(this.Database.GetUSR());
            // The key goes last so the update procedure can use it to locate the row. It is not
            // one of the written columns.
            Parameters.Add(this.ID);
        }
        
        /// <summary>
        /// Carregar a entidade a partir de uma linha do resultado de uma consulta à base de dados.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Columns are read by ordinal, so the procedure's result set must return exactly this
            // layout. The order is deleted, ID, PC, refZona, refZonaGrupo, UPD, USR. A column
            // moved in the procedure would shift every later read.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refZona = dr.GetInt64(3);
            this._refZonaGrupo = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            // A single row always counts as loaded, because nothing here rejects a row.
            return true;
        }
        
        /// <summary>
        /// Todas as propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            // Five names are listed, and ID and UPD are left out. FillTypes must keep the same
            // count and order so that entry n of both lists describes the same property.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refZona");
            propriedades.Add("refZonaGrupo");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Todos os tipos das propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            // The int matches deleted, which is stored as an int and cast to Deleteds on read. The
            // four longs follow in the same order as the names.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
