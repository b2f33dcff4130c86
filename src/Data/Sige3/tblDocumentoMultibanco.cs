using System;
using System.Collections.Generic;
using System.Text;
using QuabeLor.Data;
using QuabeLor.Data.Sige3;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Class representing an entity of the table 'tblDocumentoMultibanco'.
	/// </summary>
	[Serializable]
	public abstract class tblDocumentoMultibanco : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Fields start at zero, empty string or 1800-01-01, so a new instance holds no null
		/// strings. 1800-01-01 is the unset value for every DateTime field in these classes.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// UPD is set only by InitFromReader. Neither parameter list sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 01, 01);
		/// <summary>
		/// _PC and _USR are read back from the database but never written. Both parameter lists
		/// take GetPC() and GetUSR() from the database object instead, so setting PC or USR has no
		/// effect on a save.
		/// </summary>
		private long _PC = 0;
		private long _USR = 0;
		private string _Referencia = "";
		private long _refTerceiro = 0;
		private long _refDocumento = 0;
		private decimal _Valor = 0;
		private int _Estado = 0;
		private string _Entidade = "";
		private DateTime _DataValidade = new DateTime(1800, 01, 01);
		private DateTime _DataEmissao = new DateTime(1800, 01, 01);
		private string _TransactionId = "";

		/// <summary>
		/// Constructor.
		/// </summary>
		public tblDocumentoMultibanco(Sige3Database Database)
			: base(Database)
		{
			
		}

		/// <summary>
		/// Public Property to get and set the ID. This is the primary key.
		/// </summary>
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Public Property to get and set the deleted.
		/// </summary>
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		/// <summary>
		/// Public Property to get and set the UPD.
		/// </summary>
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		/// <summary>
		/// Public Property to get and set the PC.
		/// </summary>
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		/// <summary>
		/// Public Property to get and set the USR.
		/// </summary>
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		/// <summary>
		/// Public Property to get and set the Referencia.
		/// </summary>
		public virtual string Referencia
		{
			get { return _Referencia; }
			set { _Referencia = value; }
		}

		/// <summary>
		/// Public Property to get and set the refTerceiro.
		/// </summary>
		public virtual long refTerceiro
		{
			get { return _refTerceiro; }
			set { _refTerceiro = value; }
		}

		/// <summary>
		/// Public Property to get and set the refDocumento.
		/// </summary>
		public virtual long refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}

		/// <summary>
		/// Public Property to get and set the Valor.
		/// </summary>
		public virtual decimal Valor
		{
			get { return _Valor; }
			set { _Valor = value; }
		}

		/// <summary>
		/// Public Property to get and set the Estado.
		/// </summary>
		public virtual int Estado
		{
			get { return _Estado; }
			set { _Estado = value; }
		}

		/// <summary>
		/// Public Property to get and set the Entidade.
		/// </summary>
		public virtual string Entidade
		{
			get { return _Entidade; }
			set { _Entidade = value; }
		}

		/// <summary>
		/// Public Property to get and set the DataValidade.
		/// </summary>
		public virtual DateTime DataValidade
		{
			get { return _DataValidade; }
			set { _DataValidade = value; }
		}

		/// <summary>
		/// Public Property to get and set the DataEmissao.
		/// </summary>
		public virtual DateTime DataEmissao
		{
			get { return _DataEmissao; }
			set { _DataEmissao = value; }
		}

		/// <summary>
		/// Public Property to get and set the TransactionId.
		/// </summary>
		public virtual string TransactionId
		{
			get { return _TransactionId; }
			set { _TransactionId = value; }
		}

		/// <summary>
		/// Generated method call for: protected override void FillParametersInsert(List<object> Parameters).
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Properties
			Parameters.Add(GetValidDateTime(_DataEmissao)); // DataEmissao
			// Values go by position in alphabetical column order, case ignored, with ID and UPD
			// left out, 12 values in all. DataEmissao is first, and it and DataValidade pass
			// through GetValidDateTime rather than raw.
			Parameters.Add(GetValidDateTime(_DataValidade)); // DataValidade
			// The enum goes as its int value, matching the int listed for deleted in FillTypes.
			Parameters.Add(((int)deleted)); // deleted
			Parameters.Add(_Entidade); // Entidade
			Parameters.Add(_Estado); // Estado
			// These are the current values from the database object, not the PC property.
			Parameters.Add(base.Database.GetPC()); // PC
			Parameters.Add(_refDocumento); // refDocumento
			Parameters.Add(_Referencia); // Referencia
			Parameters.Add(_refTerceiro); // refTerceiro
			Parameters.Add(_TransactionId); // TransactionId
			Parameters.Add(base.Database.GetUSR()); // USR
			Parameters.Add(_Valor); // Valor
		}

		/// <summary>
		/// Generated method call for: protected override void FillParametersUpdate(List<object> Parameters).
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			// Properties
			Parameters.Add(GetValidDateTime(_DataEmissao)); // DataEmissao
			Parameters.Add(GetValidDateTime(_DataValidade)); // DataValidade
			// The update list keeps the same 12 values in the same order as the insert list. Only
			// the trailing key differs.
			Parameters.Add(((int)deleted)); // deleted
			Parameters.Add(_Entidade); // Entidade
			Parameters.Add(_Estado); // Estado
			Parameters.Add(base.Database.GetPC()); // PC
			Parameters.Add(_refDocumento); // refDocumento
			Parameters.Add(_Referencia); // Referencia
			Parameters.Add(_refTerceiro); // refTerceiro
			Parameters.Add(_TransactionId); // TransactionId
			Parameters.Add(base.Database.GetUSR()); // USR
			Parameters.Add(_Valor); // Valor
			// The key goes last, as the 13th parameter, after all column values.
			Parameters.Add(ID); // ID - Primary Key
		}

		/// <summary>
		/// Generated method call for: protected override bool InitFromReader(IMioDataReader dr).
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader ordinals also follow alphabetical order but include ID (5) and UPD (11), so
			// 14 columns are read. They do not line up with the FillProperties indexes: ordinal 5
			// is ID, while property index 5 is PC.
			_DataEmissao = dr.GetDateTime(0);
			_DataValidade = dr.GetDateTime(1);
			// The Int32 is cast straight to Deleteds. A C# enum cast accepts any int, so an
			// unlisted value is kept rather than rejected.
			_deleted = (Deleteds)dr.GetInt32(2);
			_Entidade = dr.GetString(3);
			_Estado = dr.GetInt32(4);
			_ID = dr.GetInt64(5);
			_PC = dr.GetInt64(6);
			_refDocumento = dr.GetInt64(7);
			_Referencia = dr.GetString(8);
			_refTerceiro = dr.GetInt64(9);
			_TransactionId = dr.GetString(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			_Valor = dr.GetDecimal(13);
			return true;
		}

		/// <summary>
		/// Generated method call for: protected override void FillProperties(List<string> propriedades).
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			// Names and indexes follow the insert parameter order, not the reader ordinals.
			// FillTypes must list the same 12 entries in the same order.
			propriedades.Add("DataEmissao"); // 0
			propriedades.Add("DataValidade"); // 1
			propriedades.Add("deleted"); // 2
			propriedades.Add("Entidade"); // 3
			propriedades.Add("Estado"); // 4
			propriedades.Add("PC"); // 5
			propriedades.Add("refDocumento"); // 6
			propriedades.Add("Referencia"); // 7
			propriedades.Add("refTerceiro"); // 8
			propriedades.Add("TransactionId"); // 9
			propriedades.Add("USR"); // 10
			propriedades.Add("Valor"); // 11
		}

		/// <summary>
		/// Generated method call for: protected override void FillTypes(List<Type> tipos);
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			// Each entry is the type of the FillProperties name at the same index. deleted is int,
			// not Deleteds, matching the cast used on insert.
			tipos.Add(typeof(DateTime)); // DataEmissao
			tipos.Add(typeof(DateTime)); // DataValidade
			tipos.Add(typeof(int)); // deleted
			tipos.Add(typeof(string)); // Entidade
			tipos.Add(typeof(int)); // Estado
			tipos.Add(typeof(long)); // PC
			tipos.Add(typeof(long)); // refDocumento
			tipos.Add(typeof(string)); // Referencia
			tipos.Add(typeof(long)); // refTerceiro
			tipos.Add(typeof(string)); // TransactionId
			tipos.Add(typeof(long)); // USR
			tipos.Add(typeof(decimal)); // Valor
		}
	}

	/// <summary>
	/// Table 'tblDocumentoMultibanco'.
	/// </summary>
	[Serializable()]
	public abstract class tblDocumentoMultibancoList<T> : DBEntityListBase<T, Sige3Database> where T : tblDocumentoMultibanco
	{
        /// <summary>
        /// Constructor.
        /// </summary>
        public tblDocumentoMultibancoList(Sige3Database Database)
            : base(Database)
        {
        }

        /// <summary>
        ///  Method 'SelectRowByDocumento'.
        /// </summary>
        public void SelectRowByDocumento(System.Int64 docid)
        {
            // The document id is the only argument.
            LoadFromSP("tblDocumentoMultibanco_clist_SelectRowByDocumento", docid);
        }

        /// <summary>
        ///  Method 'SelectRowByEntidadeReferencia'.
        /// </summary>
        public void SelectRowByEntidadeReferencia(System.String entidade, System.String refencia)
        {
            // Both arguments are strings, with the entity first and the reference second. Swapping
            // them compiles without warning.
            LoadFromSP("tblDocumentoMultibanco_clist_SelectRowByEntidadeReferencia", entidade, refencia);
        }

        /// <summary>
        ///  Method 'SelectRowByEstado'.
        /// </summary>
        public void SelectRowByEstado(System.Int32 estado)
        {
            LoadFromSP("tblDocumentoMultibanco_clist_SelectRowByEstado", estado);
        }

        /// <summary>
        ///  Method 'SelectRowByTransactionId'.
        /// </summary>
        public void SelectRowByTransactionId(System.String transactionId)
        {
            LoadFromSP("tblDocumentoMultibanco_clist_SelectRowByTransactionId", transactionId);
        }

        /// <summary>
        ///  Method 'SelectRowByTransactionNotNull'.
        /// </summary>
        public void SelectRowByTransactionNotNull(System.Boolean filterByTransactionId)
        {
            // The single Boolean is passed as is, and the procedure alone gives it meaning.
            LoadFromSP("tblDocumentoMultibanco_clist_SelectRowByTransactionNotNull", filterByTransactionId);
        }
	}
}
