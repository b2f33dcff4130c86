/*
 * Maps the ordered placement of a product on a page: refPOSPagina, refProduto and Ordem, plus the
 * audit fields. Its layout repeats the page-posto entity with refProduto in place of refPosto.
 * Names, types and save values are six-entry positional lists, the update appends ID, and
 * InitFromReader reads eight ordinals. corPOSPaginaProdutoList loads by page, by product or all
 * rows through LoadFromSP.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;


namespace QuabeLor.Data.Sige3
{
	#region corPOSPaginaProduto saving class
	[Serializable()]
	public abstract class corPOSPaginaProduto : DBEntityBase<Sige3Database>
	{
		/// <summary>
		/// Backs both ID and the POSPaginaProduto property.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refPOSPagina = 0;
		private long _refProduto = 0;
		private int _Ordem = 0;

		public corPOSPaginaProduto(Sige3Database Database):base(Database){}

		public override long ID { get{ return _ID; } set { _ID = value; } }

		public long POSPaginaProduto { get{ return _ID; } set { _ID = value; } }

		public override Deleteds deleted { get{ return _deleted; } set { _deleted = value; } }

		public virtual DateTime UPD { get{ return _UPD; } set { _UPD = value; } }

		public virtual long USR { get{ return _USR; } set { _USR = value; } }

		public virtual long PC { get{ return _PC; } set { _PC = value; } }

		public virtual long refPOSPagina { get{ return _refPOSPagina; } set { _refPOSPagina = value; } }

		public virtual long refProduto { get{ return _refProduto; } set { _refProduto = value; } }

		public virtual int Ordem { get{ return _Ordem; } set { _Ordem = value; } }

		#region Properties and Methods

		/// <summary>
		/// Six values in the same order as FillProperties. Both references go through SetReference;
		/// PC and USR come from Database, not the fields.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refPOSPagina));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());

		}

		/// <summary>
		/// The insert values followed by ID, giving seven in total.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add((int)deleted);
			Parameters.Add(_Ordem);
			Parameters.Add(Database.GetPC());
			Parameters.Add(SetReference(_refPOSPagina));
			Parameters.Add(SetReference(_refProduto));
			Parameters.Add(Database.GetUSR());
			Parameters.Add(ID);

		}

		/// <summary>
		/// ID is read at ordinal 3, between PC and refPOSPagina, and UPD at 6. Neither appears in
		/// the save lists.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted =  (Deleteds)dr.GetInt32 (0);
			_Ordem = dr.GetInt32 (1);
			_PC = dr.GetInt64 (2);
			_ID = dr.GetInt64 (3);
			_refPOSPagina = dr.GetInt64 (4);
			_refProduto = dr.GetInt64 (5);
			_UPD = dr.GetDateTime (6);
			_USR = dr.GetInt64 (7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("refPOSPagina");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Position by position: int for deleted, int for Ordem, then long for PC, refPOSPagina,
		/// refProduto and USR.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion

	}
	#endregion

	#region corPOSPaginaProduto list class
	[Serializable()]
	public abstract class corPOSPaginaProdutoList<T> : DBEntityListBase<T, Sige3Database> where T : corPOSPaginaProduto
	{
		public corPOSPaginaProdutoList(Sige3Database Database):base(Database){}

		/// <summary>
		/// The plain SelectByref names and the clist SelectRowBy names below select on the same two
		/// keys through different LoadFromSP names.
		/// </summary>
		public void SelectByrefPOSPagina(long refPOSPagina)
		{
			LoadFromSP("corPOSPaginaProduto_SelectByrefPOSPagina", new object[] { refPOSPagina });
		}

		public void SelectByrefProduto(long refProduto)
		{
			LoadFromSP("corPOSPaginaProduto_SelectByrefProduto", new object[] { refProduto });
		}

		public void SelectRowAll1()
		{
			LoadFromSP("corPOSPaginaProduto_clist_SelectRowAll1", new object[] {  });
		}

		/// <summary>
		/// Takes the page key.
		/// </summary>
		public void SelectRowByPOSPagina(long POSPaginaID)
		{
			LoadFromSP("corPOSPaginaProduto_clist_SelectRowByPOSPagina", new object[] { POSPaginaID });
		}

		/// <summary>
		/// Takes the product key.
		/// </summary>
		public void SelectRowByProdutoID(long ProdutoID)
		{
			LoadFromSP("corPOSPaginaProduto_clist_SelectRowByProdutoID", new object[] { ProdutoID });
		}

	}
	#endregion

}
