/*
 * Maps one tblMBErroHeader row onto typed fields for the DBEntityBase persistence of
 * Sige3Database. FillProperties supplies the column names, FillTypes supplies their types, and the
 * two FillParameters methods supply the values. These three lists are parallel, so position i in
 * each refers to the same column. InitFromReader loads a row by fixed column ordinals. All four
 * follow the same case-insensitive alphabetical column order, so adding, removing or renaming a
 * column means editing every list and the reader together.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBErroHeader : DBEntityBase<Sige3Database> {

		/// <summary>
		/// A new, unsaved entity starts with ID 0 and the NotDeleted state. String fields start
		/// empty rather than null, so the string parameters are never null unless a caller assigns
		/// null.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD is filled only by InitFromReader. Neither parameter list sends it, so setting it on
		/// the entity has no effect on what is written. Date fields start at a placeholder date
		/// parsed by MioConv.ToDateTime.
		/// </summary>
		private System.DateTime _UPD = MioConv.ToDateTime("1800-1-1");
		/// <summary>
		/// USR and PC likewise only hold what was read back. Writes send Database.GetUSR() and
		/// Database.GetPC() instead of these fields.
		/// </summary>
		private long _USR = 0;
		private long _PC = 0;
		private string _TipoRegisto = "";
		private string _TipoFicheiro = "";
		private int _IDInstituicaoOrigem = 0;
		private int _IDInstituicaoDestino = 0;
		private int _FicheiroSequencia = 0;
		private System.DateTime _FicheiroData = MioConv.ToDateTime("1800-1-1");
		private string _IDFicheiro = "";
		private string _IDUltimoFicheiro = "";
		private int _Entidade = 0;
		private string _TipoFicheiroOrigem = "";
		private string _DataProcessamentoOriginal = "";
		private long _refMBProcessamento = 0;

		public tblMBErroHeader(Sige3Database Database) : base(Database) {
		}

		/// <summary>
		/// ID is absent from the insert list and is the last update parameter, so an update
		/// addresses the row by whatever value this holds.
		/// </summary>
		public override long ID { get { return _ID; } set { _ID = value; } }
		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		public virtual string TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }
		public virtual string TipoFicheiro { get { return _TipoFicheiro; } set { _TipoFicheiro = value; } }
		public virtual int IDInstituicaoOrigem { get { return _IDInstituicaoOrigem; } set { _IDInstituicaoOrigem = value; } }
		public virtual int IDInstituicaoDestino { get { return _IDInstituicaoDestino; } set { _IDInstituicaoDestino = value; } }
		public virtual int FicheiroSequencia { get { return _FicheiroSequencia; } set { _FicheiroSequencia = value; } }
		public virtual System.DateTime FicheiroData { get { return _FicheiroData; } set { _FicheiroData = value; } }
		public virtual string IDFicheiro { get { return _IDFicheiro; } set { _IDFicheiro = value; } }
		public virtual string IDUltimoFicheiro { get { return _IDUltimoFicheiro; } set { _IDUltimoFicheiro = value; } }
		public virtual int Entidade { get { return _Entidade; } set { _Entidade = value; } }
		public virtual string TipoFicheiroOrigem { get { return _TipoFicheiroOrigem; } set { _TipoFicheiroOrigem = value; } }
		public virtual string DataProcessamentoOriginal { get { return _DataProcessamentoOriginal; } set { _DataProcessamentoOriginal = value; } }
		public virtual long refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }

		/// <summary>
		/// Emits 15 values in the same order as FillProperties. ID is not sent on insert and UPD is
		/// never sent. deleted goes out as its int value, matching the (Deleteds) cast in
		/// InitFromReader.
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add(_DataProcessamentoOriginal);
			Parameters.Add((int)deleted);
			Parameters.Add(_Entidade);
			// FicheiroData passes through GetValidDateTime before it is added, unlike the plain
			// string and int fields.
			Parameters.Add(GetValidDateTime(_FicheiroData));
			Parameters.Add(_FicheiroSequencia);
			Parameters.Add(_IDFicheiro);
			Parameters.Add(_IDInstituicaoDestino);
			Parameters.Add(_IDInstituicaoOrigem);
			Parameters.Add(_IDUltimoFicheiro);
			Parameters.Add(Database.GetPC());
			// refMBProcessamento is wrapped by SetReference rather than added as a raw long.
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_TipoFicheiro);
			Parameters.Add(_TipoFicheiroOrigem);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the same 15 values in the same order as the insert list, then ID as a sixteenth
		/// parameter. Both bodies must stay identical up to that tail so that FillProperties
		/// describes both.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add(_DataProcessamentoOriginal);
			Parameters.Add((int)deleted);
			Parameters.Add(_Entidade);
			Parameters.Add(GetValidDateTime(_FicheiroData));
			Parameters.Add(_FicheiroSequencia);
			Parameters.Add(_IDFicheiro);
			Parameters.Add(_IDInstituicaoDestino);
			Parameters.Add(_IDInstituicaoOrigem);
			Parameters.Add(_IDUltimoFicheiro);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_TipoFicheiro);
			Parameters.Add(_TipoFicheiroOrigem);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// Reads 17 columns by ordinal: the 15 persisted columns, plus ID at 5 and UPD at 15,
		/// slotted into the alphabetical order. Nothing here looks a column up by name, so a result
		/// set with another column order would put values in the wrong fields. For example, PC is
		/// parameter 9 when writing but column 10 when reading. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_DataProcessamentoOriginal = dr.GetString(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_Entidade = dr.GetInt32(2);
			_FicheiroData = dr.GetDateTime(3);
			_FicheiroSequencia = dr.GetInt32(4);
			_ID = dr.GetInt64(5);
			_IDFicheiro = dr.GetString(6);
			_IDInstituicaoDestino = dr.GetInt32(7);
			_IDInstituicaoOrigem = dr.GetInt32(8);
			_IDUltimoFicheiro = dr.GetString(9);
			_PC = dr.GetInt64(10);
			_refMBProcessamento = dr.GetInt64(11);
			_TipoFicheiro = dr.GetString(12);
			_TipoFicheiroOrigem = dr.GetString(13);
			_TipoRegisto = dr.GetString(14);
			_UPD = dr.GetDateTime(15);
			_USR = dr.GetInt64(16);
			return true;
		}

		/// <summary>
		/// Position i names value i of FillParametersInsert. For example, index 0 is
		/// DataProcessamentoOriginal and index 14 is USR.
		/// </summary>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades) {

			propriedades.Add("DataProcessamentoOriginal");
			propriedades.Add("deleted");
			propriedades.Add("Entidade");
			propriedades.Add("FicheiroData");
			propriedades.Add("FicheiroSequencia");
			propriedades.Add("IDFicheiro");
			propriedades.Add("IDInstituicaoDestino");
			propriedades.Add("IDInstituicaoOrigem");
			propriedades.Add("IDUltimoFicheiro");
			propriedades.Add("PC");
			propriedades.Add("refMBProcessamento");
			propriedades.Add("TipoFicheiro");
			propriedades.Add("TipoFicheiroOrigem");
			propriedades.Add("TipoRegisto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Gives the type at the same position as FillProperties. For example, index 3 is
		/// FicheiroData as DateTime, and indexes 9, 10 and 14 (PC, refMBProcessamento, USR) are
		/// long.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos) {

			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}

	}
}
