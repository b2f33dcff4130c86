/*
 * Maps a row holding a single Descricao text plus the shared key, deletion and audit columns,
 * through DBEntityBase<Sige3Database> overrides that read by ordinal and save four columns in
 * alphabetical order. SituacaoEmpregoID is a second accessor for the same key as ID.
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
	/// You should use tblSituacaoEmpregoList class to host tblSituacaoEmprego objects
	/// </summary>
	[Serializable()]
	public abstract class tblSituacaoEmprego : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private Deleteds _deleted  = Deleteds.NotDeleted;
		private long _ID = 0L;
		private string _Descricao = "";
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;

		#endregion

		#region Constructors

		public tblSituacaoEmprego(Sige3Database Database)
			: base(Database)
		{
		}

		#endregion

		#region Public Methods

		public override Deleteds deleted {
			get {
				return _deleted;
			}
			set {
				_deleted = value;
			}
		}

		public override long ID {
			get {
				return _ID;
			}
			set {
				_ID = value;
			}
		}
		/// <summary>
		/// Shares _ID with ID, so either setter changes the key that both return.
		/// </summary>
		public long SituacaoEmpregoID {
			get {
				return _ID;
			}
			set {
				_ID = value;
			}
		}

		public virtual string Descricao {
			get {
				return _Descricao;
			}
			set {
				_Descricao = value;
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

		#endregion



		#region Protected Methods
		/// <summary>
		/// Sends deleted, Descricao, PC and USR in that order, with PC and USR from the Database
		/// rather than the fields; the update version adds ID last.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_Descricao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads the key at ordinal 3, between PC and UPD, so the result set must place it there;
		/// always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Descricao = dr.GetString(1);
			_PC = dr.GetInt64(2);
			_ID = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// One type per FillProperties name: Int32 for the deleted enum, string for Descricao, and
		/// long for PC and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion


	}

}
