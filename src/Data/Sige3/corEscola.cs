/*
 * Holds one record of name, address, tax number, contact, logo and registry fields as an abstract
 * entity bound to Sige3Database, together with an abstract list type that fills itself through
 * LoadFromSP. The entity works with its base class through its overrides: FillProperties and
 * FillTypes give the writable column names and types, FillParametersInsert and
 * FillParametersUpdate give the values, and InitFromReader copies a result row back into the
 * fields. The four lists use one alphabetical column order, and the reader expects the same order
 * with ID and UPD added. Both types are abstract, so a concrete subclass is needed before either
 * can be created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	#region corEscola
	[Serializable()]
	public abstract class corEscola : DBEntityBase<Sige3Database>
	{
		public corEscola(Sige3Database Database) : base (Database)
		{
		}

		#region "Data Members"
		/// <summary>
		/// Backing field shared by ID and EscolaID; InitFromReader sets it from column 7 and
		/// FillParametersUpdate sends it last, while inserts never send it.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Starts as 1800-01-01 and only changes through the setter or column 23 in InitFromReader;
		/// neither insert nor update sends it.
		/// </summary>
		private DateTime _UPD = DateTime.Parse("1800-01-01");
		/// <summary>
		/// USR and PC are read back from the row, but every write sends Database.GetUSR() and
		/// Database.GetPC() instead, so values set on these fields never reach the parameters.
		/// </summary>
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private string _Nome = "";
		private string _Morada = "";
		private string _CodigoPostal = "";
		private string _Localidade = "";
		private string _MoradaFacturacao = "";
		private string _NIF = "";
		private string _CodigoEscolar = "";
		private string _DireccaoNacional = "";
		private string _DireccaoRegional = "";
		private string _Telefone = "";
		private string _Fax = "";
		private string _Email = "";
		private string _Web = "";
		/// <summary>
		/// Null until set or read, so inserting a record that has no logo passes null as that
		/// parameter.
		/// </summary>
		private byte[] _Logo = null;
		private string _Pais = "";
		private string _SAFTConservatoria = "";
		private string _SAFTRegistoComercial = "";
		private long _MBEntidadeID = 0;
		private bool _Isento = false;
		private string _CapitalSocial = "";
		/// <summary>
		/// Written through SetReference on both insert and update rather than as the raw number,
		/// but read back raw from column 19.
		/// </summary>
		private long _refEntidade = 0;
		#endregion

		#region "Properties"
		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		/// <summary>
		/// Alias of ID: both read and write _ID, so a change through one shows through the other.
		/// </summary>
		public long EscolaID
		{
			get {return _ID;}
			set {_ID = value;}
		}
		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}
		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}
		public virtual Int64 USR
		{
			get {return _USR;}
			set {_USR = value;}
		}
		public virtual Int64 PC
		{
			get {return _PC;}
			set {_PC = value;}
		}
		public virtual string Nome
		{
			get {return _Nome;}
			set {_Nome = value;}
		}
		public virtual string Morada
		{
			get {return _Morada;}
			set {_Morada = value;}
		}
		public virtual string CodigoPostal
		{
			get {return _CodigoPostal;}
			set {_CodigoPostal = value;}
		}
		public virtual string Localidade
		{
			get {return _Localidade;}
			set {_Localidade = value;}
		}
		public virtual string MoradaFacturacao
		{
			get {return _MoradaFacturacao;}
			set {_MoradaFacturacao = value;}
		}
		public virtual string NIF
		{
			get {return _NIF;}
			set {_NIF = value;}
		}
		public virtual string CodigoEscolar
		{
			get {return _CodigoEscolar;}
			set {_CodigoEscolar = value;}
		}
		public virtual string DireccaoNacional
		{
			get {return _DireccaoNacional;}
			set {_DireccaoNacional = value;}
		}
		public virtual string DireccaoRegional
		{
			get {return _DireccaoRegional;}
			set {_DireccaoRegional = value;}
		}
		public virtual string Telefone
		{
			get {return _Telefone;}
			set {_Telefone = value;}
		}
		public virtual string Fax
		{
			get {return _Fax;}
			set {_Fax = value;}
		}
		public virtual string Email
		{
			get {return _Email;}
			set {_Email = value;}
		}
		public virtual string Web
		{
			get {return _Web;}
			set {_Web = value;}
		}
		public virtual byte[] Logo
		{
			get {return _Logo;}
			set {_Logo = value;}
		}
		public virtual string Pais
		{
			get {return _Pais;}
			set {_Pais = value;}
		}
		public virtual string SAFTConservatoria
		{
			get {return _SAFTConservatoria;}
			set {_SAFTConservatoria = value;}
		}
		public virtual string SAFTRegistoComercial
		{
			get {return _SAFTRegistoComercial;}
			set {_SAFTRegistoComercial = value;}
		}
		public virtual long MBEntidadeID
		{
			get {return _MBEntidadeID;}
			set {_MBEntidadeID = value;}
		}
		public virtual bool Isento
		{
			get {return _Isento;}
			set {_Isento = value;}
		}
		public virtual string CapitalSocial
		{
			get {return _CapitalSocial;}
			set {_CapitalSocial = value;}
		}
		public virtual long refEntidade
		{
			get {return _refEntidade;}
			set {_refEntidade = value;}
		}
		#endregion

		#region "Collections"
		#endregion

		#region "Procedures"
		/// <summary>
		/// Adds 24 values in the same order as FillProperties, so value n here belongs to name n
		/// there. ID and UPD are left out, and PC and USR come from Database rather than from the
		/// fields. Example: the fourth value is (int)deleted, which matches "deleted" and
		/// typeof(int) at index 3 of the other lists.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CapitalSocial);
			Parameters.Add(_CodigoEscolar);
			Parameters.Add(_CodigoPostal);
			// The enum is sent as its int value, matching the int type that FillTypes declares at
			// this position.
			Parameters.Add((int)deleted);
			Parameters.Add(_DireccaoNacional);
			Parameters.Add(_DireccaoRegional);
			Parameters.Add(_Email);
			Parameters.Add(_Fax);
			Parameters.Add(_Isento);
			Parameters.Add(_Localidade);
			Parameters.Add(_Logo);
			Parameters.Add(_MBEntidadeID);
			Parameters.Add(_Morada);
			Parameters.Add(_MoradaFacturacao);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			Parameters.Add(_Pais);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(_SAFTConservatoria);
			Parameters.Add(_SAFTRegistoComercial);
			Parameters.Add(_Telefone);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Web);
		}
		
		/// <summary>
		/// Sends the same 24 values in the same order as the insert and then ID as the 25th. A
		/// column added here must go in the same place in the insert as well, so that ID stays
		/// last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CapitalSocial);
			Parameters.Add(_CodigoEscolar);
			Parameters.Add(_CodigoPostal);
			Parameters.Add((int)deleted);
			Parameters.Add(_DireccaoNacional);
			Parameters.Add(_DireccaoRegional);
			Parameters.Add(_Email);
			Parameters.Add(_Fax);
			Parameters.Add(_Isento);
			Parameters.Add(_Localidade);
			Parameters.Add(_Logo);
			Parameters.Add(_MBEntidadeID);
			Parameters.Add(_Morada);
			Parameters.Add(_MoradaFacturacao);
			Parameters.Add(_NIF);
			Parameters.Add(_Nome);
			Parameters.Add(_Pais);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refEntidade));
			Parameters.Add(_SAFTConservatoria);
			Parameters.Add(_SAFTRegistoComercial);
			Parameters.Add(_Telefone);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Web);

			Parameters.Add(ID);
		}
		
		/// <summary>
		/// Reads columns by position from 0 to 25 in alphabetical order of column name, with ID at
		/// 7, UPD at 23 and USR at 24. A result set with any other column order would put values
		/// into the wrong fields. It returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_CapitalSocial = dr.GetString(0);
			_CodigoEscolar = dr.GetString(1);
			_CodigoPostal = dr.GetString(2);
			_deleted = (Deleteds)dr.GetInt32(3);
			_DireccaoNacional = dr.GetString(4);
			_DireccaoRegional = dr.GetString(5);
			_Email = dr.GetString(6);
			_ID = dr.GetInt64(7);
			_Fax = dr.GetString(8);
			_Isento = dr.GetBoolean(9);
			_Localidade = dr.GetString(10);
			_Logo = dr.GetBytes(11);
			_MBEntidadeID = dr.GetInt64(12);
			_Morada = dr.GetString(13);
			_MoradaFacturacao = dr.GetString(14);
			_NIF = dr.GetString(15);
			_Nome = dr.GetString(16);
			_Pais = dr.GetString(17);
			_PC = dr.GetInt64(18);
			_refEntidade = dr.GetInt64(19);
			_SAFTConservatoria = dr.GetString(20);
			_SAFTRegistoComercial = dr.GetString(21);
			_Telefone = dr.GetString(22);
			_UPD = dr.GetDateTime(23);
			_USR = dr.GetInt64(24);
			_Web = dr.GetString(25);

			return true;
		}
		
		/// <summary>
		/// Names the 24 writable columns in the order used by FillTypes and both parameter methods;
		/// ID and UPD are not listed.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CapitalSocial");
			propriedades.Add("CodigoEscolar");
			propriedades.Add("CodigoPostal");
			propriedades.Add("deleted");
			propriedades.Add("DireccaoNacional");
			propriedades.Add("DireccaoRegional");
			propriedades.Add("Email");
			propriedades.Add("Fax");
			propriedades.Add("Isento");
			propriedades.Add("Localidade");
			propriedades.Add("Logo");
			propriedades.Add("MBEntidadeID");
			propriedades.Add("Morada");
			propriedades.Add("MoradaFacturacao");
			propriedades.Add("NIF");
			propriedades.Add("Nome");
			propriedades.Add("Pais");
			propriedades.Add("PC");
			propriedades.Add("refEntidade");
			propriedades.Add("SAFTConservatoria");
			propriedades.Add("SAFTRegistoComercial");
			propriedades.Add("Telefone");
			propriedades.Add("USR");
			propriedades.Add("Web");
		}
		
		/// <summary>
		/// One type for each name in FillProperties, index for index: for example, index 8 is bool
		/// for Isento, index 10 is byte[] for Logo, and index 18 is long for refEntidade.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(byte[]));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
		}
		#endregion
	}
	#endregion

	#region corEscolaList
	/// <summary>
	/// The element type must derive from corEscola. Each method passes a procedure name, plus any
	/// arguments, to LoadFromSP from the base list.
	/// </summary>
	[Serializable()]
	public abstract class corEscolaList<T> : DBEntityListBase<T, Sige3Database> where T : corEscola
	{

		public corEscolaList(Sige3Database Database) : base (Database)
		{
		}

		#region "Methods"
		/// <summary>
		/// Passes refEntidade as the only argument to corEscola_SelectByrefEntidade.
		/// </summary>
		public void SelectByrefEntidade(long refEntidade)
		{
			LoadFromSP("corEscola_SelectByrefEntidade", refEntidade);
		}
		
		public void SelectRowAll1()
		{
			LoadFromSP("corEscola_clist_SelectRowAll1");
		}
		#endregion
	}
	#endregion
}
