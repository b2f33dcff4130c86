/*
 * Maps one tblFechoCaixa record, which holds a date, an amount and an amount in the till, a type,
 * a number, a safe-bag number and references to a post, an operator, a plan and a document. Saving
 * sends fourteen positional values matched by FillProperties and FillTypes; update appends ID.
 * InitFromReader reads sixteen columns alphabetically, with ID and UPD included. The list class
 * loads records by reference, by date range and post, or the latest by plan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;
using System.Text;

namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class tblFechoCaixa : DBEntityBase<Sige3Database>
	{
		public tblFechoCaixa(Sige3Database Database) : base(Database) 
		{
		}
		
		override public long ID 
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
		private long _ID = 0;
		
		/// <summary>
		/// Exposes the same _ID field as ID under a second name, so setting either changes both.
		/// Being non-virtual and reading _ID directly, it ignores any subclass override of ID.
		/// </summary>
		public long FechoCaixaID 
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
		
		override public Deleteds deleted 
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
		private Deleteds _deleted = Deleteds.NotDeleted;
		
		virtual public DateTime Data 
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
		/// <summary>
		/// Starts at 1 January 1800 until loaded; it goes through GetValidDateTime when saved.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);
		
		virtual public long refPosto 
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
		private long _refPosto = 0;
		
		virtual public decimal Valor 
		{
			get
			{
				return _Valor;
			}
			set
			{
				_Valor = value;
			}
		}
		/// <summary>
		/// Valor and ValorEmCaixa are decimals, read with GetDecimal and typed decimal in
		/// FillTypes, so no floating-point rounding enters here.
		/// </summary>
		private decimal _Valor = 0;
		
		virtual public int Tipo 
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
		private int _Tipo = 0;
		
		virtual public decimal ValorEmCaixa 
		{
			get
			{
				return _ValorEmCaixa;
			}
			set
			{
				_ValorEmCaixa = value;
			}
		}
		private decimal _ValorEmCaixa = 0;
		
		virtual public bool SemContagem 
		{
			get
			{
				return _SemContagem;
			}
			set
			{
				_SemContagem = value;
			}
		}
		private bool _SemContagem = false;
		
		virtual public long Numero 
		{
			get
			{
				return _Numero;
			}
			set
			{
				_Numero = value;
			}
		}
		private long _Numero = 0;
		
		virtual public long refDocumento 
		{
			get
			{
				return _refDocumento;
			}
			set
			{
				_refDocumento = value;
			}
		}
		private long _refDocumento = 0;
		
		virtual public string NumeroSafeBag 
		{
			get
			{
				return _NumeroSafeBag;
			}
			set
			{
				_NumeroSafeBag = value;
			}
		}
		private string _NumeroSafeBag = "";
		
		virtual public DateTime UPD 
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
		private DateTime _UPD = new DateTime(1800, 1, 1);
		
		virtual public long USR 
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
		private long _USR = 0;
		
		virtual public long PC 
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
		private long _PC = 0;
		
		virtual public long refOperador 
		{
			get
			{
				return _refOperador;
			}
			set
			{
				_refOperador = value;
			}
		}
		private long _refOperador = 0;
		
		virtual public long refPlano 
		{
			get
			{
				return _refPlano;
			}
			set
			{
				_refPlano = value;
			}
		}
		private long _refPlano = 0;
		


		#region Methods
		/// <summary>
		/// Builds fourteen values in alphabetical order: Data, deleted, Numero, NumeroSafeBag, PC,
		/// refDocumento, refOperador, refPlano, refPosto, SemContagem, Tipo, USR, Valor,
		/// ValorEmCaixa.
		/// </summary>
		override protected void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Numero);
			Parameters.Add(_NumeroSafeBag);
			Parameters.Add(this.Database.GetPC());
			// refDocumento is added as-is, while the three references that follow pass through
			// SetReference.
			Parameters.Add(_refDocumento);
			Parameters.Add(this.SetReference(_refOperador));
			Parameters.Add(this.SetReference(_refPlano));
			Parameters.Add(this.SetReference(_refPosto));
			Parameters.Add(_SemContagem);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(_ValorEmCaixa);
		}

		override protected void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.GetValidDateTime(_Data));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Numero);
			Parameters.Add(_NumeroSafeBag);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(this.SetReference(_refOperador));
			Parameters.Add(this.SetReference(_refPlano));
			Parameters.Add(this.SetReference(_refPosto));
			Parameters.Add(_SemContagem);
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(_ValorEmCaixa);
			// Adds ID as the fifteenth value, after the fourteen shared with the insert.
			Parameters.Add((long)this.ID);
		}

		/// <summary>
		/// Reads sixteen columns, with ID at 2 and UPD at 12. The two decimals are last, at 14 and
		/// 15, because Valor and ValorEmCaixa sort after USR.
		/// </summary>
		override protected bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			this._deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Numero = dr.GetInt64(3);
			_NumeroSafeBag = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refDocumento = dr.GetInt64(6);
			_refOperador = dr.GetInt64(7);
			_refPlano = dr.GetInt64(8);
			_refPosto = dr.GetInt64(9);
			_SemContagem = dr.GetBoolean(10);
			_Tipo = dr.GetInt32(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			_Valor = dr.GetDecimal(14);
			_ValorEmCaixa = dr.GetDecimal(15);
			return true;
		}
		
		override protected void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Numero");
			propriedades.Add("NumeroSafeBag");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refOperador");
			propriedades.Add("refPlano");
			propriedades.Add("refPosto");
			propriedades.Add("SemContagem");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
			propriedades.Add("Valor");
			propriedades.Add("ValorEmCaixa");
		}
		/// <summary>
		/// Lists the types in FillParametersInsert order. For example, entry 9 is bool for
		/// SemContagem and entry 10 is int for Tipo.
		/// </summary>
		override protected void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
		}
		#endregion
		
	}

	[Serializable()]
	public abstract class tblFechoCaixaList<T> : DBEntityListBase<T, Sige3Database> where T: tblFechoCaixa
	{
		public tblFechoCaixaList(Sige3Database Database) : base(Database) 
		{
		}
		
		public void SelectByrefPosto(long refPosto)
		{
			LoadFromSP("tblFechoCaixa_SelectByrefPosto", refPosto);
		}
		public void SelectByrefOperador(long refOperador)
		{
			LoadFromSP("tblFechoCaixa_SelectByrefOperador", refOperador);
		}
		public void SelectByrefPlano(long refPlano)
		{
			LoadFromSP("tblFechoCaixa_SelectByrefPlano", refPlano);
		}
		
		/// <summary>
		/// Passes a tblFechoCaixa ID, not a plan or post, as the single argument.
		/// </summary>
		public void GetAbertura(long refFechoCaixa)
		{
			LoadFromSP("tblFechoCaixa_clist_GetAbertura", refFechoCaixa);
		}
		/// <summary>
		/// Passes the start date, the end date and the post ID in that order; swapping inicio and
		/// fim changes what the procedure receives.
		/// </summary>
		public void SelectByDatasPosto(DateTime inicio, DateTime fim, long idposto)
		{
			LoadFromSP("tblFechoCaixa_clist_SelectByDatasPosto", inicio, fim, idposto);
		}
		public void SelectByPlano(long ID)
		{
			LoadFromSP("tblFechoCaixa_clist_SelectByPlano", ID);
		}
		public void SelectByrefPlanoFechos(long refPlano)
		{
			LoadFromSP("tblFechoCaixa_clist_SelectByrefPlanoFechos", refPlano);
		}
		public void SelectLastByPlano(long ID)
		{
			LoadFromSP("tblFechoCaixa_clist_SelectLastByPlano", ID);
		}
		public void SelectLastByPlanoTipo(long ID, int tipo)
		{
			// Passes the plan ID first and the int type second.
			LoadFromSP("tblFechoCaixa_clist_SelectLastByPlanoTipo", ID, tipo);
		}
		public void SelectRowAll1()
		{
			LoadFromSP("tblFechoCaixa_clist_SelectRowAll1");
		}
		public void SelectRowAllOrderByDataDesc()
		{
			LoadFromSP("tblFechoCaixa_clist_SelectRowAllOrderByDataDesc");
		}
	}
}
