/*
 * Maps a row with only a name plus the shared key, deletion state and UPD, USR and PC columns,
 * through DBEntityBase<Sige3Database> overrides that load by ordinal and save four columns in
 * alphabetical order.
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
	/// You should use tblSectorIRSList class to host tblSectorIRS objects
	/// </summary>
	[Serializable()]
	public abstract class tblSectorIRS : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private string _Nome = "";

		#endregion

		#region Constructors

		public tblSectorIRS(Sige3Database Database)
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

		#endregion



		#region Protected Methods

		/// <summary>
		/// Sends deleted, Nome, PC and USR in that order; PC and USR come from the Database when
		/// the call runs, so the _PC and _USR fields are not sent.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// The key goes last, and only in the update list.
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Ordinals follow alphabetical column order: deleted 0, ID 1, Nome 2, PC 3, UPD 4, USR 5;
		/// always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Types line up with the four names in FillProperties, with the deleted enum declared as
		/// Int32.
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
