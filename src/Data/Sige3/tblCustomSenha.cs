/*
 * Maps a coded record linked to a user and a period reference, with a name, a date, an integer
 * status and the date of that status, plus the deleted flag and PC, USR and UPD values. Rows are
 * read by column position into twelve fields. Inserts send ten positional values, and updates send
 * the same ten plus ID. Both date fields pass through GetValidDateTime before they are sent, while
 * PC and USR come from the Database object. The list class loads records by code, by code with a
 * date and period, or by user.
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
	public abstract class tblCustomSenha : DBEntityBase<Sige3Database>
	{
		private System.Int64 _ID=0;

		private Deleteds _deleted=Deleteds.NotDeleted;

		private DateTime _UPD=new DateTime(1800,01,01);

		private System.Int64 _PC=0;

		private System.Int64 _USR=0;

		private System.Int64 _refUtilizador=0;

		private string _Nome=string.Empty;

		private string _Codigo=string.Empty;

		private System.Int64 _refProdPeriodo=0;

		/// <summary>
		/// Data and DataStatus both start at 1 January 1800 and are passed through GetValidDateTime
		/// on every insert and update.
		/// </summary>
		private DateTime _Data=new DateTime(1800,01,01);

		/// <summary>
		/// Stored and sent as a plain int; this class enforces no range on it.
		/// </summary>
		private int _Status=0;

		private DateTime _DataStatus=new DateTime(1800,01,01);

		#region Constructors

		public tblCustomSenha(Sige3Database Database) : base(Database)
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
	
		public virtual string Nome
		{
			set{_Nome=value;}
			get{return _Nome;}
		}
	
		public virtual string Codigo
		{
			set{_Codigo=value;}
			get{return _Codigo;}
		}
	
		public virtual System.Int64 refProdPeriodo
		{
			set{_refProdPeriodo=value;}
			get{return _refProdPeriodo;}
		}
	
		public virtual DateTime Data
		{
			set{_Data=value;}
			get{return _Data;}
		}
	
		public virtual int Status
		{
			set{_Status=value;}
			get{return _Status;}
		}
	
		public virtual DateTime DataStatus
		{
			set{_DataStatus=value;}
			get{return _DataStatus;}
		}
	
		#endregion
		
		#region Public Methods
		#endregion
		#region Private and internal methods

		/// <summary>
		/// Order is Codigo, Data, DataStatus, deleted (as int), Nome, PC, refProdPeriodo,
		/// refUtilizador, Status, USR. These ten positions must match FillProperties and FillTypes
		/// index by index.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add(_Codigo);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(GetValidDateTime(_DataStatus));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProdPeriodo);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Status);
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Appends ID as the eleventh value after the ten insert values, so it marks the row being
		/// updated.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add(_Codigo);
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(GetValidDateTime(_DataStatus));
			Parameters.Add((int)this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refProdPeriodo);
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Status);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Twelve columns are read because ID (column 4) and UPD (column 10) are included. Every
		/// value after Codigo, Data and DataStatus is therefore shifted: for example, Nome is
		/// parameter 4 but column 5, and Status is parameter 8 but column 9.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_Codigo=dr.GetString(0); 
			_Data=dr.GetDateTime(1); 
			_DataStatus=dr.GetDateTime(2); 
			_deleted = (Deleteds)dr.GetInt32(3); 
			_ID=dr.GetInt64(4); 
			_Nome=dr.GetString(5); 
			_PC=dr.GetInt64(6); 
			_refProdPeriodo=dr.GetInt64(7); 
			_refUtilizador=dr.GetInt64(8); 
			_Status=dr.GetInt32(9); 
			_UPD=dr.GetDateTime(10); 
			_USR=dr.GetInt64(11); 
			return true;
		}

   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Codigo");
			propriedades.Add("Data");
			propriedades.Add("DataStatus");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refProdPeriodo");
			propriedades.Add("refUtilizador");
			propriedades.Add("Status");
			propriedades.Add("USR");
		}

   		/// <summary>
   		/// Index 3 is int because deleted is sent as an int cast. Indexes 5, 6, 7 and 9 are the
   		/// Int64 values PC, refProdPeriodo, refUtilizador and USR.
   		/// </summary>
   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(string));
			tipos.Add( typeof(DateTime));
			tipos.Add( typeof(DateTime));
			tipos.Add( typeof(int));
			tipos.Add( typeof(string));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(int));
			tipos.Add( typeof(System.Int64));
		}
		#endregion
	}
	
	[Serializable]
	public abstract class tblCustomSenhaList <T>: DBEntityListBase<T,Sige3Database> where T : tblCustomSenha
	{

		#region Constructors

		public tblCustomSenhaList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		public void SelectRowByCodigo(System.String codigo)
		{
			LoadFromSP("tblCustomSenha_clist_SelectRowByCodigo", codigo);
		}
		/// <summary>
		/// Arguments are passed in the order code, date, period, so the stored procedure's
		/// parameters must be declared in that order.
		/// </summary>
		public void SelectRowByCodigoDataPeriodo(System.String codigo, DateTime data, System.Int64 periodo)
		{
			LoadFromSP("tblCustomSenha_clist_SelectRowByCodigoDataPeriodo", codigo,data,periodo);
		}
		/// <summary>
		/// Passes the user ID as the single argument to a separate stored procedure.
		/// </summary>
		public void SelectRowByUtilizador(System.Int64 userid)
		{
			LoadFromSP("tblCustomSenha_clist_SelectRowByUtilizador", userid);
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
