/*
 * Maps a programa row holding a Nome, a refProduto reference and a Tempo count to an entity,
 * together with a list type that adds nothing beyond its constructor. InitFromReader reads eight
 * columns by position. The save methods send six values on insert and seven on update, and
 * FillProperties and FillTypes describe those six written columns in the same alphabetical order.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblChuveiroPrograma.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblChuveiroPrograma : DBEntityBase<Sige3Database>
	{
		public tblChuveiroPrograma(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800 and is only set by the reader.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		/// <summary>
		/// The PC and USR values sent on save come from the Database, not from these fields.
		/// </summary>
		private long _USR = 0;
		public virtual long USR
		{
			get { return _USR; }
			set { _USR = value; }
		}

		private long _PC = 0;
		public virtual long PC
		{
			get { return _PC; }
			set { _PC = value; }
		}

		private Deleteds _deleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		private string _Nome = "";
		public virtual string Nome
		{
			get { return _Nome; }
			set { _Nome = value; }
		}

		private long _refProduto = 0;
		public virtual long refProduto
		{
			get { return _refProduto; }
			set { _refProduto = value; }
		}

		private int _Tempo = 0;
		public virtual int Tempo
		{
			get { return _Tempo; }
			set { _Tempo = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Nome);
			Parameters.Add(this.Database.GetPC());
			// refProduto goes out as a plain value, without SetReference.
			Parameters.Add(this.refProduto);
			Parameters.Add(this.Tempo);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Nome);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refProduto);
			Parameters.Add(this.Tempo);
			Parameters.Add(this.Database.GetUSR());
			// ID is appended as the seventh value to pick the row to update.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// ID sits at column 1 and UPD at column 6, so reader indexes run ahead of parameter
			// indexes: Tempo is parameter 4 but column 5.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_Nome = dr.GetString(2);
			_PC = dr.GetInt64(3);
			_refProduto = dr.GetInt64(4);
			_Tempo = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Nome");
			propriedades.Add("PC");
			propriedades.Add("refProduto");
			propriedades.Add("Tempo");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblChuveiroProgramaList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiroPrograma
	{
		/// <summary>
		/// Only forwards the database to the base list; no selector methods are declared.
		/// </summary>
		public tblChuveiroProgramaList(Sige3Database Database) : base(Database) { }
	}
}
