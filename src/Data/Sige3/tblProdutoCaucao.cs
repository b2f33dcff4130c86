/*
 * Maps a row with a product reference, a start date and an end date, a deleted flag and PC, USR
 * and UPD stamps onto the base entity. A generic list loads such rows through one stored procedure
 * that takes no arguments. The write hooks, the reader and the property and type lists share one
 * name-sorted column order: DataFim, DataInicio, deleted, PC, refProduto, USR. ID and UPD are only
 * read.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoCaucao : DBEntityBase<Sige3Database>
	{
			
		private long _ID = 0;
		private long _refProduto = 0;
		/// <summary>
		/// Both dates start at the year-1800 default. On every write they pass through
		/// GetValidDateTime, while the other fields are sent as stored.
		/// </summary>
		private DateTime _DataInicio = new DateTime(1800, 1, 1);
		private DateTime _DataFim = new DateTime(1800, 1, 1);
      private Deleteds _deleted = Deleteds.NotDeleted;
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;

		public tblProdutoCaucao(Sige3Database Database) : base(Database)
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

		public virtual DateTime DataInicio
		{
			get
			{
				return _DataInicio;
			}

			set
			{
				_DataInicio = value;
			}
		}

		public virtual DateTime DataFim
		{
			get
			{
				return _DataFim;
			}

			set
			{
				_DataFim = value;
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

		/// <summary>
		/// Six arguments. DataFim comes before DataInicio because of the name sort, then deleted as
		/// int, the database's PC, refProduto and the database's USR.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add( GetValidDateTime(_DataFim));
			Parameters.Add( GetValidDateTime(_DataInicio));
			Parameters.Add( (int)deleted);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refProduto);
			Parameters.Add( Database.GetUSR());
		}

		/// <summary>
		/// The same six values as the insert, with ID appended last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add( GetValidDateTime(_DataFim));
			Parameters.Add( GetValidDateTime(_DataInicio));
			Parameters.Add( (int)deleted);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refProduto);
			Parameters.Add( Database.GetUSR());
			Parameters.Add( ID);
		}

		/// <summary>
		/// Reads eight columns with ID at 3 and UPD at 6 placed in name order. The ordinals here
		/// therefore do not line up with the indexes of FillProperties; for example, refProduto is
		/// property index 4 but column 5.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_DataFim = dr.GetDateTime(0);
			_DataInicio = dr.GetDateTime(1);
			_deleted = (Deleteds)dr.GetInt32(2);
			_ID = dr.GetInt64(3);
			_PC = dr.GetInt64(4);
			_refProduto = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("DataFim");
			propriedades.Add("DataInicio");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// One type per FillProperties entry: two DateTime, int for deleted, then long for PC,
		/// refProduto and USR.
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(DateTime));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
    }
	[Serializable]
	public abstract class tblProdutoCaucaoList<T> : DBEntityListBase<T, Sige3Database>  where T : tblProdutoCaucao
	{

		public tblProdutoCaucaoList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// Calls the procedure with an empty argument array, so no filter value comes from the
		/// caller.
		/// </summary>
		public void SelectForSale()
		{
			
			LoadFromSP("tblProdutoCaucao_clist_SelectForSale",new object[]{  });
			
		}
	}
}
