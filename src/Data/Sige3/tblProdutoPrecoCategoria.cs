/*
 * Maps a row that links refProduto to refUtilizadorClasse and refTabelaPreco. It holds a decimal
 * Preco, an IVAIncluido flag, refTaxaIVA, an int Tipo and a MultaActiva flag with a decimal
 * MultaPreco, plus the deleted flag and PC, USR and UPD stamps. The write hooks, the reader and
 * the parallel property and type lists keep one name-sorted order. ID and UPD are read but not
 * written, and ID is appended for updates. The list offers five stored-procedure lookups by
 * product, price table, class or their combinations.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoPrecoCategoria : DBEntityBase<Sige3Database>
	{
			
		private long _ID = 0;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private long _refProduto = 0;
		private long _refUtilizadorClasse = 0;
		/// <summary>
		/// Preco and MultaPreco must stay decimal in the field, the GetDecimal read and the
		/// FillTypes entry together.
		/// </summary>
		private decimal _Preco = 0;
		private bool _IVAIncluido = false;
		private long _refTaxaIVA = 0;
		private int _Tipo = 0;
		private bool _MultaActiva = false;
		private decimal _MultaPreco = 0;
		private long _refTabelaPreco = 0;

		public tblProdutoPrecoCategoria(Sige3Database Database) : base(Database)
		{
		}

		public override long ID
		{
			get
			{
				return _ID;
			}

			set
			{
				_ID = value;
			}
		}

		public virtual DateTime UPD
		{
			get
			{
				return _UPD;
			}

			set
			{
				_UPD = value;
			}
		}

		public virtual long USR
		{
			get
			{
				return _USR;
			}

			set
			{
				_USR = value;
			}
		}

		public virtual long PC
		{
			get
			{
				return _PC;
			}

			set
			{
				_PC = value;
			}
		}

		public override Deleteds deleted
		{
			get
			{
				return _deleted;
			}

			set
			{
				_deleted = value;
			}
		}

		public virtual long refProduto
		{
			get
			{
				return _refProduto;
			}

			set
			{
				_refProduto = value;
			}
		}

		public virtual long refUtilizadorClasse
		{
			get
			{
				return _refUtilizadorClasse;
			}

			set
			{
				_refUtilizadorClasse = value;
			}
		}

		public virtual decimal Preco
		{
			get
			{
				return _Preco;
			}

			set
			{
				_Preco = value;
			}
		}

		public virtual bool IVAIncluido
		{
			get
			{
				return _IVAIncluido;
			}

			set
			{
				_IVAIncluido = value;
			}
		}

		public virtual long refTaxaIVA
		{
			get
			{
				return _refTaxaIVA;
			}

			set
			{
				_refTaxaIVA = value;
			}
		}

		public virtual int Tipo
		{
			get
			{
				return _Tipo;
			}

			set
			{
				_Tipo = value;
			}
		}

		public virtual bool MultaActiva
		{
			get
			{
				return _MultaActiva;
			}

			set
			{
				_MultaActiva = value;
			}
		}

		public virtual decimal MultaPreco
		{
			get
			{
				return _MultaPreco;
			}

			set
			{
				_MultaPreco = value;
			}
		}

		public virtual long refTabelaPreco
		{
			get
			{
				return _refTabelaPreco;
			}

			set
			{
				_refTabelaPreco = value;
			}
		}

		/// <summary>
		/// 12 arguments in case-insensitive name order: deleted as int, IVAIncluido, MultaActiva,
		/// MultaPreco, the database's PC, Preco, refProduto, refTabelaPreco, refTaxaIVA,
		/// refUtilizadorClasse, Tipo and the database's USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add( (int)deleted);
			Parameters.Add( _IVAIncluido);
			// The flag and the amount are sent independently; nothing here ties MultaPreco to
			// MultaActiva.
			Parameters.Add( _MultaActiva);
			Parameters.Add( _MultaPreco);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _Preco);
			Parameters.Add( _refProduto);
			Parameters.Add( _refTabelaPreco);
			Parameters.Add( _refTaxaIVA);
			Parameters.Add( _refUtilizadorClasse);
			Parameters.Add( _Tipo);
			Parameters.Add( Database.GetUSR());
		}

		/// <summary>
		/// The insert's twelve values, followed by ID.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add( (int)deleted);
			Parameters.Add( _IVAIncluido);
			Parameters.Add( _MultaActiva);
			Parameters.Add( _MultaPreco);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _Preco);
			Parameters.Add( _refProduto);
			Parameters.Add( _refTabelaPreco);
			Parameters.Add( _refTaxaIVA);
			Parameters.Add( _refUtilizadorClasse);
			Parameters.Add( _Tipo);
			Parameters.Add( Database.GetUSR());
			Parameters.Add( ID);
		}

		/// <summary>
		/// Reads 14 columns. ID sits at 1, just after deleted, so each later field is one column
		/// past its FillProperties index, and UPD at 12 adds a second offset. Preco is property 5
		/// but column 6, and USR is property 11 but column 13.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_IVAIncluido = dr.GetBoolean(2);
			_MultaActiva = dr.GetBoolean(3);
			_MultaPreco = dr.GetDecimal(4);
			_PC = dr.GetInt64(5);
			_Preco = dr.GetDecimal(6);
			_refProduto = dr.GetInt64(7);
			_refTabelaPreco = dr.GetInt64(8);
			_refTaxaIVA = dr.GetInt64(9);
			_refUtilizadorClasse = dr.GetInt64(10);
			_Tipo = dr.GetInt32(11);
			_UPD = dr.GetDateTime(12);
			_USR = dr.GetInt64(13);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("IVAIncluido");
			propriedades.Add("MultaActiva");
			propriedades.Add("MultaPreco");
			propriedades.Add("PC");
			propriedades.Add("Preco");
			propriedades.Add("refProduto");
			propriedades.Add("refTabelaPreco");
			propriedades.Add("refTaxaIVA");
			propriedades.Add("refUtilizadorClasse");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Types pair with FillProperties by index: int for deleted, two bool, decimal MultaPreco,
		/// long PC, decimal Preco, four long refs, int Tipo and long USR.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(bool));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(decimal));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
    }
    [Serializable]
    public abstract class tblProdutoPrecoCategoriaList<T> : DBEntityListBase<T, Sige3Database>  where T : tblProdutoPrecoCategoria
	{

		public tblProdutoPrecoCategoriaList(Sige3Database Database) : base(Database)
		{
		}

		public void SelectRowByProduto(long produtoid)
		{
			
			LoadFromSP("tblProdutoPrecoCategoria_clist_SelectRowByProduto",new object[]{ produtoid });
			
		}

		/// <summary>
		/// Takes the same single argument as SelectRowByProduto; it differs only in the procedure
		/// it calls.
		/// </summary>
		public void SelectRowByProdutoByPosto(long produtoid)
		{
			
			LoadFromSP("tblProdutoPrecoCategoria_clist_SelectRowByProdutoByPosto",new object[]{ produtoid });
			
		}

		/// <summary>
		/// Arguments go product first, then price table.
		/// </summary>
		public void SelectRowByProdutoTabelaPreco(long produtoid, long tableaprecoid)
		{
			
			LoadFromSP("tblProdutoPrecoCategoria_clist_SelectRowByProdutoTabelaPreco",new object[]{ produtoid,tableaprecoid });
			
		}

		/// <summary>
		/// Product first, then the class value.
		/// </summary>
		public void SelectRowByProdutoUtilizadorClasse(long produtoid, long classe)
		{
			
			LoadFromSP("tblProdutoPrecoCategoria_clist_SelectRowByProdutoUtilizadorClasse",new object[]{ produtoid,classe });
			
		}

		/// <summary>
		/// Only the price table is sent; no product filter comes from the caller.
		/// </summary>
		public void SelectRowByTabelaPreco(long tableaprecoid)
		{
			
			LoadFromSP("tblProdutoPrecoCategoria_clist_SelectRowByTabelaPreco",new object[]{ tableaprecoid });
			
		}
	}
}
