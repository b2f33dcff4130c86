/*
 * Maps a meal access record to and from database rows: a date, a valid flag with a reason text, an
 * integer Tipo, six reference IDs, a deletion state and the PC, UPD and USR values.
 * FillParametersInsert and FillParametersUpdate send thirteen values in one positional order, and
 * update appends ID. InitFromReader reads fifteen columns by position. FillProperties and
 * FillTypes give the thirteen written values as parallel name and type lists.
 * regAcessoRefeitorioList adds one consumption query with five filters.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class regAcessoRefeitorio : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		/// <summary>
		/// UPD is filled only from the reader; no parameter list writes it.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refutilizador = 0;
		/// <summary>
		/// data is sent through GetValidDateTime in both parameter lists, never as the raw field.
		/// </summary>
		private System.DateTime _data = new System.DateTime(1800, 1, 1);
		private long _refRefeitorio = 0;
		/// <summary>
		/// Valido and Motivo are stored and sent independently; nothing here makes one depend on
		/// the other.
		/// </summary>
		private bool _Valido = false;
		private string _Motivo = "";
		private int _Tipo = 0;
		private long _refPosto = 0;
		private long _refEscalao = 0;
		private long _refPeriodo = 0;
		private long _refProduto = 0;
		
		
		public regAcessoRefeitorio(Sige3Database Database):
            base(Database)
        {
            }
		
		public override long ID
		{
			get
			{
				return _ID;
			}
			set
			{
				_ID = value;
			}
		}
		public virtual System.DateTime UPD
		{
			get
			{
				return _UPD;
			}
			set
			{
				_UPD = value;
			}
		}
		public virtual long USR
		{
			get
			{
				return _USR;
			}
			set
			{
				_USR = value;
			}
		}
		public virtual long PC
		{
			get
			{
				return _PC;
			}
			set
			{
				_PC = value;
			}
		}
		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}
			set
			{
				_deleted = value;
			}
		}
		public virtual long refutilizador
		{
			get
			{
				return _refutilizador;
			}
			set
			{
				_refutilizador = value;
			}
		}
		public virtual System.DateTime data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
		public virtual long refRefeitorio
		{
			get
			{
				return _refRefeitorio;
			}
			set
			{
				_refRefeitorio = value;
			}
		}
		public virtual bool Valido
		{
			get
			{
				return _Valido;
			}
			set
			{
				_Valido = value;
			}
		}
		public virtual string Motivo
		{
			get
			{
				return _Motivo;
			}
			set
			{
				_Motivo = value;
			}
		}
		public virtual int Tipo
		{
			get
			{
				return _Tipo;
			}
			set
			{
				_Tipo = value;
			}
		}
		public virtual long refPosto
		{
			get
			{
				return _refPosto;
			}
			set
			{
				_refPosto = value;
			}
		}
		public virtual long refEscalao
		{
			get
			{
				return _refEscalao;
			}
			set
			{
				_refEscalao = value;
			}
		}
		public virtual long refPeriodo
		{
			get
			{
				return _refPeriodo;
			}
			set
			{
				_refPeriodo = value;
			}
		}
		public virtual long refProduto
		{
			get
			{
				return _refProduto;
			}
			set
			{
				_refProduto = value;
			}
		}
		
		/// <summary>
		/// Order is data, deleted, Motivo, PC, refEscalao, refPeriodo, refPosto, refProduto,
		/// refRefeitorio, refutilizador, Tipo, USR, Valido, the same as FillProperties. PC and USR
		/// come from the Database object, not from the properties of the same name. Valido is added
		/// as a bool.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Motivo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refEscalao);
			Parameters.Add(_refPeriodo);
			Parameters.Add(_refPosto);
			Parameters.Add(_refProduto);
			Parameters.Add(_refRefeitorio);
			Parameters.Add(_refutilizador);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valido);
		}
		
		/// <summary>
		/// The thirteen insert values in the same order, then ID as the fourteenth. A field added
		/// to one list but not the other shifts every later position.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Motivo);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refEscalao);
			Parameters.Add(_refPeriodo);
			Parameters.Add(_refPosto);
			Parameters.Add(_refProduto);
			Parameters.Add(_refRefeitorio);
			Parameters.Add(_refutilizador);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valido);
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Fifteen columns, positions 0 to 14: the thirteen written values in order, with ID at 2,
		/// between deleted and Motivo, and UPD at 12, between Tipo and USR. Valido, the last
		/// column, is read with GetBoolean. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._data = dr.GetDateTime(0);
			this._deleted = ((Deleteds)dr.GetInt32(1));
			this._ID = dr.GetInt64(2);
			this._Motivo = dr.GetString(3);
			this._PC = dr.GetInt64(4);
			this._refEscalao = dr.GetInt64(5);
			this._refPeriodo = dr.GetInt64(6);
			this._refPosto = dr.GetInt64(7);
			this._refProduto = dr.GetInt64(8);
			this._refRefeitorio = dr.GetInt64(9);
			this._refutilizador = dr.GetInt64(10);
			this._Tipo = dr.GetInt32(11);
			this._UPD = dr.GetDateTime(12);
			this._USR = dr.GetInt64(13);
			this._Valido = dr.GetBoolean(14);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("data");
			propriedades.Add("deleted");
			propriedades.Add("Motivo");
			propriedades.Add("PC");
			propriedades.Add("refEscalao");
			propriedades.Add("refPeriodo");
			propriedades.Add("refPosto");
			propriedades.Add("refProduto");
			propriedades.Add("refRefeitorio");
			propriedades.Add("refutilizador");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("Valido");
        }
		
        /// <summary>
        /// Pairs by index with FillProperties: DateTime at 0 for data, Int32 at 1 for deleted,
        /// string at 2 for Motivo, seven longs at 3 to 9 for PC and the six ref fields, Int32 at 10
        /// for Tipo, long at 11 for USR and bool at 12 for Valido.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
        }
    }
	
    [Serializable()]
	public abstract class regAcessoRefeitorioList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoRefeitorio
    {
		
		public regAcessoRefeitorioList(Sige3Database Database):
            base(Database)
        {
        }
		
		/// <summary>
		/// Passes periodo, dia, refeitorio, produto, utilizador in signature order. The three long
		/// IDs are adjacent, so reordering arguments at a call site would not cause a compile
		/// error.
		/// </summary>
		public void SelectConsumos(long periodo, System.DateTime dia, long refeitorio, long produto, long utilizador)
		{
   			LoadFromSP("regAcessoRefeitorio_clist_SelectConsumos", periodo, dia, refeitorio, produto, utilizador);
    	}
    }
}
