/*
 * Maps one tblMBErroTrailer row (TipoRegisto, NumeroRegistos and refMBProcessamento plus audit
 * fields) onto fields for DBEntityBase. Column names, column types and parameter values are
 * parallel lists in case-insensitive alphabetical column order. They must stay aligned with each
 * other and with the fixed ordinals read in InitFromReader.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBErroTrailer : DBEntityBase<Sige3Database> {

		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD, USR and PC are only loaded from the reader. Saves send Database.GetUSR() and
		/// Database.GetPC() and never send UPD.
		/// </summary>
		private System.DateTime _UPD = MioConv.ToDateTime("1800-1-1");
		private long _USR = 0;
		private long _PC = 0;
		private string _TipoRegisto = "";
		private int _NumeroRegistos = 0;
		private long _refMBProcessamento = 0;

		public tblMBErroTrailer(Sige3Database Database) : base(Database) {
		}

		public override long ID { get { return _ID; } set { _ID = value; } }
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		public virtual string TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }
		public virtual int NumeroRegistos { get { return _NumeroRegistos; } set { _NumeroRegistos = value; } }
		public virtual long refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }

		/// <summary>
		/// Emits six values matching the six FillProperties names. ID is not part of the insert.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add((int)deleted);
			Parameters.Add(_NumeroRegistos);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Identical to the insert list, with ID appended as the seventh parameter.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add((int)deleted);
			Parameters.Add(_NumeroRegistos);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads eight columns by ordinal, with ID at 1 and UPD at 6 inside the alphabetical order.
		/// Reordering the query's columns would assign values to the wrong fields. Always returns
		/// true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_NumeroRegistos = dr.GetInt32(2);
			_PC = dr.GetInt64(3);
			_refMBProcessamento = dr.GetInt64(4);
			_TipoRegisto = dr.GetString(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades) {

			propriedades.Add("deleted");
			propriedades.Add("NumeroRegistos");
			propriedades.Add("PC");
			propriedades.Add("refMBProcessamento");
			propriedades.Add("TipoRegisto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Parallel to FillProperties: deleted as int, NumeroRegistos as int, PC and
		/// refMBProcessamento as long, TipoRegisto as string, and USR as long.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos) {

			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

	}
}
