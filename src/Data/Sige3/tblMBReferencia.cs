/*
 * Maps one tblMBReferencia row: Nome, Referencia, refUtilizador, refTerceiro, two dates and two
 * decimal amounts, plus the common ID, deleted and audit columns. The five DBEntityBase hooks keep
 * positional lists in one shared sequence. tblMBReferenciaDocumento holds a refMBReferencia value
 * alongside refDocumento.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	
	[Serializable]
	public abstract class tblMBReferencia : DBEntityBase<Sige3Database>
	{
		#region Fields
		private long _ID = 0;
		private Deleteds _deleted = (Deleteds)0;
		private System.DateTime _UPD = new System.DateTime(1800, 01, 01);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private string _Referencia = "";
		private long _refUtilizador = 0;
		private long _refTerceiro = 0;
		/// <summary>
		/// Both dates default to 1800-01-01 and go through GetValidDateTime when sent; the class
		/// does not relate the two dates or the two amounts to each other, and each is stored as
		/// given.
		/// </summary>
		private System.DateTime _DataLimite = new System.DateTime(1800, 01, 01);
		private decimal _MontanteMaximo = new System.Decimal();
		private System.DateTime _DataInicio = new System.DateTime(1800, 01, 01);
		private decimal _MontanteMinimo = new System.Decimal();
		#endregion
		public tblMBReferencia(Sige3Database Database) : base(Database)
		{
		}
		
		#region Methods
		/// <summary>
		/// Builds eleven insert values in the same sequence as FillProperties and FillTypes, not in
		/// field declaration order: slot 0 is DataInicio, although _Nome is the first data field
		/// declared.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add(GetValidDateTime(_DataLimite));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_MontanteMaximo);
			Parameters.Add(_MontanteMinimo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Referencia);
			// refTerceiro and refUtilizador are sent as raw longs, without SetReference.
			Parameters.Add(_refTerceiro);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
		}
		
		/// <summary>
		/// Sends the same eleven values, then ID as the twelfth.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add(GetValidDateTime(_DataLimite));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_MontanteMaximo);
			Parameters.Add(_MontanteMinimo);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Referencia);
			Parameters.Add(_refTerceiro);
			Parameters.Add(_refUtilizador);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads 13 columns, adding ID at ordinal 3 and UPD at ordinal 11. Parameter columns after
		/// deleted sit one ordinal past their slot until UPD adds a second shift; for example,
		/// Referencia is slot 7 and ordinal 8, and USR is slot 10 and ordinal 12.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataInicio = dr.GetDateTime(0);
			_DataLimite = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_MontanteMaximo = dr.GetDecimal(4);
			_MontanteMinimo = dr.GetDecimal(5);
			_Nome = dr.GetString(6);
			_PC = dr.GetInt64(7);
			_Referencia = dr.GetString(8);
			_refTerceiro = dr.GetInt64(9);
			_refUtilizador = dr.GetInt64(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataInicio");
			propriedades.Add("DataLimite");
			propriedades.Add("deleted");
			propriedades.Add("MontanteMaximo");
			propriedades.Add("MontanteMinimo");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("Referencia");
			propriedades.Add("refTerceiro");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}
		
		/// <summary>
		/// Types align with FillProperties: indexes 3 and 4 are decimal for the two amounts, and
		/// index 7 is string for Referencia.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
		#endregion
		#region Properties
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}
		
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}
		
		public virtual System.DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}
		
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}
		
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}
		
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}
		
		public virtual string Referencia
		{
			get { return _Referencia; }
			set { _Referencia = value; }
		}
		
		public virtual long refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}
		
		public virtual long refTerceiro
		{
			get { return _refTerceiro; }
			set { _refTerceiro = value; }
		}
		
		public virtual System.DateTime DataLimite
		{
			get { return _DataLimite; }
			set { _DataLimite = value; }
		}
		
		public virtual decimal MontanteMaximo
		{
			get { return _MontanteMaximo; }
			set { _MontanteMaximo = value; }
		}
		
		public virtual System.DateTime DataInicio
		{
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}
		
		public virtual decimal MontanteMinimo
		{
			get { return _MontanteMinimo; }
			set { _MontanteMinimo = value; }
		}
		#endregion
	}
}
