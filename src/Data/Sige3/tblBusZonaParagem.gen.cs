namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Data;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    
    
    /// <summary>
    /// Classe de negócio que representa a entidade 'tblBusZonaParagem'.
    /// </summary>
    [System.Serializable()]
    public abstract class tblBusZonaParagem : DBEntityBase<Sige3Database>
    {
        private long _refParagem = 0;
        private long _refZona = 0;
        private long _ID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800,1,1);
        private long _USR = 0;
        private long _PC = 0;
        
        /// <summary>
        /// Defaults mark an unloaded record. The keys are 0 and UPD is 1 January 1800.
        /// </summary>
        public tblBusZonaParagem(Sige3Database Database): base(Database)
        {
        }
        
        /// <summary>
        /// Atributo 'refParagem' (BIGINT).
        /// <para>Zona da Parage (POutro/PAutocarro)</para>
        /// <para>Paragem</para>
        /// </summary>
        public virtual long refParagem
        {
            get 
            {
                return this._refParagem;
            } 
            set
            { 
                this._refParagem = value;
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
        /// Procedimento para preencher os parâmetros de Insert.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // The values are bound by position to the insert procedure. The order is deleted, PC,
            // refParagem, refZona, USR. The update list repeats it and adds ID.
            Parameters.Add((int)this.deleted);
            // PC and USR come from the database context, so any value set on the properties is
            // ignored when saving.
            Parameters.Add(this.Database.GetPC());
            // refParagem goes before refZona here, and in the reader below as well. Keep that
            // order if the columns change.
            Parameters.Add(this.SetReference(this._refParagem));
            Parameters.Add(this.SetReference(this._refZona));
            Parameters.Add(this.Database.GetUSR());
        }
        
        /// <summary>
        /// Procedimento para preencher os parâmetros de Update.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            // This must stay identical to the insert sequence above, with only the key appended.
            Parameters.Add((int)this.deleted);
            Parameters.Add(this.Database.GetPC());
            Parameters.Add(this.SetReference(this._refParagem));
            Parameters.Add(this.SetReference(this._refZona));
            Parameters.Add(this.Database.GetUSR());
            // The primary key closes the list so the update procedure can find the row by it.
            Parameters.Add(this.ID);
        }
        
        /// <summary>
        /// Carregar a entidade a partir de uma linha do resultado de uma consulta à base de dados.
        /// </summary>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads by fixed ordinal. The layout is deleted, ID, PC, refParagem, refZona, UPD,
            // USR. The stored procedure's SELECT list must return the columns in this order.
            this._deleted = (Deleteds)dr.GetInt32(0);
            this._ID = dr.GetInt64(1);
            this._PC = dr.GetInt64(2);
            this._refParagem = dr.GetInt64(3);
            this._refZona = dr.GetInt64(4);
            this._UPD = dr.GetDateTime(5);
            this._USR = dr.GetInt64(6);
            // Always reports success, since no column value is checked.
            return true;
        }
        
        /// <summary>
        /// Todas as propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            // ID and UPD are absent, so the list has five entries. FillTypes must list five types
            // in the same order.
            propriedades.Add("deleted");
            propriedades.Add("PC");
            propriedades.Add("refParagem");
            propriedades.Add("refZona");
            propriedades.Add("USR");
        }
        
        /// <summary>
        /// Todos os tipos das propriedades no mesmo sentido e ordem do procedimento 'InitFromReader'.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            // The int belongs to deleted. The next four longs are PC, refParagem, refZona and USR.
            tipos.Add(typeof(int));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
            tipos.Add(typeof(long));
        }
    }
}
