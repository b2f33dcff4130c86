/*
 * Maps one row with a name, an external identifier and a refAcessoLocal reference onto fields,
 * through the DBEntityBase<Sige3Database> overrides. InitFromReader loads by ordinal, and the two
 * FillParameters methods send six columns in alphabetical order. FillProperties and FillTypes
 * describe those same six columns. SalaBlocoID is a second accessor for the same key as ID.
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
	/// You should use tblSalaBlocoList class to host tblSalaBloco objects
	/// </summary>
	[Serializable()]
	public abstract class tblSalaBloco : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private string _Nome = "";
		private string _ExternalID = "";
		private long _refAcessoLocal = 0L;

		#endregion

		#region Constructors

		public tblSalaBloco(Sige3Database Database)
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
		/// <summary>
		/// Reads and writes the same _ID field as ID, so setting either one changes the value both
		/// return.
		/// </summary>
		public long SalaBlocoID {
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

		public virtual string ExternalID {
			get {
				return _ExternalID;
			}
			set {
				_ExternalID = value;
			}
		}

		public virtual long refAcessoLocal {
			get {
				return _refAcessoLocal;
			}
			set {
				_refAcessoLocal = value;
			}
		}

		#endregion



		#region Protected Methods

		/// <summary>
		/// Sends six values in the order deleted, ExternalID, Nome, PC, refAcessoLocal, USR,
		/// matching FillProperties and FillTypes; PC and USR come from the Database rather than the
		/// fields, and refAcessoLocal is sent raw.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refAcessoLocal);
			Parameters.Add(this.Database.GetUSR());
			// Only the update appends the key, as the final parameter.
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads the key at ordinal 5, after refAcessoLocal and before UPD, so the result set must
		/// place the key column between those two; always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ExternalID = dr.GetString(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refAcessoLocal = dr.GetInt64(4);
			_ID = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refAcessoLocal");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Types line up with FillProperties; deleted is Int32 because the enum is cast from an
		/// integer on load.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion


	}

}
