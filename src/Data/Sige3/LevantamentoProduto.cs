/*
 * Maps one row of product pickup data onto thirteen typed properties: IDs, references, and
 * quantity, date and posto for both the Compra and the Entrega side. InitFromReader fills the
 * backing fields from a data reader by column position. FillProperties and FillTypes publish the
 * same thirteen members as two parallel lists sorted by name, where entry i of the type list
 * describes entry i of the name list. The class derives from DBEBase and defines no insert or
 * update parameter methods, so nothing here writes values back.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Runtime.CompilerServices;

using QuabeLor.Copyright;
using QuabeLor.Data;



namespace QuabeLor.Data.Sige3
{
	/// <summary>
	/// Abstract, so callers work with a concrete subclass; every member is virtual so that subclass
	/// can override it.
	/// </summary>
	[Serializable()]
	public abstract class LevantamentoProduto : DBEBase<Sige3Database>
	{
		#region Construtores

		public LevantamentoProduto(Sige3Database Database) : base(Database) {}

		#endregion // Construtores
		#region Campos

		private long _LinhaID = 0L;
		private long _PrevendaID = 0L;
		private long _DocumentoID = 0L;
		private long _refutilizador = 0L;
		private string _PostoCompra = "";
		private long _ID = 0L;
		private int _QtdCompra = 0;
		private string _Descricao = "";
		private long _refProduto = 0L;
		/// <summary>
		/// Both date fields start at 1 January 1800, so an instance that has not been filled from a
		/// reader carries that date rather than DateTime.MinValue.
		/// </summary>
		private DateTime _DataCompra = new DateTime(1800, 01, 01);
		private int _QtdEntrega = 0;
		private DateTime _DataEntrega = new DateTime(1800, 01, 01);
		private string _PostoEntrega = "";

		#endregion // Campos
		#region Propriedades
		public virtual long LinhaID { get { return _LinhaID; } set { _LinhaID = value; } }

		public virtual long PrevendaID { get { return _PrevendaID; } set { _PrevendaID = value; } }

		public virtual long DocumentoID { get { return _DocumentoID; } set { _DocumentoID = value; } }

		public virtual long refutilizador { get { return _refutilizador; } set { _refutilizador = value; } }

		public virtual string PostoCompra { get { return _PostoCompra; } set { _PostoCompra = value; } }

		public virtual long ID { get { return _ID; } set { _ID = value; } }

		public virtual int QtdCompra { get { return _QtdCompra; } set { _QtdCompra = value; } }

		public virtual string Descricao { get { return _Descricao; } set { _Descricao = value; } }

		public virtual long refProduto { get { return _refProduto; } set { _refProduto = value; } }

		public virtual DateTime DataCompra { get { return _DataCompra; } set { _DataCompra = value; } }

		public virtual int QtdEntrega { get { return _QtdEntrega; } set { _QtdEntrega = value; } }

		public virtual DateTime DataEntrega { get { return _DataEntrega; } set { _DataEntrega = value; } }

		public virtual string PostoEntrega { get { return _PostoEntrega; } set { _PostoEntrega = value; } }

		#endregion // Propriedades


		#region Métodos

		#region Métodos Internos

		/// <summary>
		/// Reads strictly by ordinal: 0 LinhaID, 1 PrevendaID, 2 DocumentoID, 3 refutilizador, 4
		/// PostoCompra, 5 ID and so on up to 12 PostoEntrega. This is not the alphabetical order
		/// used by FillProperties. The result set must supply the columns in exactly this order and
		/// with these types, or a typed Get call reads the wrong column or throws. It returns true
		/// whenever no read throws.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_LinhaID = dr.GetInt64(0);
			_PrevendaID = dr.GetInt64(1);
			_DocumentoID = dr.GetInt64(2);
			_refutilizador = dr.GetInt64(3);
			_PostoCompra = dr.GetString(4);
			_ID = dr.GetInt64(5);
			_QtdCompra = dr.GetInt32(6);
			_Descricao = dr.GetString(7);
			_refProduto = dr.GetInt64(8);
			_DataCompra = dr.GetDateTime(9);
			_QtdEntrega = dr.GetInt32(10);
			_DataEntrega = dr.GetDateTime(11);
			_PostoEntrega = dr.GetString(12);
			
			return true;
		}

		/// <summary>
		/// Names are added in case-insensitive alphabetical order. FillTypes must add the matching
		/// type at the same index: index 0 is DataCompra with DateTime, and index 12 is
		/// refutilizador with long.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataCompra");
			propriedades.Add("DataEntrega");
			propriedades.Add("Descricao");
			propriedades.Add("DocumentoID");
			propriedades.Add("ID");
			propriedades.Add("LinhaID");
			propriedades.Add("PostoCompra");
			propriedades.Add("PostoEntrega");
			propriedades.Add("PrevendaID");
			propriedades.Add("QtdCompra");
			propriedades.Add("QtdEntrega");
			propriedades.Add("refProduto");
			propriedades.Add("refutilizador");
		}

		/// <summary>
		/// Parallel to FillProperties: two DateTimes, string for Descricao, three longs for
		/// DocumentoID, ID and LinhaID, two strings for the Posto fields, long for PrevendaID, two
		/// ints for the quantities, then longs for refProduto and refutilizador. Adding a property
		/// means inserting its name and its type at the same position in both lists.
		/// </summary>
		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}

		#endregion // Métodos Internos

		#endregion // Métodos
	}
}
