/*
 * Holds one message row (phone number, text, subject, e-mail, attachment, and approval, send,
 * cancel and expiry state) and maps it to and from the database through the overrides that
 * DBEntityBase<Sige3Database> calls. Values come in through InitFromReader, which reads columns by
 * fixed ordinal. They go out through FillParametersInsert and FillParametersUpdate, which list
 * them in alphabetical column order. FillProperties and FillTypes describe that same order by name
 * and by type, so all four lists must change together when a column is added or removed.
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
	/// You should use tblSMSList class to host tblSMS objects
	/// </summary>
	[Serializable()]
	public abstract class tblSMS : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		/// <summary>
		/// Dates start at 1 January 1800 rather than DateTime.MinValue, so an unset date holds this
		/// value until InitFromReader or a setter replaces it; every date field below uses the same
		/// default.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// USR and PC are filled only by InitFromReader; the fill methods send Database.GetUSR()
		/// and Database.GetPC() instead, so values assigned to these two fields are not what gets
		/// saved.
		/// </summary>
		private long _USR = 0L;
		private long _PC = 0L;
		private long _refUtilizador = 0L;
		private DateTime _DataCriacao = new DateTime(1800, 1, 1);
		private DateTime _DataEnvio = new DateTime(1800, 1, 1);
		private long _refProcessamento = 0L;
		private string _Numero = "";
		private string _Text = "";
		private string _Assunto = "";
		private bool _Enviada = false;
		private long _refLastError = 0L;
		private bool _Aprovada = false;
		private DateTime _DataAprovacao = new DateTime(1800, 1, 1);
		private bool _Cancelada = false;
		/// <summary>
		/// Combines the flag values documented on NotificacaoTipos with bitwise OR; for example 1 |
		/// 4 = 5 selects SMS and Platform, and the default 0 selects none.
		/// </summary>
		private int _NotificacaoTipos = 0;
		private string _Email = "";
		private DateTime _ExpiraEm = new DateTime(1800, 1, 1);
		/// <summary>
		/// Anexo starts as null rather than an empty array and is added to the parameter list as
		/// is, so a row with no attachment sends null.
		/// </summary>
		private byte[] _Anexo = null;
		private string _AnexoNome = "";

		#endregion

		#region Constructors

		public tblSMS(Sige3Database Database)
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

		public virtual long refUtilizador {
			get {
				return _refUtilizador;
			}
			set {
				_refUtilizador = value;
			}
		}

		public virtual DateTime DataCriacao {
			get {
				return _DataCriacao;
			}
			set {
				_DataCriacao = value;
			}
		}

		public virtual DateTime DataEnvio {
			get {
				return _DataEnvio;
			}
			set {
				_DataEnvio = value;
			}
		}

		public virtual long refProcessamento {
			get {
				return _refProcessamento;
			}
			set {
				_refProcessamento = value;
			}
		}

		public virtual string Numero {
			get {
				return _Numero;
			}
			set {
				_Numero = value;
			}
		}

		public virtual string Text {
			get {
				return _Text;
			}
			set {
				_Text = value;
			}
		}

		public virtual string Assunto {
			get {
				return _Assunto;
			}
			set {
				_Assunto = value;
			}
		}

		public virtual bool Enviada {
			get {
				return _Enviada;
			}
			set {
				_Enviada = value;
			}
		}

		public virtual long refLastError {
			get {
				return _refLastError;
			}
			set {
				_refLastError = value;
			}
		}

		public virtual bool Aprovada {
			get {
				return _Aprovada;
			}
			set {
				_Aprovada = value;
			}
		}

		public virtual DateTime DataAprovacao {
			get {
				return _DataAprovacao;
			}
			set {
				_DataAprovacao = value;
			}
		}

		public virtual bool Cancelada {
			get {
				return _Cancelada;
			}
			set {
				_Cancelada = value;
			}
		}
		/// <summary>
		/// (SMS = 1) | (Email = 2) | (Platform = 4) 
		/// </summary>
		public virtual int NotificacaoTipos {
			get {
				return _NotificacaoTipos;
			}
			set {
				_NotificacaoTipos = value;
			}
		}

		public virtual string Email {
			get {
				return _Email;
			}
			set {
				_Email = value;
			}
		}

		public virtual DateTime ExpiraEm {
			get {
				return _ExpiraEm;
			}
			set {
				_ExpiraEm = value;
			}
		}

		public virtual byte[] Anexo {
			get {
				return _Anexo;
			}
			set {
				_Anexo = value;
			}
		}

		public virtual string AnexoNome {
			get {
				return _AnexoNome;
			}
			set {
				_AnexoNome = value;
			}
		}

		#endregion



		#region Protected Methods

		/// <summary>
		/// Builds the 20 insert values in alphabetical column order, Anexo through USR, with no ID;
		/// each position must match the same index in FillProperties and FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_Anexo);
			Parameters.Add(_AnexoNome);
			Parameters.Add(_Aprovada);
			Parameters.Add(_Assunto);
			Parameters.Add(_Cancelada);
			// Every date is sent through GetValidDateTime rather than as the raw field, while the
			// other values go in unchanged.
			Parameters.Add(GetValidDateTime(_DataAprovacao));
			Parameters.Add(GetValidDateTime(_DataCriacao));
			Parameters.Add(GetValidDateTime(_DataEnvio));
			Parameters.Add(this.deleted);
			Parameters.Add(_Email);
			Parameters.Add(_Enviada);
			Parameters.Add(GetValidDateTime(_ExpiraEm));
			Parameters.Add(_NotificacaoTipos);
			Parameters.Add(_Numero);
			// PC and USR are taken from the Database object each time the list is built, not from
			// _PC and _USR.
			Parameters.Add(this.Database.GetPC());
			// refLastError and refProcessamento go through SetReference, while refUtilizador two
			// positions later is sent as the raw long.
			Parameters.Add(SetReference(_refLastError));
			Parameters.Add(SetReference(_refProcessamento));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Text);
			Parameters.Add(this.Database.GetUSR());
		}

		/// <summary>
		/// Repeats the 20 insert values in the same order and then appends ID as the last
		/// parameter, so the update needs exactly one more value than the insert.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_Anexo);
			Parameters.Add(_AnexoNome);
			Parameters.Add(_Aprovada);
			Parameters.Add(_Assunto);
			Parameters.Add(_Cancelada);
			Parameters.Add(GetValidDateTime(_DataAprovacao));
			Parameters.Add(GetValidDateTime(_DataCriacao));
			Parameters.Add(GetValidDateTime(_DataEnvio));
			Parameters.Add(this.deleted);
			Parameters.Add(_Email);
			Parameters.Add(_Enviada);
			Parameters.Add(GetValidDateTime(_ExpiraEm));
			Parameters.Add(_NotificacaoTipos);
			Parameters.Add(_Numero);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(SetReference(_refLastError));
			Parameters.Add(SetReference(_refProcessamento));
			Parameters.Add(_refUtilizador);
			Parameters.Add(_Text);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads ordinals 0 to 21: the 20 saved columns plus ID at 12 and UPD at 20 in their
		/// alphabetical places. A result set with columns in another order would load values into
		/// the wrong fields. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Anexo = dr.GetBytes(0);
			_AnexoNome = dr.GetString(1);
			_Aprovada = dr.GetBoolean(2);
			_Assunto = dr.GetString(3);
			_Cancelada = dr.GetBoolean(4);
			_DataAprovacao = dr.GetDateTime(5);
			_DataCriacao = dr.GetDateTime(6);
			_DataEnvio = dr.GetDateTime(7);
			_deleted = (Deleteds)dr.GetInt32(8);
			_Email = dr.GetString(9);
			_Enviada = dr.GetBoolean(10);
			_ExpiraEm = dr.GetDateTime(11);
			_ID = dr.GetInt64(12);
			_NotificacaoTipos = dr.GetInt32(13);
			_Numero = dr.GetString(14);
			_PC = dr.GetInt64(15);
			_refLastError = dr.GetInt64(16);
			_refProcessamento = dr.GetInt64(17);
			_refUtilizador = dr.GetInt64(18);
			_Text = dr.GetString(19);
			_UPD = dr.GetDateTime(20);
			_USR = dr.GetInt64(21);
			return true;
		}

		/// <summary>
		/// Names the 20 columns the fill methods send; ID and UPD are absent, matching the
		/// parameter lists, which send ID only as the update key and never send UPD.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Anexo");
			propriedades.Add("AnexoNome");
			propriedades.Add("Aprovada");
			propriedades.Add("Assunto");
			propriedades.Add("Cancelada");
			propriedades.Add("DataAprovacao");
			propriedades.Add("DataCriacao");
			propriedades.Add("DataEnvio");
			propriedades.Add("deleted");
			propriedades.Add("Email");
			propriedades.Add("Enviada");
			propriedades.Add("ExpiraEm");
			propriedades.Add("NotificacaoTipos");
			propriedades.Add("Numero");
			propriedades.Add("PC");
			propriedades.Add("refLastError");
			propriedades.Add("refProcessamento");
			propriedades.Add("refUtilizador");
			propriedades.Add("Text");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Runs parallel to FillProperties entry for entry; deleted is declared Int32 because
		/// InitFromReader reads the Deleteds value as an integer and casts it.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(byte[]));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

		#endregion

	}

}
