/*
 * Maps a named record that carries an external identifier, a deleted flag and PC, USR and UPD
 * values, and loads lists of these records by name through a stored procedure. All seven fields
 * are filled from a data reader by column position, while inserts and updates build positional
 * parameter lists. FillProperties and FillTypes describe the same five values, in the same order,
 * as the insert parameters, so these four methods have to be changed together. PC and USR are
 * written from the Database object rather than from this object's fields, and UPD is read but
 * never sent.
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
	public abstract class tblCustomEntidade : DBEntityBase<Sige3Database>
	{
		private System.Int64 _ID=0;

		private Deleteds _deleted=Deleteds.NotDeleted;

		/// <summary>
		/// Stays at 1 January 1800 until a row is read; no parameter list includes it.
		/// </summary>
		private DateTime _UPD=new DateTime(1800,01,01);

		private System.Int64 _USR=0;

		private System.Int64 _PC=0;

		private string _nome=string.Empty;

		private string _ExternalID=string.Empty;

		#region Constructors

		public tblCustomEntidade(Sige3Database Database) : base(Database)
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
		/// Parameter order is deleted (as int), ExternalID, nome, PC, USR. ID is not supplied on
		/// insert, and the _PC and _USR fields are ignored in favour of the Database values.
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
		/// Sends the same five values as the insert, then appends ID last so it identifies the row
		/// being updated.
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
		/// Ordinals run alphabetically by column name and include ID and UPD, so they do not match
		/// parameter positions. For example, nome is parameter 2 but column 3, because ID occupies
		/// column 2.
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
   		/// Index 0 is int rather than Deleteds because the deleted value is sent as an int cast;
   		/// every other index mirrors the matching FillProperties entry.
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
	public abstract class tblCustomEntidadeList <T>: DBEntityListBase<T,Sige3Database> where T : tblCustomEntidade
	{

		#region Constructors

		public tblCustomEntidadeList(Sige3Database Database): base(Database)
		{ }

		#endregion
		#region Public Methods
		/// <summary>
		/// The name is passed as the only stored procedure argument.
		/// </summary>
		public void SelectRowByNome(System.String nome)
		{
			LoadFromSP("tblCustomEntidade_clist_SelectRowByNome", nome);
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
