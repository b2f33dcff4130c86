/*
 * Maps rows of five record types onto abstract entity classes and loads typed collections of them
 * through named stored procedures. Each entity keeps one private field per column and exposes it
 * through a property. It then works with its base class through paired callbacks.
 * FillParametersInsert and FillParametersUpdate build a positional parameter list, FillProperties
 * and FillTypes give the matching column names and types, and InitFromReader fills the fields from
 * a result row by ordinal. Each list class only picks a procedure name and an argument array and
 * hands them to LoadFromSP. In every entity with an ID, one alphabetical column order runs through
 * all these callbacks, so a column moved in one must move in all.
 */
using System;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// One row linking a product to an establishment with a decimal price. ID and deleted override
	/// base members; the other columns are virtual properties that derived classes may override.
	/// </summary>
	[Serializable]
	public abstract class tblProdutoPrecoEstabelecimento : DBEntityBase<Sige3Database>
	{
		#region Member Variables
		/// <summary>
		/// Zero until a row is read or the value is set. The insert list never sends it; the update
		/// list appends it last to identify the row.
		/// </summary>
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		/// <summary>
		/// Defaults to 1 January 1800 and is filled only by InitFromReader. Neither parameter list
		/// nor FillProperties includes UPD, so setting it changes nothing these callbacks send.
		/// </summary>
		private DateTime _UPD = new DateTime(1800,1,1);
		/// <summary>
		/// USR and PC are read back from the row, but both parameter lists take Database.GetUSR()
		/// and Database.GetPC() instead. Values set on these properties are therefore not what
		/// these callbacks write.
		/// </summary>
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refProduto = 0;
		private Int64 _refEstabelecimento = 0;
		private decimal _Preco = (decimal)0.0;
		#endregion
		#region Constructors

		/// <summary>
		/// Hands the database to the base constructor; the parameter callbacks later call GetPC()
		/// and GetUSR() on that same Database.
		/// </summary>
		public tblProdutoPrecoEstabelecimento(Sige3Database Database) : base(Database) { }

		#endregion
		#region Public Properties

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}

		public virtual Int64 refEstabelecimento
		{
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}

		public virtual decimal Preco
		{
			get { return _Preco; }
			set { _Preco = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Builds six insert values in the order deleted, PC, Preco, refEstabelecimento,
		/// refProduto, USR, and FillProperties and FillTypes repeat that order index for index.
		/// deleted is cast to int, so it travels as the enum's numeric value.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_refEstabelecimento);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Sends the same six values as the insert, then ID as a seventh entry at index 6.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Preco);
			Parameters.Add(_refEstabelecimento);
			Parameters.Add(_refProduto);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads eight columns by ordinal, from 0 deleted to 7 USR, including ID at 1 and UPD at 6,
		/// which the parameter lists never send. A result set in another column order would land
		/// values in the wrong fields or fail in the typed getters. Returns true in every case.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{ 
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = (Int64)dr.GetInt64(1);
			_PC = (Int64)dr.GetInt64(2);
			_Preco = dr.GetDecimal(3);
			_refEstabelecimento = (Int64)dr.GetInt64(4);
			_refProduto = (Int64)dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = (Int64)dr.GetInt64(7);
			return true;
		}

		/// <summary>
		/// Lists column names in parameter order, without ID or UPD; entry i here matches entry i
		/// of FillTypes and of the insert list.
		/// </summary>
		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("deleted");	
			propriedades.Add("PC");	
			propriedades.Add("Preco");	
			propriedades.Add("refEstabelecimento");	
			propriedades.Add("refProduto");	
			propriedades.Add("USR");	
		}

		/// <summary>
		/// deleted is typed int rather than Deleteds, matching its cast in the parameter lists. PC
		/// and USR are the Int64 entries at indexes 1 and 5.
		/// </summary>
		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion
	}

	/// <summary>
	/// class tblProdutoPrecoEstabelecimentoList
	/// 
	/// </summary>
	[Serializable]
	public abstract class tblProdutoPrecoEstabelecimentoList<T>:DBEntityListBase<T, Sige3Database> where T:tblProdutoPrecoEstabelecimento
	{
		/// <summary>
		/// Binds the list to the given Sige3Database through the base constructor.
		/// </summary>
		public tblProdutoPrecoEstabelecimentoList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// Fills the list through LoadFromSP, with the product ID as the procedure's only argument.
		/// </summary>
		public void SelectByProduto(Int64 ProdutoID)
		{
			LoadFromSP("tblProdutoPrecoEstabelecimento_clist_SelectByProduto", new object[] { ProdutoID } );
		}
		/// <summary>
		/// Passes the product ID first and the establishment ID second, which is the positional
		/// order the procedure receives them in.
		/// </summary>
		public void SelectByProdutoEstabelecimento(Int64 ProdutoID, Int64 Estabelecimento)
		{
			LoadFromSP("tblProdutoPrecoEstabelecimento_clist_SelectByProdutoEstabelecimento", new object[] { ProdutoID, Estabelecimento } );
		}

	}

	/// <summary>
	/// A stock count for a refProduto and refArmazem pair, held as a double. It has no ID, no
	/// deleted flag and no parameter callbacks, and it derives from DBEBase rather than
	/// DBEntityBase.
	/// </summary>
	[Serializable()]
	public abstract class tblProdutoStockArmazem:DBEBase<Sige3Database>
	{
		#region Member Variables
		private Int64 _refProduto = 0;
		private Int64 _refArmazem = 0;
		private double _ContagemStock = 0;
		#endregion
		#region Constructors

		public tblProdutoStockArmazem(Sige3Database Database) : base(Database) { }

		#endregion
		#region Public Properties

		public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}

		public virtual Int64 refArmazem
		{
			get { return _refArmazem; }
			set { _refArmazem = value; }
		}

		public virtual double ContagemStock
		{
			get { return _ContagemStock; }
			set { _ContagemStock = value; }
		}

		#endregion

		#region Protected Methods
		
		/// <summary>
		/// Reads refProduto, refArmazem and ContagemStock from ordinals 0, 1 and 2. FillProperties
		/// and FillTypes instead list ContagemStock first and refProduto last, so the reader
		/// ordinals and those indexes follow different orders.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{ 
			_refProduto = (Int64)dr.GetInt64(0);
			_refArmazem = (Int64)dr.GetInt64(1);
			_ContagemStock = dr.GetDouble(2);
			return true;
		}
		
		/// <summary>
		/// The names ContagemStock, refArmazem and refProduto line up index for index with the
		/// double, Int64, Int64 entries of FillTypes.
		/// </summary>
		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("ContagemStock");	
			propriedades.Add("refArmazem");	
			propriedades.Add("refProduto");	
		}

		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(double));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
		}
		#endregion
	}

	/// <summary>
	/// class tblProdutoStockArmazemList
	/// 
	/// </summary>
	[Serializable]
	public abstract class tblProdutoStockArmazemList<T>:DBViewBase<T, Sige3Database> where T:tblProdutoStockArmazem
	{
		/// <summary>
		/// Derives from DBViewBase rather than DBEntityListBase, unlike the other list classes
		/// here.
		/// </summary>
		public tblProdutoStockArmazemList(Sige3Database Database) : base(Database) { }
		

		/// <summary>
		/// Loads rows for one warehouse ID and one date; the DateTime goes to the procedure exactly
		/// as given, second after the ID.
		/// </summary>
		public void SelectByArmazemAndDate(Int64 ArmazemId, DateTime Data)
		{
			LoadFromSP("tblProdutoStockArmazem_clist_SelectByArmazemAndDate", new object[] { ArmazemId,Data } );
		}


	}

	/// <summary>
	/// A row holding SerialNumber and Nome, plus the same ID, deleted, UPD, USR and PC columns as
	/// the other entities with an ID.
	/// </summary>
	[Serializable]
	public abstract class tblREAPRVM : DBEntityBase<Sige3Database>
	{
		#region Member Variables
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		/// <summary>
		/// Strings default to empty rather than null, so a new instance sends empty text for
		/// SerialNumber and Nome until they are set.
		/// </summary>
		private string _SerialNumber = "";
		private string _Nome = "";
		#endregion
		#region Constructors

		public tblREAPRVM(Sige3Database Database) : base(Database) { }

		#endregion
		#region Public Properties

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual string SerialNumber
		{
			get { return _SerialNumber; }
			set { _SerialNumber = value; }
		}

		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Builds five values in the order deleted, Nome, PC, SerialNumber, USR. PC and USR come
		/// from the Database at call time, not from the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SerialNumber);
			Parameters.Add(Database.GetUSR());
		}

		/// <summary>
		/// Appends ID after the five insert values, at index 5.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Nome);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_SerialNumber);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads seven ordinals, from 0 deleted to 6 USR, with ID at 1 and UPD at 5. GetString at 2
		/// and 4 fills the two text fields straight from the row.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{ 
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = (Int64)dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = (Int64)dr.GetInt64(3);
			_SerialNumber = dr.GetString(4);
			_UPD = dr.GetDateTime(5);
			_USR = (Int64)dr.GetInt64(6);
			return true;
		}

		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("deleted");	
			propriedades.Add("Nome");	
			propriedades.Add("PC");	
			propriedades.Add("SerialNumber");	
			propriedades.Add("USR");	
		}

		/// <summary>
		/// The two string entries at indexes 1 and 3 match Nome and SerialNumber in FillProperties.
		/// </summary>
		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
		}
		#endregion
	}

	/// <summary>
	/// class tblREAPRVMList
	/// 
	/// </summary>
	[Serializable]
	public abstract class tblREAPRVMList<T>:DBEntityListBase<T, Sige3Database> where T:tblREAPRVM
	{
		public tblREAPRVMList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// Passes the serial number as the single argument of the lookup procedure.
		/// </summary>
		public void SelectRowBySerialNumber(string SerialNumber)
		{
			LoadFromSP("tblREAPRVM_clist_SelectRowBySerialNumber", new object[] { SerialNumber } );
		}

	}

	/// <summary>
	/// A transaction row tied to other rows by refREAPRVM, refDocumento, refCartao and
	/// refUtilizador. It carries a decimal Valor, an int TransactionStatus, a TransactionID, a
	/// Serial and Obs text.
	/// </summary>
	[Serializable]
	public abstract class tblREAPTransaction : DBEntityBase<Sige3Database>
	{
		#region Member Variables
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private string _Serial = "";
		/// <summary>
		/// Data shares the 1 January 1800 default with UPD. Unlike UPD, Data is sent, after passing
		/// through GetValidDateTime.
		/// </summary>
		private DateTime _Data = new DateTime(1800,1,1);
		private Int64 _refREAPRVM = 0;
		private Int64 _TransactionID = 0;
		private decimal _Valor = (decimal)0.0;
		private Int64 _refDocumento = 0;
		/// <summary>
		/// TransactionStatus is a plain int rather than an enum, and it is written and read as an
		/// int.
		/// </summary>
		private int _TransactionStatus = 0;
		private Int64 _refCartao = 0;
		private Int64 _refUtilizador = 0;
		private string _Obs = "";
		#endregion
		#region Constructors

		public tblREAPTransaction(Sige3Database Database) : base(Database) { }

		#endregion
		#region Public Properties

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual string Serial
		{
			get { return _Serial; }
			set { _Serial = value; }
		}

		public virtual DateTime Data
		{
			get { return _Data; }
			set { _Data = value; }
		}

		public virtual Int64 refREAPRVM
		{
			get { return _refREAPRVM; }
			set { _refREAPRVM = value; }
		}

		public virtual Int64 TransactionID
		{
			get { return _TransactionID; }
			set { _TransactionID = value; }
		}

		public virtual decimal Valor
		{
			get { return _Valor; }
			set { _Valor = value; }
		}

		public virtual Int64 refDocumento
		{
			get { return _refDocumento; }
			set { _refDocumento = value; }
		}

		public virtual int TransactionStatus
		{
			get { return _TransactionStatus; }
			set { _TransactionStatus = value; }
		}

		public virtual Int64 refCartao
		{
			get { return _refCartao; }
			set { _refCartao = value; }
		}

		public virtual Int64 refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public virtual string Obs
		{
			get { return _Obs; }
			set { _Obs = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Builds thirteen values in alphabetical column order. Data passes through
		/// GetValidDateTime and the four ref columns through SetReference, while TransactionID,
		/// also an Int64, is added unchanged.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCartao));
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refREAPRVM));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Serial);
			Parameters.Add(_TransactionID);
			Parameters.Add(_TransactionStatus);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
		}

		/// <summary>
		/// Sends the same thirteen values as the insert, then ID at index 13.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Obs);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refCartao));
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refREAPRVM));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_Serial);
			Parameters.Add(_TransactionID);
			Parameters.Add(_TransactionStatus);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_Valor);
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads fifteen ordinals, from 0 Data to 14 Valor. ID at 2 and UPD at 12 sit between the
		/// sent columns, so reader ordinals differ from parameter indexes: Valor is parameter 12
		/// but ordinal 14, and Obs is parameter 2 but ordinal 3.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{ 
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = (Int64)dr.GetInt64(2);
			_Obs = dr.GetString(3);
			_PC = (Int64)dr.GetInt64(4);
			_refCartao = (Int64)dr.GetInt64(5);
			_refDocumento = (Int64)dr.GetInt64(6);
			_refREAPRVM = (Int64)dr.GetInt64(7);
			_refUtilizador = (Int64)dr.GetInt64(8);
			_Serial = dr.GetString(9);
			_TransactionID = (Int64)dr.GetInt64(10);
			_TransactionStatus = dr.GetInt32(11);
			_UPD = dr.GetDateTime(12);
			_USR = (Int64)dr.GetInt64(13);
			_Valor = dr.GetDecimal(14);
			return true;
		}

		/// <summary>
		/// Lists thirteen names that match the insert list index for index; ID and UPD are absent
		/// here too.
		/// </summary>
		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("Data");	
			propriedades.Add("deleted");	
			propriedades.Add("Obs");	
			propriedades.Add("PC");	
			propriedades.Add("refCartao");	
			propriedades.Add("refDocumento");	
			propriedades.Add("refREAPRVM");	
			propriedades.Add("refUtilizador");	
			propriedades.Add("Serial");	
			propriedades.Add("TransactionID");	
			propriedades.Add("TransactionStatus");	
			propriedades.Add("USR");	
			propriedades.Add("Valor");	
		}

		/// <summary>
		/// The ref columns at indexes 4 to 7 are typed Int64, the type their fields hold before
		/// SetReference is applied, and TransactionStatus at index 10 is int.
		/// </summary>
		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
		#endregion
	}

	/// <summary>
	/// class tblREAPTransactionList
	/// 
	/// </summary>
	[Serializable]
	public abstract class tblREAPTransactionList<T>:DBEntityListBase<T, Sige3Database> where T:tblREAPTransaction
	{
		public tblREAPTransactionList(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// The four single-ID lookups here each pass one reference value to its own procedure
		/// through LoadFromSP.
		/// </summary>
		public void SelectByrefREAPRVM(Int64 refREAPRVM)
		{
			LoadFromSP("tblREAPTransaction_SelectByrefREAPRVM", new object[] { refREAPRVM } );
		}
		public void SelectByrefDocumento(Int64 refDocumento)
		{
			LoadFromSP("tblREAPTransaction_SelectByrefDocumento", new object[] { refDocumento } );
		}
		public void SelectByrefCartao(Int64 refCartao)
		{
			LoadFromSP("tblREAPTransaction_SelectByrefCartao", new object[] { refCartao } );
		}
		public void SelectByrefUtilizador(Int64 refUtilizador)
		{
			LoadFromSP("tblREAPTransaction_SelectByrefUtilizador", new object[] { refUtilizador } );
		}
		/// <summary>
		/// Passes the start date first and the end date second, as the procedure's positional
		/// arguments.
		/// </summary>
		public void SelectRowByDatas(DateTime dataInicio, DateTime dataFim)
		{
			LoadFromSP("tblREAPTransaction_clist_SelectRowByDatas", new object[] { dataInicio, dataFim } );
		}
		/// <summary>
		/// Looks up by refREAPRVM and TransactionID together, in that order.
		/// </summary>
		public void SelectRowByrefREAPRVMTransactionID(Int64 refREAPRVM, Int64 TransactionID)
		{
			LoadFromSP("tblREAPTransaction_clist_SelectRowByrefREAPRVMTransactionID", new object[] { refREAPRVM, TransactionID } );
		}

	}

	/// <summary>
	/// A row holding the RefeicoesMarcadas, RefeicoesConsumidas and RefeicoesAnuladas counts, a
	/// CustoRefeicao, an IsMulta flag with ValorMulta, Restricoes text and ten ref fields.
	/// </summary>
	[Serializable]
	public abstract class tblRefeicao : DBEntityBase<Sige3Database>
	{
		#region Member Variables
		/// <summary>
		/// The column order used for persistence is set inside the callbacks below, not by the
		/// order in which these fields are declared.
		/// </summary>
		private int _RefeicoesMarcadas = 0;
		private int _RefeicoesConsumidas = 0;
		private Int64 _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private int _RefeicoesAnuladas = 0;
		private string _Restricoes = "";
		private DateTime _UPD = new DateTime(1800,1,1);
		private Int64 _USR = 0;
		private Int64 _PC = 0;
		private Int64 _refUtilizador = 0;
		private DateTime _DataRefeicao = new DateTime(1800,1,1);
		private Int64 _refTurma = 0;
		private Int64 _refEscalao = 0;
		private Int64 _refEstabelecimento = 0;
		private Int64 _refAnoLectivo = 0;
		private Int64 _refRefeitorio = 0;
		private Int64 _refPeriodo = 0;
		private Int64 _refProduto = 0;
		private decimal _CustoRefeicao = (decimal)0.0;
		/// <summary>
		/// IsMulta is sent as a bool and read with GetBoolean. ValorMulta is sent on every call,
		/// whatever IsMulta holds.
		/// </summary>
		private bool _IsMulta = false;
		private decimal _ValorMulta = (decimal)0.0;
		private Int64 _refUtilizadorClasse = 0;
		/// <summary>
		/// Like refCiclo and refUtilizadorClasse, this value is sent as a raw Int64, while the
		/// other eight ref fields pass through SetReference.
		/// </summary>
		private Int64 _IndetificadorRefeicao = 0;
		private Int64 _refCiclo = 0;
		#endregion
		#region Constructors

		/// <summary>
		/// Hands the database to the base constructor; the parameter callbacks use it for GetPC()
		/// and GetUSR().
		/// </summary>
		public tblRefeicao(Sige3Database Database) : base(Database) { }

		#endregion
		#region Public Properties

		public virtual int RefeicoesMarcadas
		{
			get { return _RefeicoesMarcadas; }
			set { _RefeicoesMarcadas = value; }
		}

		public virtual int RefeicoesConsumidas
		{
			get { return _RefeicoesConsumidas; }
			set { _RefeicoesConsumidas = value; }
		}

		public override Int64 ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		public virtual int RefeicoesAnuladas
		{
			get { return _RefeicoesAnuladas; }
			set { _RefeicoesAnuladas = value; }
		}

		public virtual string Restricoes
		{
			get { return _Restricoes; }
			set { _Restricoes = value; }
		}

		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		public virtual Int64 USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		public virtual Int64 PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		public virtual Int64 refUtilizador
		{
			get { return _refUtilizador; }
			set { _refUtilizador = value; }
		}

		public virtual DateTime DataRefeicao
		{
			get { return _DataRefeicao; }
			set { _DataRefeicao = value; }
		}

		public virtual Int64 refTurma
		{
			get { return _refTurma; }
			set { _refTurma = value; }
		}

		public virtual Int64 refEscalao
		{
			get { return _refEscalao; }
			set { _refEscalao = value; }
		}

		public virtual Int64 refEstabelecimento
		{
			get { return _refEstabelecimento; }
			set { _refEstabelecimento = value; }
		}

		public virtual Int64 refAnoLectivo
		{
			get { return _refAnoLectivo; }
			set { _refAnoLectivo = value; }
		}

		public virtual Int64 refRefeitorio
		{
			get { return _refRefeitorio; }
			set { _refRefeitorio = value; }
		}

		public virtual Int64 refPeriodo
		{
			get { return _refPeriodo; }
			set { _refPeriodo = value; }
		}

		public virtual Int64 refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}

		public virtual decimal CustoRefeicao
		{
			get { return _CustoRefeicao; }
			set { _CustoRefeicao = value; }
		}

		public virtual bool IsMulta
		{
			get { return _IsMulta; }
			set { _IsMulta = value; }
		}

		public virtual decimal ValorMulta
		{
			get { return _ValorMulta; }
			set { _ValorMulta = value; }
		}

		public virtual Int64 refUtilizadorClasse
		{
			get { return _refUtilizadorClasse; }
			set { _refUtilizadorClasse = value; }
		}

		public virtual Int64 IndetificadorRefeicao
		{
			get { return _IndetificadorRefeicao; }
			set { _IndetificadorRefeicao = value; }
		}

		public virtual Int64 refCiclo
		{
			get { return _refCiclo; }
			set { _refCiclo = value; }
		}

		#endregion

		#region Protected Methods

		/// <summary>
		/// Builds twenty-two values in alphabetical column order. For example, DataRefeicao at
		/// index 1 goes through GetValidDateTime, refCiclo at index 7 is added as is, and
		/// refEscalao at index 11 goes through SetReference.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(_CustoRefeicao);
			Parameters.Add(GetValidDateTime(_DataRefeicao));
			Parameters.Add((int)deleted);
			Parameters.Add(_IndetificadorRefeicao);
			Parameters.Add(_IsMulta);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(_refCiclo);
			Parameters.Add(_RefeicoesAnuladas);
			Parameters.Add(_RefeicoesConsumidas);
			Parameters.Add(_RefeicoesMarcadas);
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_refUtilizadorClasse);
			Parameters.Add(_Restricoes);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorMulta);
		}

		/// <summary>
		/// Sends the same twenty-two values as the insert, with ID as the twenty-third at index 22.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(_CustoRefeicao);
			Parameters.Add(GetValidDateTime(_DataRefeicao));
			Parameters.Add((int)deleted);
			Parameters.Add(_IndetificadorRefeicao);
			Parameters.Add(_IsMulta);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refAnoLectivo));
			Parameters.Add(_refCiclo);
			Parameters.Add(_RefeicoesAnuladas);
			Parameters.Add(_RefeicoesConsumidas);
			Parameters.Add(_RefeicoesMarcadas);
			Parameters.Add(SetReference(_refEscalao));
			Parameters.Add(SetReference(_refEstabelecimento));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(SetReference(_refRefeitorio));
			Parameters.Add(SetReference(_refTurma));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(_refUtilizadorClasse);
			Parameters.Add(_Restricoes);
			Parameters.Add(Database.GetUSR());
			Parameters.Add(_ValorMulta);
			Parameters.Add(ID);
		}

		/// <summary>
		/// Reads twenty-four ordinals, 0 to 23, including ID at 3 and UPD at 21, which are never
		/// sent. From IndetificadorRefeicao on, each ordinal is one past its parameter index up to
		/// Restricoes, and two past after UPD. For example, refCiclo is parameter 7 but ordinal 8,
		/// and USR is parameter 20 but ordinal 22.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr) 
		{ 
			_CustoRefeicao = dr.GetDecimal(0);
			_DataRefeicao = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = (Int64)dr.GetInt64(3);
			_IndetificadorRefeicao = (Int64)dr.GetInt64(4);
			_IsMulta = dr.GetBoolean(5);
			_PC = (Int64)dr.GetInt64(6);
			_refAnoLectivo = (Int64)dr.GetInt64(7);
			_refCiclo = (Int64)dr.GetInt64(8);
			_RefeicoesAnuladas = dr.GetInt32(9);
			_RefeicoesConsumidas = dr.GetInt32(10);
			_RefeicoesMarcadas = dr.GetInt32(11);
			_refEscalao = (Int64)dr.GetInt64(12);
			_refEstabelecimento = (Int64)dr.GetInt64(13);
			_refPeriodo = (Int64)dr.GetInt64(14);
			_refProduto = (Int64)dr.GetInt64(15);
			_refRefeitorio = (Int64)dr.GetInt64(16);
			_refTurma = (Int64)dr.GetInt64(17);
			_refUtilizador = (Int64)dr.GetInt64(18);
			_refUtilizadorClasse = (Int64)dr.GetInt64(19);
			_Restricoes = dr.GetString(20);
			_UPD = dr.GetDateTime(21);
			_USR = (Int64)dr.GetInt64(22);
			_ValorMulta = dr.GetDecimal(23);
			return true;
		}

		/// <summary>
		/// Lists twenty-two names that match the insert list and FillTypes index for index. A new
		/// column has to take the same position here, in both parameter lists, in FillTypes and,
		/// shifted for ID and UPD, in InitFromReader.
		/// </summary>
		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("CustoRefeicao");	
			propriedades.Add("DataRefeicao");	
			propriedades.Add("deleted");	
			propriedades.Add("IndetificadorRefeicao");	
			propriedades.Add("IsMulta");	
			propriedades.Add("PC");	
			propriedades.Add("refAnoLectivo");	
			propriedades.Add("refCiclo");	
			propriedades.Add("RefeicoesAnuladas");	
			propriedades.Add("RefeicoesConsumidas");	
			propriedades.Add("RefeicoesMarcadas");	
			propriedades.Add("refEscalao");	
			propriedades.Add("refEstabelecimento");	
			propriedades.Add("refPeriodo");	
			propriedades.Add("refProduto");	
			propriedades.Add("refRefeitorio");	
			propriedades.Add("refTurma");	
			propriedades.Add("refUtilizador");	
			propriedades.Add("refUtilizadorClasse");	
			propriedades.Add("Restricoes");	
			propriedades.Add("USR");	
			propriedades.Add("ValorMulta");	
		}

		/// <summary>
		/// The three int entries at indexes 8 to 10 are the Refeicoes counts, the bool at index 4
		/// is IsMulta, and deleted at index 2 is int to match its cast.
		/// </summary>
		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(string));
			tipos.Add(typeof(Int64));
			tipos.Add(typeof(decimal));
		}
		#endregion
	}
}
