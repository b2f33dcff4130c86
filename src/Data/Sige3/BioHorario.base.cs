/*
 * Maps a row with a start time, an end time and the reference refCodificacaoHoraria onto a
 * DBEntityBase entity. Fields hold zero, 1800-01-01 or NotDeleted until InitFromReader loads a row
 * by ordinal. The two write methods build positional parameter lists, and FillProperties with
 * FillTypes describe the same values for the LOG region. BioHorarioID and ID both read and write
 * the one field _ID.
 */
using System;
using System.Collections.Generic;

using QuabeLor.Data;

namespace QuabeLor.Data.Sige3
{
    /// <summary>
    /// Classe para o objeto de negócio BioHorario
    /// </summary>
    [Serializable()]
    public abstract class BioHorario : DBEntityBase<Sige3Database>
    {
        private Int64 _ID = 0;
    	private DateTime _HoraInicio = new DateTime(1800, 1, 1);
    	private DateTime _HoraFim = new DateTime(1800, 1, 1);
    	private Deleteds _deleted = Deleteds.NotDeleted;
    	private DateTime _UPD = new DateTime(1800, 1, 1);
    	private Int64 _USR = 0;
    	private Int64 _PC = 0;
        private Int64 _refCodificacaoHoraria = 0;
    	
    	public BioHorario(Sige3Database Database) : base(Database)
    	{
    	}

        #region Propriedades da Entidade
    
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
        /// Setting BioHorarioID also changes ID, since both use _ID.
        /// </summary>
        public Int64 BioHorarioID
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
    	
    	public virtual DateTime HoraInicio
    	{
    		get
    		{
    			return this._HoraInicio;
    		}
    		set
    		{
    			this._HoraInicio = value;
    		}
    	}
    	
    	public virtual DateTime HoraFim
    	{
    		get
    		{
    			return this._HoraFim;
    		}
    		set
    		{
    			this._HoraFim = value;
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
    	
        public virtual Int64 refCodificacaoHoraria
        {
            get
            {
                return this._refCodificacaoHoraria;
            }
            set
            {
                this._refCodificacaoHoraria = value;
            }
        }
    	#endregion
    
	    #region Métodos de Acesso ao Banco de Dados
    
        /// <summary>
        /// The order is deleted, HoraFim, HoraInicio, PC, refCodificacaoHoraria, USR. Because it is
        /// alphabetical, HoraFim comes before HoraInicio. Both dates pass through the inherited
        /// GetValidDateTime before they are added. PC and USR come from Database rather than from
        /// the fields, and ID and UPD are not sent.
        /// </summary>
        protected override void FillParametersInsert(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(GetValidDateTime(_HoraFim)); //HoraFim
            Parameters.Add(GetValidDateTime(_HoraInicio)); //HoraInicio
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refCodificacaoHoraria); //refCodificacaoHoraria
            Parameters.Add(Database.GetUSR()); //USR
        }
        
        /// <summary>
        /// Builds the same six values as the insert, then appends ID as the seventh parameter.
        /// </summary>
        protected override void FillParametersUpdate(List<object> Parameters)
        {
            Parameters.Add((Int32)this.deleted); //deleted
            Parameters.Add(GetValidDateTime(_HoraFim)); //HoraFim
            Parameters.Add(GetValidDateTime(_HoraInicio)); //HoraInicio
            Parameters.Add(Database.GetPC()); //PC
            Parameters.Add(_refCodificacaoHoraria); //refCodificacaoHoraria
            Parameters.Add(Database.GetUSR()); //USR
            Parameters.Add(this.ID);
        }

        /// <summary>
        /// Inicializar a classe atual com o valor de um datareader
        /// </summary>
        /// <param name="dr">DataReader que vai carregar a classe</param>
        protected override bool InitFromReader(IMioDataReader dr)
        {
            // Here ID is read first at ordinal 0 and deleted at ordinal 1, unlike the other
            // entities in this namespace, which read deleted first. The remaining ordinals follow
            // HoraFim, HoraInicio, PC, refCodificacaoHoraria, UPD, USR, so the query must return
            // its columns in exactly this order.
            this._ID = dr.GetInt64(0); 
            this._deleted = (Deleteds)(dr.GetInt32(1)); 
            this._HoraFim = dr.GetDateTime(2); 
            this._HoraInicio = dr.GetDateTime(3); 
            this._PC = dr.GetInt64(4); 
            this._refCodificacaoHoraria = dr.GetInt64(5); 
            this._UPD = dr.GetDateTime(6); 
            this._USR = dr.GetInt64(7); 
            return true;
        }     
        #endregion

        #region LOG

        /// <summary>
        /// Names run parallel, position by position, to the insert parameters; ID and UPD are not
        /// included.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
            propriedades.Add("deleted");
            propriedades.Add("HoraFim");
            propriedades.Add("HoraInicio");
            propriedades.Add("PC");
            propriedades.Add("refCodificacaoHoraria");
            propriedades.Add("USR");
        }

        /// <summary>
        /// Index 0 is int for deleted, indexes 1 and 2 are DateTime for HoraFim and HoraInicio, and
        /// the last three are Int64.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
            tipos.Add(typeof(int));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(DateTime));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
            tipos.Add(typeof(Int64));
        }
        #endregion
    }
}
