/*
 * Maps one tblMBMovimentoErro row, which carries refMBMovimentoID, a Tipo int and Obs text plus
 * audit fields, onto fields for DBEntityBase. Six columns are written in case-insensitive
 * alphabetical order, described position by position by FillProperties and FillTypes. Eight
 * columns are read back by ordinal, with ID and UPD included.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBMovimentoErro : DBEntityBase<Sige3Database> {

		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _USR = 0;
		private long _PC = 0;
		private System.DateTime _UPD = MioConv.ToDateTime("1800-1-1");
		/// <summary>
		/// refMBMovimentoID is added to the parameters as a raw long, not through SetReference as
		/// refMBProcessamento is in the other entities.
		/// </summary>
		private long _refMBMovimentoID = 0;
		private int _Tipo = 0;
		private string _Obs = "";

		public tblMBMovimentoErro(Sige3Database Database) : base(Database) {
		}

		public override long ID { get { return _ID; } set { _ID = value; } }
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		public virtual long refMBMovimentoID { get { return _refMBMovimentoID; } set { _refMBMovimentoID = value; } }
		public virtual int Tipo { get { return _Tipo; } set { _Tipo = value; } }
		public virtual string Obs { get { return _Obs; } set { _Obs = value; } }

		/// <summary>
		/// USR and PC come from the database context at save time rather than from the fields. ID
		/// and UPD are not sent.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refMBMovimentoID);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Same six values as the insert list, with ID appended last.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refMBMovimentoID);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Column 1 is ID and column 6 is UPD. The six persisted columns sit at ordinals 0, 2, 3,
		/// 4, 5 and 7, in FillProperties order. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Obs = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refMBMovimentoID = dr.GetInt64(4);
			_Tipo = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(System.Collections.Generic.List<string> propriedades) {

			propriedades.Add("deleted");
			propriedades.Add("Obs");
			propriedades.Add("PC");
			propriedades.Add("refMBMovimentoID");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// deleted is declared as int, matching the (int) cast when writing and the Deleteds cast
		/// when reading.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos) {

			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}


	}
}
