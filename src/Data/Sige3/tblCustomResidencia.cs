/*
 * Maps a named record with a deleted flag and PC, USR and UPD values, and loads lists of these
 * records by name through a stored procedure. The reader fills six fields by column position, and
 * inserts and updates send four positional values, with ID added for updates. FillProperties and
 * FillTypes list those four values in the same order as the parameters. PC and USR are taken from
 * the Database object when writing, and UPD is only read.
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
	public abstract class tblCustomResidencia : DBEntityBase<Sige3Database>
	{
		private System.Int64 _ID=0;

		private Deleteds _deleted=Deleteds.NotDeleted;

		/// <summary>
		/// Defaults to 1 January 1800 and is never sent in a parameter list.
		/// </summary>
		private DateTime _UPD=new DateTime(1800,01,01);

		private System.Int64 _USR=0;

		private System.Int64 _PC=0;

		private string _nome=string.Empty;

		#region Constructors

		public tblCustomResidencia(Sige3Database Database) : base(Database)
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
	
		#endregion
		
		#region Public Methods
		#endregion
		#region Private and internal methods

		/// <summary>
		/// Order is deleted (as int), nome, PC, USR. The PC and USR values come from Database
		/// rather than from _PC and _USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// Same four values as the insert, followed by ID, which selects the row to update.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add((int)this.deleted);
			Parameters.Add(_nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Column order differs from the parameter order because ID sits at column 1. As a result,
		/// nome is parameter 1 but column 2, and PC is parameter 2 but column 3.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{
			_deleted = (Deleteds)dr.GetInt32(0); 
			_ID=dr.GetInt64(1); 
			_nome=dr.GetString(2); 
			_PC=dr.GetInt64(3); 
			_UPD=dr.GetDateTime(4); 
			_USR=dr.GetInt64(5); 
			return true;
		}

   		/// <summary>
   		/// These entries must stay index-aligned with FillTypes: deleted/int, nome/string,
   		/// PC/Int64, USR/Int64.
   		/// </summary>
   		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

   		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add( typeof(int));
			tipos.Add( typeof(string));
			tipos.Add( typeof(System.Int64));
			tipos.Add( typeof(System.Int64));
		}
		#endregion
	}
	
	[Serializable]
	public abstract class tblCustomResidenciaList <T>: DBEntityListBase<T,Sige3Database> where T : tblCustomResidencia
	{

		#region Constructors

		public tblCustomResidenciaList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		/// <summary>
		/// The name is passed as the only stored procedure argument.
		/// </summary>
		public void SelectRowByNome(System.String nome)
		{
			LoadFromSP("tblCustomResidencia_clist_SelectRowByNome", nome);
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
