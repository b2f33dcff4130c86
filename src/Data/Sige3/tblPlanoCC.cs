/*
 * Holds one tblPlanoCC row: a Data date, Descricao, a Valor decimal, a Mes int, the Igonar and
 * IsSaldoInicial flags, four references (refPlano, refDocumento, refFechoCaixa,
 * refNavisionExport), and the shared ID, deleted, UPD, USR and PC columns. PlanoCCID aliases the
 * _ID field. InitFromReader reads fifteen columns by position. The FillParameters methods send
 * thirteen values, plus ID last on update, in the order FillProperties and FillTypes list them.
 * Each reference goes through SetReference and Data through GetValidDateTime, while PC and USR
 * come from the Database.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlanoCC : DBEntityBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
		/// <summary>
		/// Defaults to false; it is sent as a bool in fifth position and read from column 4.
		/// </summary>
		private bool _IsSaldoInicial = false;
		public virtual bool IsSaldoInicial
		{
			get
			{
				return this._IsSaldoInicial;
			}
			set
			{
				this._IsSaldoInicial = value;
			}
		}

		private long _ID = 0;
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
		/// Second accessor over _ID, so PlanoCCID and ID always hold the same value.
		/// </summary>
		public long PlanoCCID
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

		private Deleteds _deleted = (Deleteds)0;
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

		private DateTime _UPD = new DateTime(1800, 1, 1);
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

		private long _USR = 0;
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

		private long _PC = 0;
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

		private long _refPlano = 0;
		public virtual long refPlano
		{
			get
			{
				return this._refPlano;
			}
			set
			{
				this._refPlano = value;
			}
		}

		/// <summary>
		/// Defaults to 1 January 1800. On save it passes through GetValidDateTime first, unlike
		/// UPD, which is never sent.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);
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

		private string _Descricao = "";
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
		/// Decimal, read with GetDecimal from column 14 and sent as the last value before ID.
		/// </summary>
		private decimal _Valor = 0m;
		public virtual decimal Valor
		{
			get
			{
				return this._Valor;
			}
			set
			{
				this._Valor = value;
			}
		}

		private long _refDocumento = 0;
		public virtual long refDocumento
		{
			get
			{
				return this._refDocumento;
			}
			set
			{
				this._refDocumento = value;
			}
		}

		private long _refFechoCaixa = 0;
		public virtual long refFechoCaixa
		{
			get
			{
				return this._refFechoCaixa;
			}
			set
			{
				this._refFechoCaixa = value;
			}
		}

		private long _refNavisionExport = 0;
		public virtual long refNavisionExport
		{
			get
			{
				return this._refNavisionExport;
			}
			set
			{
				this._refNavisionExport = value;
			}
		}

		/// <summary>
		/// A plain int with no range check here; whatever is set is sent as is in sixth position.
		/// </summary>
		private int _Mes = 0;
		public virtual int Mes
		{
			get
			{
				return this._Mes;
			}
			set
			{
				this._Mes = value;
			}
		}

		private bool _Igonar = false;
		public virtual bool Igonar
		{
			get
			{
				return this._Igonar;
			}
			set
			{
				this._Igonar = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPlanoCC
		public tblPlanoCC ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillParameters
		/// <summary>
		/// Order: Data, deleted, Descricao, Igonar, IsSaldoInicial, Mes, PC, refDocumento,
		/// refFechoCaixa, refNavisionExport, refPlano, USR, Valor. The four references are
		/// adjacent, so inserting a new column among them shifts every later position, and the
		/// change must be matched in FillProperties and FillTypes.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters ) {
			Parameters.Add( base.GetValidDateTime( _Data ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Descricao );
			Parameters.Add( _Igonar );
			Parameters.Add( _IsSaldoInicial );
			Parameters.Add( _Mes );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refDocumento ) );
			Parameters.Add( base.SetReference( _refFechoCaixa ) );
			Parameters.Add( base.SetReference( _refNavisionExport ) );
			Parameters.Add( base.SetReference( _refPlano ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( _Valor );
		}

		/// <summary>
		/// Sends the same thirteen values as insert, with ID as the fourteenth.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters ) {
			Parameters.Add( base.GetValidDateTime( _Data ) );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Descricao );
			Parameters.Add( _Igonar );
			Parameters.Add( _IsSaldoInicial );
			Parameters.Add( _Mes );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refDocumento ) );
			Parameters.Add( base.SetReference( _refFechoCaixa ) );
			Parameters.Add( base.SetReference( _refNavisionExport ) );
			Parameters.Add( base.SetReference( _refPlano ) );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( _Valor );
			Parameters.Add( ID );
		}
		#endregion

		#region FillInstance
		/// <summary>
		/// Reads fifteen columns by position: ID sits at 7, after PC, and UPD at 12, after
		/// refPlano. A row with a different column order would put values into the wrong fields.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._Data = dr.GetDateTime(0);
			this._deleted = (Deleteds)dr.GetInt32(1);
			this._Descricao = dr.GetString(2);
			this._Igonar = dr.GetBoolean(3);
			this._IsSaldoInicial = dr.GetBoolean(4);
			this._Mes = dr.GetInt32(5);
			this._PC = dr.GetInt64(6);
			this._ID = dr.GetInt64(7);
			this._refDocumento = dr.GetInt64(8);
			this._refFechoCaixa = dr.GetInt64(9);
			this._refNavisionExport = dr.GetInt64(10);
			this._refPlano = dr.GetInt64(11);
			this._UPD = dr.GetDateTime(12);
			this._USR = dr.GetInt64(13);
			this._Valor = dr.GetDecimal(14);
			return true;
		}

		#endregion

		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "Data" );
			propriedades.Add( "deleted" );
			propriedades.Add( "Descricao" );
			propriedades.Add( "Igonar" );
			propriedades.Add( "IsSaldoInicial" );
			propriedades.Add( "Mes" );
			propriedades.Add( "PC" );
			propriedades.Add( "refDocumento" );
			propriedades.Add( "refFechoCaixa" );
			propriedades.Add( "refNavisionExport" );
			propriedades.Add( "refPlano" );
			propriedades.Add( "USR" );
			propriedades.Add( "Valor" );
		}
		/// <summary>
		/// Thirteen types that match FillProperties by index; for example, index 0 Data is DateTime
		/// and index 12 Valor is decimal.
		/// </summary>
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(DateTime) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(string) );
			tipos.Add( typeof(bool) );
			tipos.Add( typeof(bool) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(decimal) );
		}
		#endregion
	}
}
