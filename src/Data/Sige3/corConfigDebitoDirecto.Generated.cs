/*
 * Holds one row of bank, mail-server and login settings and moves it between memory and the
 * database through the overrides of the base entity class. FillParametersInsert and
 * FillParametersUpdate append field values in a fixed position order. FillProperties and FillTypes
 * list the matching column names and types in that same case-insensitive alphabetical order.
 * InitFromReader fills the fields back from a result row by ordinal. The generic list class loads
 * sets of these rows by naming a stored procedure.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json;
using QuabeLor.Data;
using System.Data.SqlClient;



namespace QuabeLor.Data.Sige3
{
	[Serializable()]
	public abstract class corConfigDebitoDirecto : DBEntityBase<Sige3Database>
	{
		#region Fields

		/// <summary>
		/// Backing field for both ID and ConfigDebitoDirectoID. It stays zero until a row is read
		/// or an ID is assigned.
		/// </summary>
		long _ID = 0;
		Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// A new instance starts with UPD at 1800-01-01, not DateTime.MinValue. InitFromReader
		/// overwrites it from ordinal 16, and neither parameter list sends it.
		/// </summary>
		DateTime _UPD = DateTime.Parse("1800-01-01");
		/// <summary>
		/// USR and PC hold what was last read. On save, the parameter lists take Database.GetUSR()
		/// and Database.GetPC() instead, so setting these properties does not change what is
		/// written.
		/// </summary>
		long _USR = 0;
		long _PC = 0;
		Int32 _Banco = 0;
		String _CodEntidadeCredora = "";
		String _CodigoBanco = "";
		String _DescricaoBanco = "";
		String _Email = "";
		String _Login = "";
		String _MailSubject = "";
		String _NIB = "";
		String _Password = "";
		String _POPServer = "";
		Int32 _ServerPort = 0;
		Boolean _ServerUsesSSL = false;
		Int32 _TipoOperacao = 0;
		#endregion

		#region Contructors

		public corConfigDebitoDirecto(Sige3Database Database) : base(Database) {}

		#endregion

		#region Properties

		public override long ID 
		{ 
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Alias of ID over the same field, so setting either one changes both.
		/// </summary>
		public long ConfigDebitoDirectoID
		{
			get { return _ID; }
			set { _ID = value; }
		}


		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}


		public virtual DateTime UPD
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


		public virtual Int32 Banco
		{
			get { return _Banco; }
			set { _Banco = value; }
		}


		public virtual String CodEntidadeCredora
		{
			get { return _CodEntidadeCredora; }
			set { _CodEntidadeCredora = value; }
		}


		public virtual String CodigoBanco
		{
			get { return _CodigoBanco; }
			set { _CodigoBanco = value; }
		}


		public virtual String DescricaoBanco
		{
			get { return _DescricaoBanco; }
			set { _DescricaoBanco = value; }
		}


		public virtual String Email
		{
			get { return _Email; }
			set { _Email = value; }
		}


		public virtual String Login
		{
			get { return _Login; }
			set { _Login = value; }
		}


		public virtual String MailSubject
		{
			get { return _MailSubject; }
			set { _MailSubject = value; }
		}


		public virtual String NIB
		{
			get { return _NIB; }
			set { _NIB = value; }
		}


		public virtual String Password
		{
			get { return _Password; }
			set { _Password = value; }
		}


		public virtual String POPServer
		{
			get { return _POPServer; }
			set { _POPServer = value; }
		}


		public virtual Int32 ServerPort
		{
			get { return _ServerPort; }
			set { _ServerPort = value; }
		}


		public virtual Boolean ServerUsesSSL
		{
			get { return _ServerUsesSSL; }
			set { _ServerUsesSSL = value; }
		}


		public virtual Int32 TipoOperacao
		{
			get { return _TipoOperacao; }
			set { _TipoOperacao = value; }
		}



		#endregion

		#region Methods
		/// <summary>
		/// Appends 16 values by position, Banco first and USR last, in the same order as the names
		/// in FillProperties and the types in FillTypes. ID is left out, and deleted is sent as its
		/// int value.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters) 
		{
			Parameters.Add(_Banco);
			Parameters.Add(_CodEntidadeCredora);
			Parameters.Add(_CodigoBanco);
			Parameters.Add((int)deleted);
			Parameters.Add(_DescricaoBanco);
			Parameters.Add(_Email);
			Parameters.Add(_Login);
			Parameters.Add(_MailSubject);
			Parameters.Add(_NIB);
			Parameters.Add(_Password);
			// Sends the current PC from Database, not the _PC field.
			Parameters.Add(Database.GetPC());
			Parameters.Add(_POPServer);
			Parameters.Add(_ServerPort);
			Parameters.Add(_ServerUsesSSL);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Appends the same 16 values in the same order as the insert, plus ID as the 17th and last
		/// entry, so index 16 carries the row key.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters) 
		{
			Parameters.Add(_Banco);
			Parameters.Add(_CodEntidadeCredora);
			Parameters.Add(_CodigoBanco);
			Parameters.Add((int)deleted);
			Parameters.Add(_DescricaoBanco);
			Parameters.Add(_Email);
			Parameters.Add(_Login);
			Parameters.Add(_MailSubject);
			Parameters.Add(_NIB);
			Parameters.Add(_Password);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_POPServer);
			Parameters.Add(_ServerPort);
			Parameters.Add(_ServerUsesSSL);
			Parameters.Add(_TipoOperacao);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads columns by fixed ordinal, so the result set must deliver 18 columns in this order.
		/// The row key sits at ordinal 3 between CodigoBanco and deleted, and UPD and USR come
		/// last. The method always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Banco = dr.GetInt32(0);
			_CodEntidadeCredora = dr.GetString(1);
			_CodigoBanco = dr.GetString(2);
			_ID = dr.GetInt64(3);
			// Casts the stored int straight to Deleteds, mirroring the (int)deleted that the
			// parameter lists send.
			_deleted = (Deleteds)dr.GetInt32(4);
			_DescricaoBanco = dr.GetString(5);
			_Email = dr.GetString(6);
			_Login = dr.GetString(7);
			_MailSubject = dr.GetString(8);
			_NIB = dr.GetString(9);
			_Password = dr.GetString(10);
			_PC = dr.GetInt64(11);
			_POPServer = dr.GetString(12);
			_ServerPort = dr.GetInt32(13);
			_ServerUsesSSL = dr.GetBoolean(14);
			_TipoOperacao = dr.GetInt32(15);
			_UPD = dr.GetDateTime(16);
			_USR = dr.GetInt64(17);

			return true;
		}

        /// <summary>
        /// Names the 16 written columns in parameter order. Index 3 is deleted and index 10 is PC,
        /// matching their positions in FillParametersInsert.
        /// </summary>
        protected override void FillProperties(List<string> propriedades)
        {
			propriedades.Add("Banco");
			propriedades.Add("CodEntidadeCredora");
			propriedades.Add("CodigoBanco");
			propriedades.Add("deleted");
			propriedades.Add("DescricaoBanco");
			propriedades.Add("Email");
			propriedades.Add("Login");
			propriedades.Add("MailSubject");
			propriedades.Add("NIB");
			propriedades.Add("Password");
			propriedades.Add("PC");
			propriedades.Add("POPServer");
			propriedades.Add("ServerPort");
			propriedades.Add("ServerUsesSSL");
			propriedades.Add("TipoOperacao");
			propriedades.Add("USR");
        }

        /// <summary>
        /// Gives one type per entry of FillProperties, index by index. For example, index 3 is
        /// Int32 because deleted is sent as an int, and index 13 is Boolean for ServerUsesSSL.
        /// </summary>
        protected override void FillTypes(List<Type> tipos)
        {
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(String));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Boolean));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int64));
        }
		#endregion


		#region Referencias

		#endregion

	}

	/// <summary>
	/// Abstract list of T entities, filled through LoadFromSP from the base class.
	/// </summary>
	[Serializable()]
	public abstract class corConfigDebitoDirectoList<T> : DBEntityListBase<T, Sige3Database> where T : corConfigDebitoDirecto
	{
		#region Constructors

		public corConfigDebitoDirectoList(Sige3Database Database) : base(Database) {}

		#endregion

		#region Methods

		/// <summary>
		/// Runs the named stored procedure with no arguments and loads its rows into the list.
		/// </summary>
		public void SelectRowAll1()
		{
			LoadFromSP("corConfigDebitoDirecto_clist_SelectRowAll1");
		}

		#endregion

	}

}
