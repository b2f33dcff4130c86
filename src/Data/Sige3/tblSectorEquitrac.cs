/*
 * Maps one row holding a name, a refEntidade reference and connection details (server, database
 * name, user name and password) onto fields, through the DBEntityBase<Sige3Database> overrides.
 * InitFromReader loads 11 columns by ordinal in alphabetical order. The FillParameters methods
 * send the 9 editable columns in that same order, and FillProperties and FillTypes describe those
 * 9 columns by name and type.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using System.Xml.Serialization;
using BusinessLayer;
using Newtonsoft.Json;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSectorEquitracList class to host tblSectorEquitrac objects
	/// </summary>
	[Serializable()]
	public abstract class tblSectorEquitrac : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private string _Nome = "";
		private string _DatabaseName = "";
		private long _refEntidade = 0L;
		private string _Server = "";
		private string _Username = "";
		/// <summary>
		/// Handled like the other text columns: read from ordinal 4 and sent fourth in both
		/// parameter lists.
		/// </summary>
		private string _Password = "";

		#endregion

		#region Constructors

		public tblSectorEquitrac(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region Public Methods

		public override long ID {
			get {
				return _ID;
			}
			set {
				_ID = value;
			}
		}

		public override Deleteds deleted {
			get {
				return _deleted;
			}
			set {
				_deleted = value;
			}
		}

		public virtual DateTime UPD {
			get {
				return _UPD;
			}
			set {
				_UPD = value;
			}
		}

		public virtual long USR {
			get {
				return _USR;
			}
			set {
				_USR = value;
			}
		}

		public virtual long PC {
			get {
				return _PC;
			}
			set {
				_PC = value;
			}
		}

		public virtual string Nome {
			get {
				return _Nome;
			}
			set {
				_Nome = value;
			}
		}

		public virtual string DatabaseName {
			get {
				return _DatabaseName;
			}
			set {
				_DatabaseName = value;
			}
		}

		public virtual long refEntidade {
			get {
				return _refEntidade;
			}
			set {
				_refEntidade = value;
			}
		}
		/// <summary>
		/// without Data Source=
		/// </summary>
		public virtual string Server {
			get {
				return _Server;
			}
			set {
				_Server = value;
			}
		}

		public virtual string Username {
			get {
				return _Username;
			}
			set {
				_Username = value;
			}
		}

		public virtual string Password {
			get {
				return _Password;
			}
			set {
				_Password = value;
			}
		}

		#endregion



		#region Protected Methods

		/// <summary>
		/// Sends nine values in alphabetical column order, DatabaseName through USR, with PC and
		/// USR taken from the Database instead of the fields; each position must match
		/// FillProperties and FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_DatabaseName);
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Password);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refEntidade);
			Parameters.Add(_Server);
			Parameters.Add(_Username);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_DatabaseName);
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Password);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refEntidade);
			Parameters.Add(_Server);
			Parameters.Add(_Username);
			Parameters.Add(this.Database.GetUSR());
			// The update appends the key after the nine shared values.
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Ordinals 0 to 10 follow alphabetical column names, with ID at 2 and UPD at 8 between the
		/// saved columns; always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DatabaseName = dr.GetString(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_Password = dr.GetString(4);
			_PC = dr.GetInt64(5);
			_refEntidade = dr.GetInt64(6);
			_Server = dr.GetString(7);
			_UPD = dr.GetDateTime(8);
			_Username = dr.GetString(9);
			_USR = dr.GetInt64(10);
			return true;
		}

		/// <summary>
		/// Lists the nine columns the fill methods send; ID and UPD are absent because ID is sent
		/// only as the update key and UPD is not sent.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DatabaseName");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("Password");
			propriedades.Add("PC");
			propriedades.Add("refEntidade");
			propriedades.Add("Server");
			propriedades.Add("Username");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Runs parallel to FillProperties: string for the five text columns, Int32 for deleted,
		/// and long for PC, refEntidade and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

		#endregion


	}

}
