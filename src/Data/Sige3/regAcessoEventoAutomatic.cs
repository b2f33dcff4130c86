/*
 * Maps an event record to and from database rows: three reference IDs, a date, a text note, two
 * integer codes, a deletion state and the PC, UPD and USR values. FillParametersInsert and
 * FillParametersUpdate send ten values in one positional order, and update appends ID.
 * InitFromReader reads twelve columns by position. FillProperties and FillTypes list the ten
 * written values as parallel name and type lists. regAcessoEventoList adds two queries that differ
 * only by an extra posto argument.
 */
namespace QuabeLor.Data.Sige3
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.Data.SqlClient;
    using System.Data;
    
    [Serializable()]
    public abstract class regAcessoEvento : DBEntityBase<Sige3Database>
    {
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _PC = 0;
		/// <summary>
		/// UPD is set only by InitFromReader; neither parameter list writes it.
		/// </summary>
		private System.DateTime _UPD = new System.DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _refAcessoPonto = 0;
		private long _refcartao = 0;
		private long _refutilizador = 0;
		/// <summary>
		/// Data is sent through GetValidDateTime in both parameter lists rather than as the raw
		/// field.
		/// </summary>
		private System.DateTime _Data = new System.DateTime(1800, 1, 1);
		private string _Observacao = "";
		private int _TipoValidade = 0;
		private int _AcessoTipo = 0;
		
		
		public regAcessoEvento(Sige3Database Database):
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
		public virtual long refAcessoPonto
		{
			get
			{
				return _refAcessoPonto;
			}
			set
			{
				_refAcessoPonto = value;
			}
		}
		public virtual long refcartao
		{
			get
			{
				return _refcartao;
			}
			set
			{
				_refcartao = value;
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
		public virtual System.DateTime Data
		{
			get
			{
				return _Data;
			}
			set
			{
				_Data = value;
			}
		}
		public virtual string Observacao
		{
			get
			{
				return _Observacao;
			}
			set
			{
				_Observacao = value;
			}
		}
		public virtual int TipoValidade
		{
			get
			{
				return _TipoValidade;
			}
			set
			{
				_TipoValidade = value;
			}
		}
		public virtual int AcessoTipo
		{
			get
			{
				return _AcessoTipo;
			}
			set
			{
				_AcessoTipo = value;
			}
		}
		
		/// <summary>
		/// Order is AcessoTipo, Data, deleted, Observacao, PC, refAcessoPonto, refcartao,
		/// refutilizador, TipoValidade, USR, which is the order of FillProperties. PC and USR come
		/// from the Database object, not from the properties of the same name.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_AcessoTipo);
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Observacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcessoPonto);
			Parameters.Add(_refcartao);
			Parameters.Add(_refutilizador);
			Parameters.Add(_TipoValidade);
			Parameters.Add(this.Database.GetUSR());
		}
		
		/// <summary>
		/// The same ten values in the same order, then ID as the eleventh; any new field must go in
		/// at the same index in both lists.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_AcessoTipo);
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((Int32)this.deleted);
			Parameters.Add(_Observacao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcessoPonto);
			Parameters.Add(_refcartao);
			Parameters.Add(_refutilizador);
			Parameters.Add(_TipoValidade);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}
		
		/// <summary>
		/// Twelve columns, positions 0 to 11. The written values keep their relative order, with ID
		/// at position 3, between deleted and Observacao, and UPD at 10, between TipoValidade and
		/// USR. A query that returns columns in another order would fill the wrong fields. Always
		/// returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			this._AcessoTipo = dr.GetInt32(0);
			this._Data = dr.GetDateTime(1);
			this._deleted = ((Deleteds)dr.GetInt32(2));
			this._ID = dr.GetInt64(3);
			this._Observacao = dr.GetString(4);
			this._PC = dr.GetInt64(5);
			this._refAcessoPonto = dr.GetInt64(6);
			this._refcartao = dr.GetInt64(7);
			this._refutilizador = dr.GetInt64(8);
			this._TipoValidade = dr.GetInt32(9);
			this._UPD = dr.GetDateTime(10);
			this._USR = dr.GetInt64(11);
			return true;
		}
		
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("AcessoTipo");
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Observacao");
			propriedades.Add("PC");
			propriedades.Add("refAcessoPonto");
			propriedades.Add("refcartao");
			propriedades.Add("refutilizador");
			propriedades.Add("TipoValidade");
			propriedades.Add("USR");
        }
		
        /// <summary>
        /// Pairs by index with FillProperties. The Int32 entries at 0, 2 and 8 are AcessoTipo,
        /// deleted and TipoValidade, index 1 is the DateTime for Data, index 3 the string for
        /// Observacao, and the five longs are PC, the three ref fields and USR.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
        }
    }
	
    [Serializable()]
	public abstract class regAcessoEventoList<T> : DBEntityListBase<T, Sige3Database> where T : regAcessoEvento
    {
		
		public regAcessoEventoList(Sige3Database Database):
            base(Database)
        {
        }
		
		/// <summary>
		/// Packs Inicio and Fim into an object array, start first, and passes it to LoadFromSP.
		/// </summary>
		public void SelectRowByPeriodo(System.DateTime Inicio, System.DateTime Fim)
		{
   			LoadFromSP("regAcessoEvento_clist_SelectRowByPeriodo", new object[] {Inicio, Fim});
    	}
		
		/// <summary>
		/// Same as SelectRowByPeriodo with posto added as the third element, so the array is
		/// Inicio, Fim, posto.
		/// </summary>
		public void SelectRowByPeriodoPosto(System.DateTime Inicio, System.DateTime Fim, long posto)
		{
   			LoadFromSP("regAcessoEvento_clist_SelectRowByPeriodoPosto", new object[] {Inicio, Fim, posto});
    	}
    }
}
