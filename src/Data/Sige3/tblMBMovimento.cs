/*
 * Maps one tblMBMovimento row, including its decimal MontantePago and Tarifa amounts, onto typed
 * fields for DBEntityBase. Persistence is driven by parallel lists: FillProperties names 21
 * columns and FillTypes gives each column's type. The two FillParameters methods emit values in
 * the same case-insensitive alphabetical order, and the update adds ID at the end. InitFromReader
 * reads 23 columns by ordinal in that order, with ID and UPD interleaved. Any column change must
 * therefore be made in all five methods together.
 */
namespace QuabeLor.Data.Sige3 {


	[System.Serializable]
	public abstract class tblMBMovimento : DBEntityBase<Sige3Database> {

		/// <summary>
		/// A new entity starts not deleted, with ID 0. String fields start empty rather than null,
		/// so the string parameters are never null unless a caller assigns null.
		/// </summary>
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _ID = 0;
		private string _TipoRegisto = "";
		private int _CodigoProcessamento = 0;
		private int _IdentificacaoSIBS = 0;
		private int _NumeroSIBS = 0;
		/// <summary>
		/// Both date fields start at a placeholder date parsed by MioConv.ToDateTime. Only
		/// DataTransaccaoCliente is written, and it is routed through GetValidDateTime.
		/// </summary>
		private System.DateTime _DataTransaccaoCliente = MioConv.ToDateTime("1800-1-1");
		/// <summary>
		/// The amounts are decimal end to end: they are added as decimal parameters and read with
		/// GetDecimal, so no floating-point conversion happens here.
		/// </summary>
		private decimal _MontantePago = 0;
		private decimal _Tarifa = 0;
		private string _TipoTerminal = "";
		private int _IdentificacaoTerminal = 0;
		private int _IdentificacaoTransaccao = 0;
		private string _LocalidadeTerminal = "";
		private string _ReferenciaPagamento = "";
		private int _ModoEnvio = 0;
		private int _CodigoResposta = 0;
		private string _NumeroIdentificacao = "";
		private long _refMBProcessamento = 0;
		/// <summary>
		/// UPD, USR and PC are populated only by InitFromReader. Writes take USR and PC from the
		/// database context and never send UPD.
		/// </summary>
		private System.DateTime _UPD = MioConv.ToDateTime("1800-1-1");
		private long _USR = 0;
		private long _PC = 0;
		private string _ExternalID = "";
		/// <summary>
		/// refDocumento is added to the parameters as a raw long, whereas refMBProcessamento goes
		/// through SetReference.
		/// </summary>
		private long _refDocumento = 0;

		public tblMBMovimento(Sige3Database Database) : base(Database) {
		}

		public override Deleteds deleted { get { return _deleted; } set { _deleted = value; } }
		public override long ID { get { return _ID; } set { _ID = value; } }
		public virtual string TipoRegisto { get { return _TipoRegisto; } set { _TipoRegisto = value; } }
		public virtual int CodigoProcessamento { get { return _CodigoProcessamento; } set { _CodigoProcessamento = value; } }
		public virtual int IdentificacaoSIBS { get { return _IdentificacaoSIBS; } set { _IdentificacaoSIBS = value; } }
		public virtual int NumeroSIBS { get { return _NumeroSIBS; } set { _NumeroSIBS = value; } }
		public virtual System.DateTime DataTransaccaoCliente { get { return _DataTransaccaoCliente; } set { _DataTransaccaoCliente = value; } }
		public virtual decimal MontantePago { get { return _MontantePago; } set { _MontantePago = value; } }
		public virtual decimal Tarifa { get { return _Tarifa; } set { _Tarifa = value; } }
		public virtual string TipoTerminal { get { return _TipoTerminal; } set { _TipoTerminal = value; } }
		public virtual int IdentificacaoTerminal { get { return _IdentificacaoTerminal; } set { _IdentificacaoTerminal = value; } }
		public virtual int IdentificacaoTransaccao { get { return _IdentificacaoTransaccao; } set { _IdentificacaoTransaccao = value; } }
		public virtual string LocalidadeTerminal { get { return _LocalidadeTerminal; } set { _LocalidadeTerminal = value; } }
		public virtual string ReferenciaPagamento { get { return _ReferenciaPagamento; } set { _ReferenciaPagamento = value; } }
		public virtual int ModoEnvio { get { return _ModoEnvio; } set { _ModoEnvio = value; } }
		public virtual int CodigoResposta { get { return _CodigoResposta; } set { _CodigoResposta = value; } }
		public virtual string NumeroIdentificacao { get { return _NumeroIdentificacao; } set { _NumeroIdentificacao = value; } }
		public virtual long refMBProcessamento { get { return _refMBProcessamento; } set { _refMBProcessamento = value; } }
		public virtual System.DateTime UPD { get { return _UPD; } set { _UPD = value; } }
		public virtual long USR { get { return _USR; } set { _USR = value; } }
		public virtual long PC { get { return _PC; } set { _PC = value; } }
		public virtual string ExternalID { get { return _ExternalID; } set { _ExternalID = value; } }
		public virtual long refDocumento { get { return _refDocumento; } set { _refDocumento = value; } }

