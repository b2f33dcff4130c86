/*
 * Maps one tblPISerie row holding Nome, Sigla and Num alongside the shared deleted, UPD, USR and
 * PC columns. It is paired with a list class that adds no selectors. Reads and writes use
 * alphabetical column order, and the update list is the insert list with ID appended.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
	using System.Collections.Generic;
	using System.Data;
         using System.Data.SqlClient;
         using System.Data.SqlTypes;
	
	[Serializable()]
	public abstract class tblPISerie : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private string _Sigla = "";
		/// <summary>
		/// Nome and Sigla start as empty strings and Num at zero until InitFromReader or a setter
		/// replaces them.
		/// </summary>
		private int _Num = 0;

		public tblPISerie(Sige3Database Database) : base(Database)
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

		public virtual string Nome
		{
			get
			{
				return _Nome;
			}
			set
			{
				_Nome = value;
			}
		}

		public virtual string Sigla
		{
			get
			{
				return _Sigla;
			}
			set
			{
				_Sigla = value;
			}
		}

		public virtual int Num
		{
			get
			{
				return _Num;
			}
			set
			{
				_Num = value;
			}
		}

		protected override void FillParametersInsert (List<object> Parameters)
		{
			// Sends deleted, Nome, Num, PC, Sigla, USR in this order, the same order as
			// FillProperties; both string values are sent unchanged.
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Num);
			// PC and USR are taken from the Database object, so the PC and USR properties have no
			// effect on what is written.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Sigla);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate (List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Num);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(_Sigla);
			Parameters.Add(this.Database.GetUSR());
			// Update ends with ID after the six shared values.
			Parameters.Add(this.ID);
		
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
		
			// Column indexes run deleted 0, ID 1, Nome 2, Num 3, PC 4, Sigla 5, UPD 6, USR 7, so
			// reordering the procedure's columns breaks these reads.
			_deleted = (Deleteds)dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_Num = dr.GetInt32(3);
			_PC = dr.GetInt64(4);
			_Sigla = dr.GetString(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
		
			return true;
		}

		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("Num");
			propriedades.Add("PC");
			propriedades.Add("Sigla");
			propriedades.Add("USR");
		}

		protected override void FillTypes (List<Type> tipos)
		{
			// Pairs with FillProperties by position: deleted as int, Nome and Sigla as string, Num
			// as int, PC and USR as long.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
		}
	}



	/// <summary>
	/// Typed collection of tblPISerie rows that declares nothing beyond its constructor.
	/// </summary>
	[Serializable()]
	public abstract class tblPISerieList<T> : DBEntityListBase<T, Sige3Database> where T : tblPISerie
	{
		public tblPISerieList(Sige3Database Database) : base(Database) {}
	}
}
