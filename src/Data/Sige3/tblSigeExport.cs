/*
 * Maps one row carrying an int Num, a date Data and an int Tipo, plus the shared key, deletion and
 * audit columns, through the DBEntityBase<Sige3Database> overrides. Values load by ordinal in
 * InitFromReader. The two FillParameters methods save them in alphabetical column order, which
 * FillProperties and FillTypes describe name by name.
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
	/// You should use tblSigeExportList class to host tblSigeExport objects
	/// </summary>
	[Serializable()]
	public abstract class tblSigeExport : DBEntityBase<Sige3Database>
	{
		#region Private Fields

		private long _ID = 0L;
		private Deleteds _deleted  = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0L;
		private long _PC = 0L;
		private int _Num = 0;
		/// <summary>
		/// Starts at the 1800-01-01 default and is sent through GetValidDateTime rather than as the
		/// raw value.
		/// </summary>
		private DateTime _Data = new DateTime(1800, 1, 1);
		/// <summary>
		/// Tipo is the value that tblSigeExportList.SelectRowByTipo passes to its procedure; 0 is
		/// the unset default.
		/// </summary>
		private int _Tipo = 0;

		#endregion

		#region Constructors

		public tblSigeExport(Sige3Database Database)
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

		public virtual int Num {
			get {
				return _Num;
			}
			set {
				_Num = value;
			}
		}

		public virtual DateTime Data {
			get {
				return _Data;
			}
			set {
				_Data = value;
			}
		}

		public virtual int Tipo {
			get {
				return _Tipo;
			}
			set {
				_Tipo = value;
			}
		}

		#endregion



		#region Protected Methods

		/// <summary>
		/// The order is Data, deleted, Num, PC, Tipo, USR; PC and USR are read from the Database,
		/// not from the fields, and every position must stay aligned with FillProperties and
		/// FillTypes.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(this.deleted);
			Parameters.Add(_Num);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add(this.deleted);
			Parameters.Add(_Num);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Tipo);
			Parameters.Add(this.Database.GetUSR());
			Parameters.Add(this.ID);
		}

		/// <summary>
		/// Ordinals 0 to 7 hold the six saved columns plus ID at 2 and UPD at 6 in alphabetical
		/// position; always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Num = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_Tipo = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Num");
			propriedades.Add("PC");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Num and Tipo are Int32 like deleted, while PC and USR are long.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}

		#endregion


	}

}
