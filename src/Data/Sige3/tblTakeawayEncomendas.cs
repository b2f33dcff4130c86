/*
 * Maps one take-away order row (date, pickup time, state, emitted flag and four references) to and
 * from stored-procedure calls. InitFromReader loads all thirteen columns by fixed ordinal.
 * FillParametersInsert sends eleven values in the order of FillProperties, and
 * FillParametersUpdate sends the same eleven plus ID last. FillProperties and FillTypes form two
 * parallel eleven-entry lists that leave out ID and UPD. On write, PC and USR come from Database
 * rather than from the object, and UPD is only ever read.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;

	/// <summary>
	/// Row of tblTakeawayEncomendas: a take-away order of a user for a date and meal period, picked up at a take-away post.
	/// </summary>
	[Serializable]
	public abstract class tblTakeawayEncomendas : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private Deleteds _deleted = Deleteds.NotDeleted;

		private bool _Emitido = false;

		/// <summary>
		/// Estado is a plain int with no enum or range check here; the list class selects on it
		/// through SelectRowByEstado.
		/// </summary>
		private int _Estado = 0;

		/// <summary>
		/// HoraRecolha is a full DateTime kept apart from Data, and like Data it holds a fixed
		/// early default until it is loaded or set.
		/// </summary>
		private DateTime _HoraRecolha = new DateTime(1800, 1, 1);

		private long _PC = 0;

		private long _refDocumento = 0;

		private long _refPeriodo = 0;

		private long _refPosto = 0;

		private long _refUtilizador = 0;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		public tblTakeawayEncomendas(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
		}

		public virtual bool Emitido
		{
			get {return _Emitido;}
			set {_Emitido = value;}
		}

		public virtual int Estado
		{
			get {return _Estado;}
			set {_Estado = value;}
		}

		public virtual DateTime HoraRecolha
		{
			get {return _HoraRecolha;}
			set {_HoraRecolha = value;}
		}

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refDocumento
		{
			get {return _refDocumento;}
			set {_refDocumento = value;}
		}

		public virtual long refPeriodo
		{
			get {return _refPeriodo;}
			set {_refPeriodo = value;}
		}

		public virtual long refPosto
		{
			get {return _refPosto;}
			set {_refPosto = value;}
		}

		public virtual long refUtilizador
		{
			get {return _refUtilizador;}
			set {_refUtilizador = value;}
		}

		public virtual DateTime UPD
		{
			get {return _UPD;}
			set {_UPD = value;}
		}

		public virtual long USR
		{
			get {return _USR;}
			set {_USR = value;}
		}

		/// <summary>
		/// Order must match the insert procedure: Data, deleted, Emitido, Estado, HoraRecolha, PC, refDocumento, refPeriodo, refPosto, refUtilizador, USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Both dates are passed through GetValidDateTime rather than sent raw, while Emitido
			// and Estado are added as they are.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Emitido);
			Parameters.Add(_Estado);
			Parameters.Add(GetValidDateTime(_HoraRecolha));
			// PC is taken from Database.GetPC() at save time, not from the PC property.
			Parameters.Add(Database.GetPC());
			// All four references are wrapped by SetReference, in the order refDocumento,
			// refPeriodo, refPosto, refUtilizador.
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(_Emitido);
			Parameters.Add(_Estado);
			Parameters.Add(GetValidDateTime(_HoraRecolha));
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refDocumento));
			Parameters.Add(SetReference(_refPeriodo));
			Parameters.Add(SetReference(_refPosto));
			Parameters.Add(SetReference(_refUtilizador));
			Parameters.Add(Database.GetUSR());
			// The update reuses the insert order exactly and appends ID, giving twelve values.
			Parameters.Add(ID);
		}

		/// <summary>
		/// Ordinals follow the column order Data, deleted, Emitido, Estado, HoraRecolha, ID, PC, refDocumento, refPeriodo, refPosto, refUtilizador, UPD, USR.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			// This column order differs from the write order only by ID at ordinal 5 and UPD at
			// ordinal 11, so a new column must get its own ordinal and every later index must
			// shift.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			// Emitido is read with GetBoolean, so the column must yield a boolean for this reader.
			_Emitido = dr.GetBoolean(2);
			_Estado = dr.GetInt32(3);
			_HoraRecolha = dr.GetDateTime(4);
			_ID = dr.GetInt64(5);
			_PC = dr.GetInt64(6);
			_refDocumento = dr.GetInt64(7);
			_refPeriodo = dr.GetInt64(8);
			_refPosto = dr.GetInt64(9);
			_refUtilizador = dr.GetInt64(10);
			_UPD = dr.GetDateTime(11);
			_USR = dr.GetInt64(12);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("Emitido");
			propriedades.Add("Estado");
			propriedades.Add("HoraRecolha");
			propriedades.Add("PC");
			propriedades.Add("refDocumento");
			propriedades.Add("refPeriodo");
			propriedades.Add("refPosto");
			propriedades.Add("refUtilizador");
			propriedades.Add("USR");
		}

		protected override void FillTypes(List<Type> tipos)
		{
			// Each entry pairs with the FillProperties name at the same index; for example, index
			// 4 is HoraRecolha as DateTime and index 5 is PC as long.
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}
}