		/// <summary>
		/// Emits 21 values with no ID. For example, position 0 is CodigoProcessamento, 3 is deleted
		/// as an int, 10 is MontantePago, 13 is Database.GetPC(), 16 is the SetReference result and
		/// 20 is Database.GetUSR().
		/// </summary>
		protected override void FillParametersInsert(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add(_CodigoProcessamento);
			Parameters.Add(_CodigoResposta);
			Parameters.Add(GetValidDateTime(_DataTransaccaoCliente));
			Parameters.Add((int)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_IdentificacaoSIBS);
			Parameters.Add(_IdentificacaoTerminal);
			Parameters.Add(_IdentificacaoTransaccao);
			Parameters.Add(_LocalidadeTerminal);
			Parameters.Add(_ModoEnvio);
			Parameters.Add(_MontantePago);
			Parameters.Add(_NumeroIdentificacao);
			Parameters.Add(_NumeroSIBS);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_ReferenciaPagamento);
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_Tarifa);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(_TipoTerminal);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the same 21 values in the same order as the insert list, then ID as the 22nd. The
		/// shared prefix must match FillProperties in both methods.
		/// </summary>
		protected override void FillParametersUpdate(System.Collections.Generic.List<object> Parameters) {

			Parameters.Add(_CodigoProcessamento);
			Parameters.Add(_CodigoResposta);
			Parameters.Add(GetValidDateTime(_DataTransaccaoCliente));
			Parameters.Add((int)deleted);
			Parameters.Add(_ExternalID);
			Parameters.Add(_IdentificacaoSIBS);
			Parameters.Add(_IdentificacaoTerminal);
			Parameters.Add(_IdentificacaoTransaccao);
			Parameters.Add(_LocalidadeTerminal);
			Parameters.Add(_ModoEnvio);
			Parameters.Add(_MontantePago);
			Parameters.Add(_NumeroIdentificacao);
			Parameters.Add(_NumeroSIBS);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_refDocumento);
			Parameters.Add(_ReferenciaPagamento);
			Parameters.Add(SetReference(_refMBProcessamento));
			Parameters.Add(_Tarifa);
			Parameters.Add(_TipoRegisto);
			Parameters.Add(_TipoTerminal);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}


		/// <summary>
		/// ID sits at column 5, between ExternalID and IdentificacaoSIBS. UPD sits at 21, between
		/// TipoTerminal and USR. As a result, the persisted columns after ExternalID shift by one
		/// relative to the parameter list, and USR shifts by two. For example, PC is parameter 13
		/// when writing but column 14 when reading. Always returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) {
			_CodigoProcessamento = dr.GetInt32(0);
			_CodigoResposta = dr.GetInt32(1);
			_DataTransaccaoCliente = dr.GetDateTime(2);
			_deleted = (Deleteds)dr.GetInt32(3);
			_ExternalID = dr.GetString(4);
			_ID = dr.GetInt64(5);
			_IdentificacaoSIBS = dr.GetInt32(6);
			_IdentificacaoTerminal = dr.GetInt32(7);
			_IdentificacaoTransaccao = dr.GetInt32(8);
			_LocalidadeTerminal = dr.GetString(9);
			_ModoEnvio = dr.GetInt32(10);
			// MontantePago (column 11) and Tarifa (column 18) are read with GetDecimal, matching
			// their decimal entries in FillTypes.
			_MontantePago = dr.GetDecimal(11);
			_NumeroIdentificacao = dr.GetString(12);
			_NumeroSIBS = dr.GetInt32(13);
			_PC = dr.GetInt64(14);
			_refDocumento = dr.GetInt64(15);
			_ReferenciaPagamento = dr.GetString(16);
			_refMBProcessamento = dr.GetInt64(17);
			_Tarifa = dr.GetDecimal(18);
			_TipoRegisto = dr.GetString(19);
			_TipoTerminal = dr.GetString(20);
			_UPD = dr.GetDateTime(21);
			_USR = dr.GetInt64(22);
			return true;
		}

		/// <summary>
		/// Position i names value i of FillParametersInsert. For example, index 14 is refDocumento
		/// and index 16 is refMBProcessamento.
		/// </summary>
		protected override void FillProperties(System.Collections.Generic.List<string> propriedades) {

			propriedades.Add("CodigoProcessamento");
			propriedades.Add("CodigoResposta");
			propriedades.Add("DataTransaccaoCliente");
			propriedades.Add("deleted");
			propriedades.Add("ExternalID");
			propriedades.Add("IdentificacaoSIBS");
			propriedades.Add("IdentificacaoTerminal");
			propriedades.Add("IdentificacaoTransaccao");
			propriedades.Add("LocalidadeTerminal");
			propriedades.Add("ModoEnvio");
			propriedades.Add("MontantePago");
			propriedades.Add("NumeroIdentificacao");
			propriedades.Add("NumeroSIBS");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("ReferenciaPagamento");
			propriedades.Add("refMBProcessamento");
			propriedades.Add("Tarifa");
			propriedades.Add("TipoRegisto");
			propriedades.Add("TipoTerminal");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Parallel to FillProperties: index 10 (MontantePago) and index 17 (Tarifa) are decimal.
		/// Indexes 13 (PC), 14 (refDocumento), 16 (refMBProcessamento) and 20 (USR) are long.
		/// </summary>
		protected override void FillTypes(System.Collections.Generic.List<System.Type> tipos) {

			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(System.DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}


	}
}
