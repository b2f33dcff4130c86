/*
 * Maps one row onto a base entity class: a product reference, fourteen integer Cat values, a
 * deleted flag and PC, USR and UPD stamps. A generic list class loads such rows through a stored
 * procedure. The entity talks to its base only through the overridden hooks. FillParametersInsert
 * and FillParametersUpdate build positional argument lists, InitFromReader copies a result row by
 * column ordinal, and FillProperties and FillTypes describe the written columns as two parallel
 * lists. All four hooks use one column order sorted by name, so Cat10 to Cat14 come between Cat1
 * and Cat2. A new column must be slotted into that order in every hook at once.
 */
using System;
using System.Data;
using System.Collections.Generic;

namespace QuabeLor.Data.Sige3
{
	[Serializable]
	public abstract class tblProdutoAlergenicos : DBEntityBase<Sige3Database>
	{
			
		/// <summary>
		/// ID is zero until it is set or loaded by InitFromReader. It is sent only as the last
		/// update argument and never on insert.
		/// </summary>
		private long _ID = 0;
		private long _refProduto = 0;
		private int _Cat1 = 0;
		private int _Cat2 = 0;
		private int _Cat3 = 0;
		private int _Cat4 = 0;
		private int _Cat5 = 0;
		private int _Cat6 = 0;
		private int _Cat7 = 0;
		private int _Cat8 = 0;
		private int _Cat9 = 0;
		private int _Cat10 = 0;
		private int _Cat11 = 0;
		private int _Cat12 = 0;
		private int _Cat13 = 0;
		private int _Cat14 = 0;
		/// <summary>
		/// UPD starts at the year-1800 default given here and is only ever filled from the reader;
		/// no write hook sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		/// <summary>
		/// _PC and _USR are filled only from the reader. On insert and update the values sent come
		/// from Database.GetPC() and Database.GetUSR(), so setting these properties before a save
		/// does not change what is written.
		/// </summary>
		private long _PC = 0;
		private long _USR = 0;
		/// <summary>
		/// New instances start as NotDeleted. The value is written as its int and cast back on
		/// read, and a C# enum cast does not check that the int is a defined Deleteds member.
		/// </summary>
		private Deleteds _deleted = Deleteds.NotDeleted;

		public tblProdutoAlergenicos(Sige3Database Database) : base(Database)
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

		public virtual int Cat1
		{
			get
			{
				return _Cat1;
			}

			set
			{
				_Cat1 = value;
			}
		}

		public virtual int Cat2
		{
			get
			{
				return _Cat2;
			}

			set
			{
				_Cat2 = value;
			}
		}

		public virtual int Cat3
		{
			get
			{
				return _Cat3;
			}

			set
			{
				_Cat3 = value;
			}
		}

		public virtual int Cat4
		{
			get
			{
				return _Cat4;
			}

			set
			{
				_Cat4 = value;
			}
		}

		public virtual int Cat5
		{
			get
			{
				return _Cat5;
			}

			set
			{
				_Cat5 = value;
			}
		}

		public virtual int Cat6
		{
			get
			{
				return _Cat6;
			}

			set
			{
				_Cat6 = value;
			}
		}

		public virtual int Cat7
		{
			get
			{
				return _Cat7;
			}

			set
			{
				_Cat7 = value;
			}
		}

		public virtual int Cat8
		{
			get
			{
				return _Cat8;
			}

			set
			{
				_Cat8 = value;
			}
		}

		public virtual int Cat9
		{
			get
			{
				return _Cat9;
			}

			set
			{
				_Cat9 = value;
			}
		}

		public virtual int Cat10
		{
			get
			{
				return _Cat10;
			}

			set
			{
				_Cat10 = value;
			}
		}

		public virtual int Cat11
		{
			get
			{
				return _Cat11;
			}

			set
			{
				_Cat11 = value;
			}
		}

		public virtual int Cat12
		{
			get
			{
				return _Cat12;
			}

			set
			{
				_Cat12 = value;
			}
		}

		public virtual int Cat13
		{
			get
			{
				return _Cat13;
			}

			set
			{
				_Cat13 = value;
			}
		}

