/*
 * Maps a zone row that holds just a Descricao plus the shared ID, deleted, PC, USR and UPD
 * columns, with a list type that declares no selectors. Insert sends four values and update sends
 * five, while the reader takes six columns, all in alphabetical column order.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblChuveiroZona.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblChuveiroZona : DBEntityBase<Sige3Database>
	{
		public tblChuveiroZona(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800 and is only changed by InitFromReader.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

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

		private string _Descricao = "";
		public virtual string Descricao
		{
			get { return _Descricao; }
			set { _Descricao = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Descricao);
			// PC and USR come from the Database on every save, so the values loaded into _PC and
			// _USR are not written back.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Descricao);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Database.GetUSR());
			// ID is the fifth and last update value, after the four insert values.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// With ID at column 2 and UPD at column 4, USR is the fourth parameter (index 3) but
			// column 5.
			_deleted = (Deleteds) dr.GetInt32(0);
			_Descricao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_UPD = dr.GetDateTime(4);
			_USR = dr.GetInt64(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("PC");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			// Types pair by position with the four property names: deleted as int, Descricao as
			// string, and PC and USR as long.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblChuveiroZonaList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiroZona
	{
		public tblChuveiroZonaList(Sige3Database Database) : base(Database) { }
	}
}
