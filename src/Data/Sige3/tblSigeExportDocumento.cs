/*
 * Maps a row that pairs a refDocumento reference with a refSigeExport reference, along with the
 * shared key, deletion and audit columns, through the DBEntityBase<Sige3Database> overrides.
 * Values load by ordinal and save in alphabetical column order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Xml.Serialization;
using BusinessLayer;
using Newtonsoft.Json;
using QuabeLor;
using System.Web.Services;


namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// You should use tblSigeExportDocumentoList class to host tblSigeExportDocumento objects
	/// </summary>
	[Serializable()]
	public abstract class tblSigeExportDocumento : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// PC is declared before USR here, but declaration order does not affect the mapping; only
		/// the ordinals in InitFromReader and the order of the parameter and property lists do.
		/// </summary>
		private long _PC = 0L;
		private long _USR = 0L;
		private long _refDocumento = 0L;
		private long _refSigeExport = 0L;

		#endregion

		#region Constructors

		public tblSigeExportDocumento(Sige3Database Database)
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

		public virtual long PC {
			get {
				return _PC;
			}
			set {
				_PC = value;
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

		public virtual long refDocumento {
			get {
				return _refDocumento;
			}
			set {
				_refDocumento = value;
			}
		}

		public virtual long refSigeExport {
			get {
				return _refSigeExport;
			}
			set {
				_refSigeExport = value;
			}
		}

		#endregion



		#region Protected Methods

		/// <summary>
		/// Sends five values in alphabetical column order: deleted, PC, refDocumento,
		/// refSigeExport, USR. Both references are sent raw, without SetReference, and PC and USR
		/// come from the Database.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_refSigeExport);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_refSigeExport);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Reads ID at 1 and UPD at 5 between the saved columns, following alphabetical order;
		/// always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refDocumento = dr.GetInt64(3);
			_refSigeExport = dr.GetInt64(4);
			_UPD = dr.GetDateTime(5);
			_USR = dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refSigeExport");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Int32 for deleted, then long for the other four columns, matching FillProperties one for
		/// one.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion


	}

}
