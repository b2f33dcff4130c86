/*
 * Maps one tblPIRegra row with Nome, Activa and Ordem plus the shared deleted, UPD, USR and PC
 * columns. A list class loads these rows through a procedure that takes no arguments. The reader,
 * both parameter lists, FillProperties and FillTypes all use alphabetical column order, and update
 * adds ID as the last argument.
 */
namespace QuabeLor.Data.Sige3
{ 
	using System;
	using System.Collections.Generic;
	using System.Data;
         using System.Data.SqlClient;
         using System.Data.SqlTypes;
	
	[Serializable()]
	public abstract class tblPIRegra : DBEntityBase<Sige3Database>
	{
		private long _ID = 0;
		private Deleteds _deleted = default(Deleteds);
		private DateTime _UPD = new DateTime(1800, 1, 1);
		private long _USR = 0;
		private long _PC = 0;
		private string _Nome = "";
		private bool _Activa = false;
		private int _Ordem = 0;

		public tblPIRegra(Sige3Database Database) : base(Database)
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

		public virtual bool Activa
		{
			get
			{
				return _Activa;
			}
			set
			{
				_Activa = value;
			}
		}

		public virtual int Ordem
		{
			get
			{
				return _Ordem;
			}
			set
			{
				_Ordem = value;
			}
		}

		protected override void FillParametersInsert (List<object> Parameters)
		{
			// Parameter order is Activa, deleted, Nome, Ordem, PC, USR; no value in this class
			// goes through SetReference.
			Parameters.Add(_Activa);
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Ordem);
			// PC and USR are read from the Database object, not from the _PC and _USR fields.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate (List<object> Parameters)
		{
			Parameters.Add(_Activa);
			Parameters.Add(this.deleted);
			Parameters.Add(_Nome);
			Parameters.Add(_Ordem);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// Update repeats the six insert values and then appends ID.
			Parameters.Add(this.ID);
		
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
		
			// Column indexes run Activa 0, deleted 1, ID 2, Nome 3, Ordem 4, PC 5, UPD 6, USR 7,
			// so the procedure's result must keep this order.
			_Activa = dr.GetBoolean(0);
			_deleted = (Deleteds)dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_Nome = dr.GetString(3);
			_Ordem = dr.GetInt32(4);
			_PC = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
		
			return true;
		}

		protected override void FillProperties (List<string> propriedades)
		{
			propriedades.Add("Activa");
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("Ordem");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}

		/// <summary>
		/// Pairs by position with FillProperties: Activa is bool, deleted is int because it is read
		/// as an Int32 and cast to Deleteds, and Nome is string.
		/// </summary>
		protected override void FillTypes (List<Type> tipos)
		{
			tipos.Add(typeof(bool));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblPIRegraList<T> : DBEntityListBase<T, Sige3Database> where T : tblPIRegra
	{
		public tblPIRegraList(Sige3Database Database) : base(Database) {}

		/// <summary>
		/// Calls the procedure with no arguments, so the loaded set does not depend on any value
		/// held by the list.
		/// </summary>
		public void SelectRowByOrdem()
		{
			LoadFromSP("tblPIRegra_clist_SelectRowByOrdem"
				);
		}
	}
}