		public virtual int Cat14
		{
			get
			{
				return _Cat14;
			}

			set
			{
				_Cat14 = value;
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

		/// <summary>
		/// Adds 18 insert arguments in name-sorted order: the fourteen Cat values, deleted as int,
		/// the database's PC, refProduto and the database's USR. ID and UPD are not sent. The count
		/// and order must match FillProperties and FillTypes entry for entry.
		/// </summary>
		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add( _Cat1);
			Parameters.Add( _Cat10);
			Parameters.Add( _Cat11);
			Parameters.Add( _Cat12);
			Parameters.Add( _Cat13);
			Parameters.Add( _Cat14);
			Parameters.Add( _Cat2);
			Parameters.Add( _Cat3);
			Parameters.Add( _Cat4);
			Parameters.Add( _Cat5);
			Parameters.Add( _Cat6);
			Parameters.Add( _Cat7);
			Parameters.Add( _Cat8);
			Parameters.Add( _Cat9);
			// The enum goes out as its underlying int, matching the int entry at the same position
			// in FillTypes.
			Parameters.Add( (int)deleted);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refProduto);
			Parameters.Add( Database.GetUSR());
		}

		/// <summary>
		/// Sends the same 18 values in the same order as FillParametersInsert, then appends ID as a
		/// 19th, so the row key is always last.
		/// </summary>
		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add( _Cat1);
			Parameters.Add( _Cat10);
			Parameters.Add( _Cat11);
			Parameters.Add( _Cat12);
			Parameters.Add( _Cat13);
			Parameters.Add( _Cat14);
			Parameters.Add( _Cat2);
			Parameters.Add( _Cat3);
			Parameters.Add( _Cat4);
			Parameters.Add( _Cat5);
			Parameters.Add( _Cat6);
			Parameters.Add( _Cat7);
			Parameters.Add( _Cat8);
			Parameters.Add( _Cat9);
			Parameters.Add( (int)deleted);
			Parameters.Add( Database.GetPC());
			Parameters.Add( _refProduto);
			Parameters.Add( Database.GetUSR());
			Parameters.Add( ID);
		}

		/// <summary>
		/// Reads 20 columns by fixed ordinal in name-sorted order. Unlike the write hooks, the row
		/// also carries ID at 15 and UPD at 18, which moves PC, refProduto and USR to 16, 17 and
		/// 19. A column added or moved in the result set shifts every ordinal after it. Always
		/// returns true.
		/// </summary>
		protected override bool InitFromReader(IMioDataReader dr)
		{
			_Cat1 = dr.GetInt32(0);
			_Cat10 = dr.GetInt32(1);
			_Cat11 = dr.GetInt32(2);
			_Cat12 = dr.GetInt32(3);
			_Cat13 = dr.GetInt32(4);
			_Cat14 = dr.GetInt32(5);
			_Cat2 = dr.GetInt32(6);
			_Cat3 = dr.GetInt32(7);
			_Cat4 = dr.GetInt32(8);
			_Cat5 = dr.GetInt32(9);
			_Cat6 = dr.GetInt32(10);
			_Cat7 = dr.GetInt32(11);
			_Cat8 = dr.GetInt32(12);
			_Cat9 = dr.GetInt32(13);
			_deleted = (Deleteds)dr.GetInt32(14);
			_ID = dr.GetInt64(15);
			_PC = dr.GetInt64(16);
			_refProduto = dr.GetInt64(17);
			_UPD = dr.GetDateTime(18);
			_USR = dr.GetInt64(19);
			return true;
		}

		/// <summary>
		/// Lists the 18 written column names in the same order as the parameter hooks; ID and UPD
		/// are absent.
		/// </summary>
		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("Cat1");
			propriedades.Add("Cat10");
			propriedades.Add("Cat11");
			propriedades.Add("Cat12");
			propriedades.Add("Cat13");
			propriedades.Add("Cat14");
			propriedades.Add("Cat2");
			propriedades.Add("Cat3");
			propriedades.Add("Cat4");
			propriedades.Add("Cat5");
			propriedades.Add("Cat6");
			propriedades.Add("Cat7");
			propriedades.Add("Cat8");
			propriedades.Add("Cat9");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refProduto");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Gives one type per FillProperties entry at the same index: fifteen int (Cat1 to Cat14
		/// plus deleted), then three long (PC, refProduto, USR).
		/// </summary>
		protected override void FillTypes(List<System.Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
    }
	/// <summary>
	/// Typed list of rows; T lets callers supply a concrete subclass of the abstract entity.
	/// </summary>
	[Serializable]
	public abstract class tblProdutoAlergenicosList<T> : DBEntityListBase<T, Sige3Database>  where T : tblProdutoAlergenicos
	{

		public tblProdutoAlergenicosList(Sige3Database Database) : base(Database)
		{
		}

		/// <summary>
		/// The single argument goes to the procedure by position. The parameter named ID is the
		/// caller's value and is separate from the ID property of any loaded row.
		/// </summary>
		public void SelectByProduto(long ID)
		{
			
			LoadFromSP("tblProdutoAlergenicos_clist_SelectByProduto",new object[]{ ID });
			
		}
	}
}
