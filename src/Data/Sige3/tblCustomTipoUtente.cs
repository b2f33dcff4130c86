/*
 * Maps a named record that carries an external identifier, a deleted flag and PC, USR and UPD
 * values, and loads lists of these records by name through either of two stored procedures. The
 * reader fills seven fields by column position. Inserts send five positional values, and updates
 * send the same five plus ID. FillProperties and FillTypes list those five values in parameter
 * order, so all four methods must be changed together. When writing, PC and USR come from the
 * Database object, and UPD is never sent.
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
	public abstract class tblCustomTipoUtente : DBEntityBase<Sige3Database>
	{
		private System.Int64 _ID=0;

		private Deleteds _deleted=Deleteds.NotDeleted;

		/// <summary>
		/// Keeps the 1 January 1800 default until a row is read; no write includes it.
		/// </summary>
		private DateTime _UPD=new DateTime(1800,01,01);

		private System.Int64 _USR=0;

		private System.Int64 _PC=0;

		private string _nome=string.Empty;

		private string _ExternalID=string.Empty;

		#region Constructors

		public tblCustomTipoUtente(Sige3Database Database) : base(Database)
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
	
		public virtual System.Int64 USR
		{
			set{_USR=value;}
			get{return _USR;}
		}
	
		public virtual System.Int64 PC
		{
			set{_PC=value;}
			get{return _PC;}
		}
	
		public virtual string nome
		{
			set{_nome=value;}
			get{return _nome;}
		}
	
		public virtual string ExternalID
		{
			set{_ExternalID=value;}
			get{return _ExternalID;}
		}
	
		#endregion
		
		#region Public Methods
		#endregion
		#region Private and internal methods

		/// <summary>
		/// Order is deleted (as int), ExternalID, nome, PC, USR. The _PC and _USR fields are not
		/// used here, and ID is not supplied.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Appends ID as the sixth value after the insert values so the update targets one row.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// ID is read at column 2 between ExternalID and nome, which shifts the later columns. For
		/// example, nome is parameter 2 but column 3, and USR is parameter 4 but column 6 because
		/// UPD also comes before it.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_deleted = (Deleteds)dr.GetInt32(0); 
			_ExternalID=dr.GetString(1); 
			_ID=dr.GetInt64(2); 
			_nome=dr.GetString(3); 
			_PC=dr.GetInt64(4); 
			_UPD=dr.GetDateTime(5); 
			_USR=dr.GetInt64(6); 
			return true;
		}

   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

   		/// <summary>
   		/// Paired by index with FillProperties. Index 0 is int because deleted is sent as an int.
   		/// </summary>
   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(int));
			tipos.Add( typeof(string));
			tipos.Add( typeof(string));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
		}
		#endregion
	}
	
	[Serializable]
	public abstract class tblCustomTipoUtenteList <T>: DBEntityListBase<T,Sige3Database> where T : tblCustomTipoUtente
	{

		#region Constructors

		public tblCustomTipoUtenteList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		/// <summary>
		/// Takes one string, just like SelectRowByNome, but calls a different stored procedure; any
		/// difference in matching lies in that procedure.
		/// </summary>
		public void GetByName(System.String Name)
		{
			LoadFromSP("tblCustomTipoUtente_clist_GetByName", Name);
		}
		/// <summary>
		/// The name is passed as the only stored procedure argument.
		/// </summary>
		public void SelectRowByNome(System.String nome)
		{
			LoadFromSP("tblCustomTipoUtente_clist_SelectRowByNome", nome);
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
