/*
 * Holds one tblPlano row: Codigo and Nome, the Tipo and TipoConta ints, the Substituida and
 * Dinamica flags, a refEntidade reference, and the shared ID, deleted, UPD, USR and PC columns.
 * PlanoID is a second accessor over the same _ID field, so setting either one changes both.
 * InitFromReader reads twelve columns by position. The FillParameters methods send ten values,
 * plus ID last on update, in the order that FillProperties and FillTypes describe.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract partial class tblPlano : DBEntityBase<Sige3Database>
	{
		#region Propriedades
		#region Campos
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
		/// Reads and writes _ID directly, the same backing field as ID; it is not an override and
		/// has no storage of its own.
		/// </summary>
		public long PlanoID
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

		/// <summary>
		/// Starts empty rather than null; InitFromReader replaces it with GetString(0).
		/// </summary>
		private string _Codigo = "";
		public virtual string Codigo
		{
			get
			{
				return this._Codigo;
			}
			set
			{
				this._Codigo = value;
			}
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get
			{
				return this._Nome;
			}
			set
			{
				this._Nome = value;
			}
		}

		private int _Tipo = 0;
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

		private int _TipoConta = 0;
		public virtual int TipoConta
		{
			get
			{
				return this._TipoConta;
			}
			set
			{
				this._TipoConta = value;
			}
		}

		/// <summary>
		/// Both flags are sent as bools and read with GetBoolean, Dinamica from column 2 and
		/// Substituida from column 7.
		/// </summary>
		private bool _Substituida = false;
		public virtual bool Substituida
		{
			get
			{
				return this._Substituida;
			}
			set
			{
				this._Substituida = value;
			}
		}

		private bool _Dinamica = false;
		public virtual bool Dinamica
		{
			get
			{
				return this._Dinamica;
			}
			set
			{
				this._Dinamica = value;
			}
		}

		private long _refEntidade = 0;
		public virtual long refEntidade
		{
			get
			{
				return this._refEntidade;
			}
			set
			{
				this._refEntidade = value;
			}
		}
		#endregion

		#region referenceObjects

		#endregion
		
		
		#endregion
		
		#region tblPlano
		public tblPlano ( Sige3Database Database ) : base( Database ) {  }
		#region GetData
		#endregion

		#region FillParameters
		/// <summary>
		/// Argument order: Codigo, deleted, Dinamica, Nome, PC, refEntidade, Substituida, Tipo,
		/// TipoConta, USR. Only refEntidade goes through SetReference. PC and USR are fetched from
		/// the Database at call time, so values set on the PC and USR properties are not what gets
		/// saved.
		/// </summary>
		protected override void FillParametersInsert( List<object> Parameters ) {
			Parameters.Add( _Codigo );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Dinamica );
			Parameters.Add( _Nome );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refEntidade ) );
			Parameters.Add( _Substituida );
			Parameters.Add( _Tipo );
			Parameters.Add( _TipoConta );
			Parameters.Add( base.Database.GetUSR() );
		}

		/// <summary>
		/// Identical to the insert list, with ID appended as the eleventh argument.
		/// </summary>
		protected override void FillParametersUpdate( List<object> Parameters ) {
			Parameters.Add( _Codigo );
			Parameters.Add( (int)deleted );
			Parameters.Add( _Dinamica );
			Parameters.Add( _Nome );
			Parameters.Add( base.Database.GetPC() );
			Parameters.Add( base.SetReference( _refEntidade ) );
			Parameters.Add( _Substituida );
			Parameters.Add( _Tipo );
			Parameters.Add( _TipoConta );
			Parameters.Add( base.Database.GetUSR() );
			Parameters.Add( ID );
		}
		#endregion

		#region FillInstance
		/// <summary>
		/// ID is read from column 5, between PC and refEntidade, and UPD from column 10. The row
		/// layout therefore differs from the parameter lists, which carry neither.
		/// </summary>
		protected override bool InitFromReader( IMioDataReader dr ) {			
			this._Codigo = dr.GetString(0);
			this._deleted = (Deleteds)dr.GetInt32(1);
			this._Dinamica = dr.GetBoolean(2);
			this._Nome = dr.GetString(3);
			this._PC = dr.GetInt64(4);
			this._ID = dr.GetInt64(5);
			this._refEntidade = dr.GetInt64(6);
			this._Substituida = dr.GetBoolean(7);
			this._Tipo = dr.GetInt32(8);
			this._TipoConta = dr.GetInt32(9);
			this._UPD = dr.GetDateTime(10);
			this._USR = dr.GetInt64(11);
			return true;
		}

		#endregion

		protected override void FillProperties( List< string > propriedades ) {
			propriedades.Add( "Codigo" );
			propriedades.Add( "deleted" );
			propriedades.Add( "Dinamica" );
			propriedades.Add( "Nome" );
			propriedades.Add( "PC" );
			propriedades.Add( "refEntidade" );
			propriedades.Add( "Substituida" );
			propriedades.Add( "Tipo" );
			propriedades.Add( "TipoConta" );
			propriedades.Add( "USR" );
		}
		/// <summary>
		/// Ten entries that match FillProperties by index; for example, index 2 Dinamica is bool
		/// and index 5 refEntidade is long.
		/// </summary>
		protected override void FillTypes( List< Type > tipos ) {
			tipos.Add( typeof(string) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(bool) );
			tipos.Add( typeof(string) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(long) );
			tipos.Add( typeof(bool) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(int) );
			tipos.Add( typeof(long) );
		}
		#endregion
	}
}
