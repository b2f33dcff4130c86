/*
 * Maps a row that ties a double Desconto and an int Tipo to refProduto and to the references
 * refUtilizador, refUtilizadorGrupo, refUtilizadorClasse, refEscalao, refCiclo, refAno and
 * refTurma. The row also has the usual deleted flag and PC, USR and UPD stamps. The write hooks,
 * InitFromReader and the property and type lists share one name-sorted column order. ID and UPD
 * appear only in the reader, and ID is appended last for updates. The companion list loads rows by
 * one of two keys through stored procedures.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoDesconto : DBEntityBase<Sige3Database>
	{
			
		/// <summary>
		/// ID stays zero until it is set or read. It is the 14th update argument and is never sent
		/// on insert.
		/// </summary>
		private long _ID = 0;
		private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private long _refProduto = 0;
		private int _Tipo = 0;
		private long _refUtilizador = 0;
		private long _refUtilizadorGrupo = 0;
		private long _refEscalao = 0;
		private long _refCiclo = 0;
		private long _refAno = 0;
		private long _refTurma = 0;
		/// <summary>
		/// Kept as double in all three places it appears: this field, the GetDouble read and the
		/// double entry in FillTypes.
		/// </summary>
		private double _Desconto = 0;
      /// <summary>
      /// Declared last, but every hook places it between refUtilizador and refUtilizadorGrupo
      /// because the hooks sort by name.
      /// </summary>
      private long _refUtilizadorClasse = 0;

		public tblProdutoDesconto(Sige3Database Database) : base(Database)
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

		public virtual long refUtilizador
		{
			get
			{
				return _refUtilizador;
			}

			set
			{
				_refUtilizador = value;
			}
		}

		public virtual long refUtilizadorGrupo
		{
			get
			{
				return _refUtilizadorGrupo;
			}

			set
			{
				_refUtilizadorGrupo = value;
			}
		}

		public virtual long refEscalao
		{
			get
			{
				return _refEscalao;
			}

			set
			{
				_refEscalao = value;
			}
		}

		public virtual long refCiclo
		{
			get
			{
				return _refCiclo;
			}

			set
			{
				_refCiclo = value;
			}
		}

		public virtual long refAno
		{
			get
			{
				return _refAno;
			}

			set
			{
				_refAno = value;
			}
		}

		public virtual long refTurma
		{
			get
			{
				return _refTurma;
			}

			set
			{
				_refTurma = value;
			}
		}

		public virtual double Desconto
		{
			get
			{
				return _Desconto;
			}

			set
			{
				_Desconto = value;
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

		/// <summary>
		/// 13 arguments in name order: deleted as int, Desconto, the database's PC, the eight ref
		/// values from refAno to refUtilizadorGrupo, Tipo and the database's USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add( (int)deleted);
			Parameters.Add( _Desconto);
			// The PC sent comes from the database object at save time, not from _PC, so _PC only
			// reflects what was last read.
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refAno);
			Parameters.Add( _refCiclo);
			Parameters.Add( _refEscalao);
			Parameters.Add( _refProduto);
			Parameters.Add( _refTurma);
			Parameters.Add( _refUtilizador);
			Parameters.Add( _refUtilizadorClasse);
			Parameters.Add( _refUtilizadorGrupo);
			Parameters.Add( _Tipo);
			Parameters.Add( Database.GetUSR());
		}

		/// <summary>
		/// The same 13 values as the insert, plus ID as the 14th.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add( (int)deleted);
			Parameters.Add( _Desconto);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refAno);
			Parameters.Add( _refCiclo);
			Parameters.Add( _refEscalao);
			Parameters.Add( _refProduto);
			Parameters.Add( _refTurma);
			Parameters.Add( _refUtilizador);
			Parameters.Add( _refUtilizadorClasse);
			Parameters.Add( _refUtilizadorGrupo);
			Parameters.Add( _Tipo);
			Parameters.Add( Database.GetUSR());
			Parameters.Add( ID);
		}

		/// <summary>
		/// Reads 15 columns, with ID at 2 and UPD at 13 in their name-sorted places. Each later
		/// ordinal is therefore one or two higher than the matching FillProperties index:
		/// refProduto is property 6 but column 7, and USR is property 12 but column 14.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_deleted = (Deleteds)dr.GetInt32(0);
			_Desconto = dr.GetDouble(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refAno = dr.GetInt64(4);
			_refCiclo = dr.GetInt64(5);
			_refEscalao = dr.GetInt64(6);
			_refProduto = dr.GetInt64(7);
			_refTurma = dr.GetInt64(8);
			_refUtilizador = dr.GetInt64(9);
			_refUtilizadorClasse = dr.GetInt64(10);
			_refUtilizadorGrupo = dr.GetInt64(11);
			_Tipo = dr.GetInt32(12);
			_UPD = dr.GetDateTime(13);
			_USR = dr.GetInt64(14);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Desconto");
			propriedades.Add("PC");
			propriedades.Add("refAno");
			propriedades.Add("refCiclo");
			propriedades.Add("refEscalao");
			propriedades.Add("refProduto");
			propriedades.Add("refTurma");
			propriedades.Add("refUtilizador");
			propriedades.Add("refUtilizadorClasse");
			propriedades.Add("refUtilizadorGrupo");
			propriedades.Add("Tipo");
			propriedades.Add("USR");
		}

		/// <summary>
		/// One type per FillProperties entry: int for deleted, double for Desconto, nine long for
		/// PC and the eight refs, int for Tipo and long for USR.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(double));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
    }
	[Serializable]
	public abstract class tblProdutoDescontoList<T> : DBEntityListBase<T, Sige3Database>  where T : tblProdutoDesconto
	{

		public tblProdutoDescontoList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// The key is forwarded as the only positional argument.
		/// </summary>
		public void SelectRowByPagina(long POSPaginaID)
		{
			
			LoadFromSP("tblProdutoDesconto_clist_SelectRowByPagina",new object[]{ POSPaginaID });
			
		}

		/// <summary>
		/// Same pattern as SelectRowByPagina, with a different procedure and key.
		/// </summary>
		public void SelectRowByProduto(long Produto)
		{
			
			LoadFromSP("tblProdutoDesconto_clist_SelectRowByProduto",new object[]{ Produto });
			
		}
	}
}
