/*
 * Maps a wide per-user record linked to a user and to custom user-type, entity, residence and
 * academic-year records, along with identity codes, bank and phone strings, biometric settings and
 * dates, and the usual deleted, PC, USR and UPD values. The reader fills twenty-eight fields by
 * column position. Inserts send twenty-six positional values, and updates send the same values
 * plus ID. FillProperties and FillTypes describe those twenty-six values in the same order, so any
 * new column has to be added to all four lists at matching positions. Both biometric dates pass
 * through GetValidDateTime, and PC and USR are taken from the Database object. The list class
 * loads rows by user or by a pair of dates.
 */
using System;
using System.Collections.Generic;
using System.Data;
using QuabeLor.Strings;

using static System.Data.CommandType;
using static System.Data.SqlDbType;
namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblCustomUtilizador : DBEntityBase<Sige3Database>
	{
		private System.Int64 _ID=0;

		private Deleteds _deleted=Deleteds.NotDeleted;

		private DateTime _UPD=new DateTime(1800,01,01);

		private System.Int64 _PC=0;

		private System.Int64 _USR=0;

		private System.Int64 _refUtilizador=0;

		/// <summary>
		/// The refcustomTipoUtente, refcustomEntidade, refCustomResidencia and refcustomAnoLectivo
		/// fields are plain Int64 values. They default to 0, and this class does not check them
		/// against the records they name.
		/// </summary>
		private System.Int64 _refcustomTipoUtente=0;

		private System.Int64 _refcustomEntidade=0;

		private System.Int64 _refCustomResidencia=0;

		private System.Int64 _refcustomAnoLectivo=0;

		private string _nif=string.Empty;

		private System.Int64 _refCcusto=0;

		/// <summary>
		/// A double, unlike the decimal amounts elsewhere, so it is read with GetDouble and listed
		/// as typeof(double).
		/// </summary>
		private double _HorasProfessor=0;

		private string _PassBio=string.Empty;

		/// <summary>
		/// DataIBio and DataFBio start at 1 January 1800 and are passed through GetValidDateTime
		/// whenever the record is written.
		/// </summary>
		private DateTime _DataIBio=new DateTime(1800,01,01);

		private DateTime _DataFBio=new DateTime(1800,01,01);

		/// <summary>
		/// UsaBioData and BloqueiaAnulacao are booleans that are sent as is and read with
		/// GetBoolean.
		/// </summary>
		private bool _UsaBioData=false;

		private System.Int64 _NFamilia=0;

		private string _SubClassificacao=string.Empty;

		private System.Int64 _refDominio=0;

		/// <summary>
		/// Stored as a plain int with no range check in this class.
		/// </summary>
		private int _TipoBio=0;

		private string _TelemovelMBWay=string.Empty;

		private bool _BloqueiaAnulacao=false;

		private string _NIB=string.Empty;

		private string _CodigoAluno=string.Empty;

		private string _CodigoDocente=string.Empty;

		private System.Int64 _ZKTecoID=0;

		private string _CodigoCurso=string.Empty;

		#region Constructors

		public tblCustomUtilizador(Sige3Database Database) : base(Database)
		{
		}

		#endregion

		#region Public Properties

		public override System.Int64 ID
		{
			set{_ID=value;}
			get{return _ID;}
		}

		public override Deleteds deleted
		{
			set{_deleted=value;}
			get{return _deleted;}
		}

		public virtual DateTime UPD
		{
			set{_UPD=value;}
			get{return _UPD;}
		}
	
		public virtual System.Int64 PC
		{
			set{_PC=value;}
			get{return _PC;}
		}
	
		public virtual System.Int64 USR
		{
			set{_USR=value;}
			get{return _USR;}
		}
	
		public virtual System.Int64 refUtilizador
		{
			set{_refUtilizador=value;}
			get{return _refUtilizador;}
		}
	
		public virtual System.Int64 refcustomTipoUtente
		{
			set{_refcustomTipoUtente=value;}
			get{return _refcustomTipoUtente;}
		}
	
		public virtual System.Int64 refcustomEntidade
		{
			set{_refcustomEntidade=value;}
			get{return _refcustomEntidade;}
		}
	
		public virtual System.Int64 refCustomResidencia
		{
			set{_refCustomResidencia=value;}
			get{return _refCustomResidencia;}
		}
	
		public virtual System.Int64 refcustomAnoLectivo
		{
			set{_refcustomAnoLectivo=value;}
			get{return _refcustomAnoLectivo;}
		}
	
		public virtual string nif
		{
			set{_nif=value;}
			get{return _nif;}
		}
	
		public virtual System.Int64 refCcusto
		{
			set{_refCcusto=value;}
			get{return _refCcusto;}
		}
	
		public virtual double HorasProfessor
		{
			set{_HorasProfessor=value;}
			get{return _HorasProfessor;}
		}
	
		public virtual string PassBio
		{
			set{_PassBio=value;}
			get{return _PassBio;}
		}
	
		public virtual DateTime DataIBio
		{
			set{_DataIBio=value;}
			get{return _DataIBio;}
		}
	
		public virtual DateTime DataFBio
		{
			set{_DataFBio=value;}
			get{return _DataFBio;}
		}
	
		public virtual bool UsaBioData
		{
			set{_UsaBioData=value;}
			get{return _UsaBioData;}
		}
	
		public virtual System.Int64 NFamilia
		{
			set{_NFamilia=value;}
			get{return _NFamilia;}
		}
	
		public virtual string SubClassificacao
		{
			set{_SubClassificacao=value;}
			get{return _SubClassificacao;}
		}
	
		public virtual System.Int64 refDominio
		{
			set{_refDominio=value;}
			get{return _refDominio;}
		}
	
		public virtual int TipoBio
		{
			set{_TipoBio=value;}
			get{return _TipoBio;}
		}
	
		public virtual string TelemovelMBWay
		{
			set{_TelemovelMBWay=value;}
			get{return _TelemovelMBWay;}
		}
	
		public virtual bool BloqueiaAnulacao
		{
			set{_BloqueiaAnulacao=value;}
			get{return _BloqueiaAnulacao;}
		}
	
		public virtual string NIB
		{
			set{_NIB=value;}
			get{return _NIB;}
		}
	
		public virtual string CodigoAluno
		{
			set{_CodigoAluno=value;}
			get{return _CodigoAluno;}
		}
	
		public virtual string CodigoDocente
		{
			set{_CodigoDocente=value;}
			get{return _CodigoDocente;}
		}
	
		public virtual System.Int64 ZKTecoID
		{
			set{_ZKTecoID=value;}
			get{return _ZKTecoID;}
		}
	
		public virtual string CodigoCurso
		{
			set{_CodigoCurso=value;}
			get{return _CodigoCurso;}
		}
	
		#endregion
		
		#region Public Methods
		#endregion
		#region Private and internal methods

		/// <summary>
		/// The twenty-six values run in the same case-insensitive alphabetical order as
		/// FillProperties, with ID and UPD left out. The dates are passed through GetValidDateTime,
		/// deleted is cast to int, and the Database values replace _PC and _USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add(_BloqueiaAnulacao);
			Parameters.Add(_CodigoAluno);
			Parameters.Add(_CodigoCurso);
			Parameters.Add(_CodigoDocente);
			Parameters.Add(GetValidDateTime(_DataFBio));
			Parameters.Add(GetValidDateTime(_DataIBio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_HorasProfessor);
			Parameters.Add(_NFamilia);
			Parameters.Add(_NIB);
			Parameters.Add(_nif);
			Parameters.Add(_PassBio);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCcusto);
			Parameters.Add(_refcustomAnoLectivo);
			Parameters.Add(_refcustomEntidade);
			Parameters.Add(_refCustomResidencia);
			Parameters.Add(_refcustomTipoUtente);
			Parameters.Add(_refDominio);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_SubClassificacao);
			Parameters.Add(_TelemovelMBWay);
			Parameters.Add(_TipoBio);
			Parameters.Add(_UsaBioData);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ZKTecoID);

		}

		/// <summary>
		/// Same twenty-six values as the insert, then ID at index 26 to select the row being
		/// updated.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add(_BloqueiaAnulacao);
			Parameters.Add(_CodigoAluno);
			Parameters.Add(_CodigoCurso);
			Parameters.Add(_CodigoDocente);
			Parameters.Add(GetValidDateTime(_DataFBio));
			Parameters.Add(GetValidDateTime(_DataIBio));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_HorasProfessor);
			Parameters.Add(_NFamilia);
			Parameters.Add(_NIB);
			Parameters.Add(_nif);
			Parameters.Add(_PassBio);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refCcusto);
			Parameters.Add(_refcustomAnoLectivo);
			Parameters.Add(_refcustomEntidade);
			Parameters.Add(_refCustomResidencia);
			Parameters.Add(_refcustomTipoUtente);
			Parameters.Add(_refDominio);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_SubClassificacao);
			Parameters.Add(_TelemovelMBWay);
			Parameters.Add(_TipoBio);
			Parameters.Add(_UsaBioData);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ZKTecoID);
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads twenty-eight columns in alphabetical order, including ID at column 8 and UPD at
		/// column 24. Values after HorasProfessor are therefore one column later than their
		/// parameter index (NFamilia is parameter 8 but column 9), and values after TelemovelMBWay
		/// and TipoBio are two later (UsaBioData is parameter 23 but column 25).
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_BloqueiaAnulacao=dr.GetBoolean(0); 
			_CodigoAluno=dr.GetString(1); 
			_CodigoCurso=dr.GetString(2); 
			_CodigoDocente=dr.GetString(3); 
			_DataFBio=dr.GetDateTime(4); 
			_DataIBio=dr.GetDateTime(5); 
			_deleted = (Deleteds)dr.GetInt32(6); 
			_HorasProfessor=dr.GetDouble(7); 
			_ID=dr.GetInt64(8); 
			_NFamilia=dr.GetInt64(9); 
			_NIB=dr.GetString(10); 
			_nif=dr.GetString(11); 
			_PassBio=dr.GetString(12); 
			_PC=dr.GetInt64(13); 
			_refCcusto=dr.GetInt64(14); 
			_refcustomAnoLectivo=dr.GetInt64(15); 
			_refcustomEntidade=dr.GetInt64(16); 
			_refCustomResidencia=dr.GetInt64(17); 
			_refcustomTipoUtente=dr.GetInt64(18); 
			_refDominio=dr.GetInt64(19); 
			_refUtilizador=dr.GetInt64(20); 
			_SubClassificacao=dr.GetString(21); 
			_TelemovelMBWay=dr.GetString(22); 
			_TipoBio=dr.GetInt32(23); 
			_UPD=dr.GetDateTime(24); 
			_UsaBioData=dr.GetBoolean(25); 
			_USR=dr.GetInt64(26); 
			_ZKTecoID=dr.GetInt64(27); 
			return true;
		}

   		/// <summary>
   		/// Names must stay in the same order as the insert parameters and the FillTypes entries.
   		/// The example pairs are index 6, deleted with int, and index 7, HorasProfessor with
   		/// double.
   		/// </summary>
   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("BloqueiaAnulacao");
			propriedades.Add("CodigoAluno");
			propriedades.Add("CodigoCurso");
			propriedades.Add("CodigoDocente");
			propriedades.Add("DataFBio");
			propriedades.Add("DataIBio");
			propriedades.Add("deleted");
			propriedades.Add("HorasProfessor");
			propriedades.Add("NFamilia");
			propriedades.Add("NIB");
			propriedades.Add("nif");
			propriedades.Add("PassBio");
			propriedades.Add("PC");
			propriedades.Add("refCcusto");
			propriedades.Add("refcustomAnoLectivo");
			propriedades.Add("refcustomEntidade");
			propriedades.Add("refCustomResidencia");
			propriedades.Add("refcustomTipoUtente");
			propriedades.Add("refDominio");
			propriedades.Add("refUtilizador");
			propriedades.Add("SubClassificacao");
			propriedades.Add("TelemovelMBWay");
			propriedades.Add("TipoBio");
			propriedades.Add("UsaBioData");
			propriedades.Add("USR");
			propriedades.Add("ZKTecoID");
		}

   		/// <summary>
   		/// Indexes 12 to 19 are the eight Int64 values from PC to refUtilizador. Index 6 is int for
   		/// deleted, and indexes 0 and 23 are bool.
   		/// </summary>
   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(bool));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(DateTime));
			tipos.Add( typeof(DateTime));
			tipos.Add( typeof(int));
			tipos.Add( typeof(double));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(int));
			tipos.Add( typeof(bool));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
		}
		#endregion
	}
	
	[Serializable]
	public abstract class tblCustomUtilizadorList <T>: DBEntityListBase<T,Sige3Database> where T : tblCustomUtilizador
	{

		#region Constructors

		public tblCustomUtilizadorList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		/// <summary>
		/// Passes the two dates in the order data, datalimite as the stored procedure arguments;
		/// how they bound the result is set by that procedure.
		/// </summary>
		public void SelectRowByUpdates(DateTime data, DateTime datalimite)
		{
			LoadFromSP("tblCustomUtilizador_clist_SelectRowByUpdates", data,datalimite);
		}
		/// <summary>
		/// Passes the user ID as the single stored procedure argument.
		/// </summary>
		public void SelectRowByUtilizador(System.Int64 Utilizador)
		{
			LoadFromSP("tblCustomUtilizador_clist_SelectRowByUtilizador", Utilizador);
		}
		#endregion

		#region ObjectSQL methods

		#endregion

		#region CollectionViewSQL methods

		#endregion
		#region Implemented methods

		#endregion
	}
}
