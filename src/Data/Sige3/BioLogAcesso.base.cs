/*
 * Maps an access-log row onto a DBEntityBase entity: event codes, a timestamp, user and terminal
 * references, an image flag, SupremaLogID and a terminal type. InitFromReader copies thirteen
 * columns by ordinal. FillParametersInsert and FillParametersUpdate build the same eleven values,
 * except that the update appends ID. FillProperties and FillTypes list the names and types of
 * those eleven values for the LOG region. LogAcessoID is a second accessor over the same _ID field
 * as ID.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe para o objeto de negócio BioLogAcesso
    /// </summary>
    [Serializable()]
    public abstract class BioLogAcesso : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
        private int _Evento = 0;
        private int _TnaEvento = 0;
        /// <summary>
        /// Data and UPD keep 1800-01-01 until a row is loaded.
        /// </summary>
        private DateTime _Data = new DateTime(1800, 1, 1);
        private Int64 _refUtilizadorID = 0;
        private Deleteds _deleted = Deleteds.NotDeleted;
        private DateTime _UPD = new DateTime(1800, 1, 1);
        private Int64 _USR = 0;
        private Int64 _PC = 0;
        private Int64 _refTerminal = 0;
        /// <summary>
        /// IsImagem is a bool in memory, but it is sent as an Int32 and read back with GetBoolean.
        /// </summary>
        private bool _IsImagem = false;
        private Int64 _SupremaLogID = 0;
        private int _TipoTerminal = 0;

        public BioLogAcesso(Sige3Database Database) : base(Database)
        {
        }

        #region Propriedades da Entidade
        /// <summary>
        /// Identificador Interno na Base de Dados (Chave Primária)
        /// </summary>
        public override Int64 ID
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
        /// Uses the same _ID backing field as ID, so setting either one changes both.
        /// </summary>
        public Int64 LogAcessoID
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

        public virtual int Evento
        {
            get
            {
                return this._Evento;
            }
            set
            {
                this._Evento = value;
            }
        }
        
        public virtual int TnaEvento
        {
            get
            {
                return this._TnaEvento;
            }
            set
            {
                this._TnaEvento = value;
            }
        }
        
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
        
        public virtual Int64 refUtilizadorID
        {
            get
            {
                return this._refUtilizadorID;
            }
            set
            {
                this._refUtilizadorID = value;
            }
        }
        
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
        
        public virtual Int64 USR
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
        
        public virtual Int64 PC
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
        
        public virtual Int64 refTerminal
        {
            get
            {
                return this._refTerminal;
            }
            set
            {
                this._refTerminal = value;
            }
        }
        
        public virtual bool IsImagem
        {
            get
            {
                return this._IsImagem;
            }
            set
            {
                this._IsImagem = value;
            }
        }
        
        public virtual Int64 SupremaLogID
        {
            get
            {
                return this._SupremaLogID;
            }
            set
            {
                this._SupremaLogID = value;
            }
        }
        
        public virtual int TipoTerminal
        {
            get
            {
                return this._TipoTerminal;
            }
            set
            {
                this._TipoTerminal = value;
            }
        }
        #endregion
    
	    #region Métodos de Acesso ao Banco de Dados
    
        /// <summary>
        /// Sends eleven values, alphabetical by column: Data, deleted, Evento, IsImagem, PC,
        /// refTerminal, refUtilizadorID, SupremaLogID, TipoTerminal, TnaEvento, USR. ID and UPD are
        /// not sent. PC and USR come from Database.GetPC() and Database.GetUSR(), so values set on
        /// those properties are ignored here.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            // Data passes through the inherited GetValidDateTime before it is added.
            Parameters.Add(GetValidDateTime(_Data)); //Data
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(_Evento); //Evento
            // The bool becomes the Int32 value 1 for true and 0 for false; for example, IsImagem =
            // true sends 1.
            Parameters.Add(_IsImagem?(Int32)1:(Int32)0); //IsImagem
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refTerminal); //refTerminal
            Parameters.Add(_refUtilizadorID); //refUtilizadorID
            Parameters.Add(_SupremaLogID); //SupremaLogID
            Parameters.Add(_TipoTerminal); //TipoTerminal
            Parameters.Add(_TnaEvento); //TnaEvento
            Parameters.Add(Database.GetUSR()); //USR
        }
        
        /// <summary>
        /// Builds a list identical to the insert, then appends ID as the twelfth parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add(GetValidDateTime(_Data)); //Data
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(_Evento); //Evento
            Parameters.Add(_IsImagem?(Int32)1:(Int32)0); //IsImagem
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refTerminal); //refTerminal
            Parameters.Add(_refUtilizadorID); //refUtilizadorID
            Parameters.Add(_SupremaLogID); //SupremaLogID
            Parameters.Add(_TipoTerminal); //TipoTerminal
            Parameters.Add(_TnaEvento); //TnaEvento
            Parameters.Add(Database.GetUSR()); //USR
            Parameters.Add(this.ID);
        }
    
        /// <summary>
        /// Inicializar a classe atual com o valor de um datareader
        /// </summary>
        /// <param name="dr">DataReader que vai carregar a classe</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Reads thirteen ordinals, 0 to 12, in alphabetical column order. This includes ID at
            // ordinal 4 and UPD at ordinal 11, which the write methods leave out. The reader must
            // return exactly this column order, or fields get the wrong values or a typed getter
            // fails.
            this._Data = dr.GetDateTime(0); 
            this._deleted = (Deleteds)(dr.GetInt32(1)); 
            this._Evento = dr.GetInt32(2); 
            // The column that the write methods send as an Int32 1 or 0 is read back here as a
            // boolean.
            this._IsImagem = dr.GetBoolean(3); 
            this._ID = dr.GetInt64(4); 
            this._PC = dr.GetInt64(5); 
            this._refTerminal = dr.GetInt64(6); 
            this._refUtilizadorID = dr.GetInt64(7); 
            this._SupremaLogID = dr.GetInt64(8); 
            this._TipoTerminal = dr.GetInt32(9); 
            this._TnaEvento = dr.GetInt32(10);
            this._UPD = dr.GetDateTime(11);
            this._USR = dr.GetInt64(12);
            return true;
        }     
        #endregion

        #region LOG

        /// <summary>
        /// Eleven names, each matching by index a value in FillParametersInsert.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("Data");
            propriedades.Add("deleted");
            propriedades.Add("Evento");
            propriedades.Add("IsImagem");
            propriedades.Add("PC");
            propriedades.Add("refTerminal");
            propriedades.Add("refUtilizadorID");
            propriedades.Add("SupremaLogID");
            propriedades.Add("TipoTerminal");
            propriedades.Add("TnaEvento");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Eleven types aligned with FillProperties: DateTime for Data; int for deleted, Evento,
        /// TipoTerminal and TnaEvento; bool for IsImagem; and Int64 for PC, refTerminal,
        /// refUtilizadorID, SupremaLogID and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(bool));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(int));
            tipos.Add(typeof(int));
            tipos.Add(typeof(Int64));
        }
        #endregion
    }
}
