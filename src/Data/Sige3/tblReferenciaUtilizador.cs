/*
 * Maps one tblReferenciaUtilizador row between a reader and positional parameter lists via the
 * DBEntityBase overrides. Fields are declared in one order, but InitFromReader (twenty-three
 * columns) and the four write-side lists (twenty-one entries, with Update adding ID as a
 * twenty-second) all use alphabetical order by property name, ignoring case. A new column
 * therefore goes in its alphabetical slot in all five methods. ID and UPD are read but never
 * written, and PC and USR are written from Database rather than from the fields.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace QuabeLor.Data.Sige3 {

	[Serializable]
	public abstract class tblReferenciaUtilizador : DBEntityBase<Sige3Database> {

		#region Private

		private Int64 _ID = 0; // PrimaryKey
		private String _Referencia = "";
		private DateTime _DataInicio = new DateTime(1800, 1, 1);
		/// <summary>
		/// Activa is an Int64, unlike the Boolean flags on the other entities, so it is read with
		/// GetInt64 and typed Int64 in FillTypes.
		/// </summary>
		private Int64 _Activa = 0;
		/// <summary>
		/// Sent through SetReference in both parameter lists, the only field here handled that way.
		/// </summary>
		private Int64 _refUtilizador = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _DataLimite = new DateTime(1800, 1, 1);
		/// <summary>
		/// Both amounts start at zero and are sent as stored; no ordering between minimum and
		/// maximum is enforced here.
		/// </summary>
		private Decimal _MontanteMaximo = Decimal.Zero;
		private Decimal _MontanteMinimo = Decimal.Zero;
		/// <summary>
		/// String fields start empty rather than null, but a setter accepts null and that null is
		/// then added to the parameter list unchanged.
		/// </summary>
		private String _Entidade = "";
		private String _NomeCliente = "";
		private String _NIFCliente = "";
		private String _EmailCliente = "";
		private String _IP = "";
		private String _MoradaCliente = "";
		private String _LocalidadeCliente = "";
		private String _CodigoPostal = "";
		private String _Telemovel = "";
		private String _TelemovelAlternativo = "";
		private String _ReferenciaPayShop = "";

		#endregion
		#region Constructors

		public tblReferenciaUtilizador(Sige3Database Database) : base(Database) {

		}

		#endregion
		#region Public Properties

		public override Int64 ID {
			get { return _ID; }
			set { _ID = value; }
		}

		public virtual String Referencia {
			get { return _Referencia; }
			set { _Referencia = value; }
		}

		public virtual DateTime DataInicio {
			get { return _DataInicio; }
			set { _DataInicio = value; }
		}

		public virtual Int64 Activa {
			get { return _Activa; }
			set { _Activa = value; }
		}

		public virtual Int64 refUtilizador {
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public virtual DateTime UPD {
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual Int64 USR {
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC {
			get { return _PC; }
			set { _PC = value; }
		}

		public override Deleteds deleted {
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime DataLimite {
			get { return _DataLimite; }
			set { _DataLimite = value; }
		}

		public virtual Decimal MontanteMaximo {
			get { return _MontanteMaximo; }
			set { _MontanteMaximo = value; }
		}

		public virtual Decimal MontanteMinimo {
			get { return _MontanteMinimo; }
			set { _MontanteMinimo = value; }
		}

		public virtual String Entidade {
			get { return _Entidade; }
			set { _Entidade = value; }
		}

		public virtual String NomeCliente {
			get { return _NomeCliente; }
			set { _NomeCliente = value; }
		}

		public virtual String NIFCliente {
			get { return _NIFCliente; }
			set { _NIFCliente = value; }
		}

		public virtual String EmailCliente {
			get { return _EmailCliente; }
			set { _EmailCliente = value; }
		}

		public virtual String IP {
			get { return _IP; }
			set { _IP = value; }
		}

		public virtual String MoradaCliente {
			get { return _MoradaCliente; }
			set { _MoradaCliente = value; }
		}

		public virtual String LocalidadeCliente {
			get { return _LocalidadeCliente; }
			set { _LocalidadeCliente = value; }
		}

		public virtual String CodigoPostal {
			get { return _CodigoPostal; }
			set { _CodigoPostal = value; }
		}

		public virtual String Telemovel {
			get { return _Telemovel; }
			set { _Telemovel = value; }
		}

		public virtual String TelemovelAlternativo {
			get { return _TelemovelAlternativo; }
			set { _TelemovelAlternativo = value; }
		}

		public virtual String ReferenciaPayShop {
			get { return _ReferenciaPayShop; }
			set { _ReferenciaPayShop = value; }
		}

		#endregion
		#region Miscelaneous

		/// <summary>
		/// Twenty-one values in alphabetical property order; DataInicio and DataLimite pass through
		/// GetValidDateTime and deleted goes as Int32. refUtilizador sorts after ReferenciaPayShop
		/// because the order ignores case.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) {
			Parameters.Add(_Activa);
			Parameters.Add(_CodigoPostal);
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add(GetValidDateTime(_DataLimite));
			Parameters.Add((Int32)deleted);
			Parameters.Add(_EmailCliente);
			Parameters.Add(_Entidade);
			Parameters.Add(_IP);
			Parameters.Add(_LocalidadeCliente);
			Parameters.Add(_MontanteMaximo);
			Parameters.Add(_MontanteMinimo);
			Parameters.Add(_MoradaCliente);
			Parameters.Add(_NIFCliente);
			Parameters.Add(_NomeCliente);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Referencia);
			Parameters.Add(_ReferenciaPayShop);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Telemovel);
			Parameters.Add(_TelemovelAlternativo);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Identical to the insert list with ID appended as parameter 22, so edits to one must be
		/// copied to the other.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) {
			Parameters.Add(_Activa);
			Parameters.Add(_CodigoPostal);
			Parameters.Add(GetValidDateTime(_DataInicio));
			Parameters.Add(GetValidDateTime(_DataLimite));
			Parameters.Add((Int32)deleted);
			Parameters.Add(_EmailCliente);
			Parameters.Add(_Entidade);
			Parameters.Add(_IP);
			Parameters.Add(_LocalidadeCliente);
			Parameters.Add(_MontanteMaximo);
			Parameters.Add(_MontanteMinimo);
			Parameters.Add(_MoradaCliente);
			Parameters.Add(_NIFCliente);
			Parameters.Add(_NomeCliente);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Referencia);
			Parameters.Add(_ReferenciaPayShop);
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Telemovel);
			Parameters.Add(_TelemovelAlternativo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Positions follow the alphabetical order. ID sits at 7 between Entidade and IP, and UPD
		/// sits at 21 between TelemovelAlternativo and USR. Neither appears in the write lists, so
		/// later reader indexes run ahead of write indexes; MontanteMaximo, for example, is reader
		/// column 10 but insert parameter 9. Returns true in every case.
		/// </summary>
		protected override Boolean InitFromReader(IMioDataReader dr) {

			_Activa = dr.GetInt64(0);
			_CodigoPostal = dr.GetString(1);
			_DataInicio = dr.GetDateTime(2);
			_DataLimite = dr.GetDateTime(3);
			// The stored integer is cast to Deleteds without a range check; an unknown value
			// survives the cast unchanged.
			_deleted = (Deleteds)dr.GetInt32(4);
			_EmailCliente = dr.GetString(5);
			_Entidade = dr.GetString(6);
			_ID = dr.GetInt64(7);
			_IP = dr.GetString(8);
			_LocalidadeCliente = dr.GetString(9);
			_MontanteMaximo = dr.GetDecimal(10);
			_MontanteMinimo = dr.GetDecimal(11);
			_MoradaCliente = dr.GetString(12);
			_NIFCliente = dr.GetString(13);
			_NomeCliente = dr.GetString(14);
			_PC = dr.GetInt64(15);
			_Referencia = dr.GetString(16);
			_ReferenciaPayShop = dr.GetString(17);
			_refUtilizador = dr.GetInt64(18);
			_Telemovel = dr.GetString(19);
			_TelemovelAlternativo = dr.GetString(20);
			_UPD = dr.GetDateTime(21);
			_USR = dr.GetInt64(22);
			return true;
		}

		/// <summary>
		/// Twenty-one names paired by index with FillTypes and with the insert parameters.
		/// </summary>
		protected override void FillProperties(List<string> propriedades) {
			propriedades.Add("Activa");
			propriedades.Add("CodigoPostal");
			propriedades.Add("DataInicio");
			propriedades.Add("DataLimite");
			propriedades.Add("deleted");
			propriedades.Add("EmailCliente");
			propriedades.Add("Entidade");
			propriedades.Add("IP");
			propriedades.Add("LocalidadeCliente");
			propriedades.Add("MontanteMaximo");
			propriedades.Add("MontanteMinimo");
			propriedades.Add("MoradaCliente");
			propriedades.Add("NIFCliente");
			propriedades.Add("NomeCliente");
			propriedades.Add("PC");
			propriedades.Add("Referencia");
			propriedades.Add("ReferenciaPayShop");
			propriedades.Add("refUtilizador");
			propriedades.Add("Telemovel");
			propriedades.Add("TelemovelAlternativo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Entries 0, 14, 17 and 20 are Int64 for Activa, PC, refUtilizador and USR; entry 4 is
		/// Int32 for deleted; entries 9 and 10 are Decimal for the two amounts.
		/// </summary>
		protected override void FillTypes(List<Type> tipos) {
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(Decimal));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
		}

		#endregion
	}

}
