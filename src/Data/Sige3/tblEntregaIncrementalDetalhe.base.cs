/*
 * Maps one detail line of an incremental delivery onto an object. The line links a parent
 * delivery, a product, a document line and a delivery detail, and carries a quantity, a type and a
 * date. InitFromReader reads twelve reader columns by position. The insert method sends ten
 * values, and the update method sends the same ten plus ID. FillProperties and FillTypes give the
 * ten written values by name and type in the same order, so adding a column means editing all five
 * methods consistently.
 */
namespace QuabeLor.Data.Sige3
{
	using System;
	using System.Collections.Generic;
	using System.Data;

	[Serializable]
	public abstract class tblEntregaIncrementalDetalhe : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;

		private Deleteds _deleted = Deleteds.NotDeleted;

		private DateTime _UPD = new DateTime(1800, 1, 1);

		private long _USR = 0;

		private long _PC = 0;

		/// <summary>
		/// Of the four references, only refEntregaPai goes through SetReference when written.
		/// refProduto, refDocumentoLinha and refEntregadetalhe are sent as raw longs.
		/// </summary>
		private long _refEntregaPai = 0;

		private long _refProduto = 0;

		/// <summary>
		/// Quantidade is an Int32, so quantities are whole numbers within the 32-bit range.
		/// </summary>
		private Int32 _Quantidade = 0;

		private Int32 _Tipo = 0;

		private DateTime _Data = new DateTime(1800, 1, 1);

		private long _refDocumentoLinha = 0;

		private long _refEntregadetalhe = 0;

		public tblEntregaIncrementalDetalhe(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get {return _ID;}
			set {_ID = value;}
		}

		public override Deleteds deleted
		{
			get {return _deleted;}
			set {_deleted = value;}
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

		public virtual long PC
		{
			get {return _PC;}
			set {_PC = value;}
		}

		public virtual long refEntregaPai
		{
			get {return _refEntregaPai;}
			set {_refEntregaPai = value;}
		}

		public virtual long refProduto
		{
			get {return _refProduto;}
			set {_refProduto = value;}
		}

		public virtual Int32 Quantidade
		{
			get {return _Quantidade;}
			set {_Quantidade = value;}
		}

		public virtual Int32 Tipo
		{
			get {return _Tipo;}
			set {_Tipo = value;}
		}

		public virtual DateTime Data
		{
			get {return _Data;}
			set {_Data = value;}
		}

		public virtual long refDocumentoLinha
		{
			get {return _refDocumentoLinha;}
			set {_refDocumentoLinha = value;}
		}

		public virtual long refEntregadetalhe
		{
			get {return _refEntregadetalhe;}
			set {_refEntregadetalhe = value;}
		}

		protected override void FillParametersInsert(List<object> Parameters)
		{
			// Order: Data, deleted, PC, Quantidade, refDocumentoLinha, refEntregadetalhe,
			// refEntregaPai, refProduto, Tipo, USR. That is ten values, and FillProperties and
			// FillTypes list them the same way.
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Quantidade);
			Parameters.Add(_refDocumentoLinha);
			Parameters.Add(_refEntregadetalhe);
			Parameters.Add(SetReference(_refEntregaPai));
			Parameters.Add(_refProduto);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(GetValidDateTime(_Data));
			Parameters.Add((int)deleted);
			Parameters.Add(Database.GetPC());
			Parameters.Add(_Quantidade);
			Parameters.Add(_refDocumentoLinha);
			Parameters.Add(_refEntregadetalhe);
			Parameters.Add(SetReference(_refEntregaPai));
			Parameters.Add(_refProduto);
			Parameters.Add(_Tipo);
			Parameters.Add(Database.GetUSR());
			// ID is appended as the eleventh value, after all ten insert values.
			Parameters.Add(ID);
		}

		protected override Boolean InitFromReader(IMioDataReader dr)
		{
			// Positions 0 to 11 cover all twelve fields. UPD is at 10 and USR at 11, and neither
			// UPD nor ID appears in the write lists.
			_Data = dr.GetDateTime(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = (long)dr.GetInt64(2);
			_PC = (long)dr.GetInt64(3);
			_Quantidade = dr.GetInt32(4);
			_refDocumentoLinha = (long)dr.GetInt64(5);
			_refEntregadetalhe = (long)dr.GetInt64(6);
			_refEntregaPai = (long)dr.GetInt64(7);
			_refProduto = (long)dr.GetInt64(8);
			_Tipo = dr.GetInt32(9);
			_UPD = dr.GetDateTime(10);
			_USR = (long)dr.GetInt64(11);
			return true;
		}
		
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Data");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("Quantidade");
			propriedades.Add("refDocumentoLinha");
			propriedades.Add("refEntregadetalhe");
			propriedades.Add("refEntregaPai");
			propriedades.Add("refProduto");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Index 3 is Int32 for Quantidade and index 8 is Int32 for Tipo. Every other entry is long
		/// apart from Data and deleted.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(Int32));
			tipos.Add(typeof(long));
		}
	}
}
