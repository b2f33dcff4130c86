/*
 * Maps a row that pairs a refTurmaCiclo reference with a refEstablecimento reference and a CAE
 * string to an entity, plus a list type with only a constructor. The backing fields are declared
 * in a different order from the column lists. Even so, every save list, the reader and both
 * metadata lists follow alphabetical column order, starting with CAE. Insert sends six values,
 * update sends seven, and the reader takes eight columns.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblCicloEstablecimento.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblCicloEstablecimento : DBEntityBase<Sige3Database>
	{
		public tblCicloEstablecimento(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// Field declaration order has no effect on column order; the methods below set that order
		/// explicitly.
		/// </summary>
		private Deleteds _deleted;
		public override Deleteds deleted
		{
			get { return _deleted; }
			set { _deleted = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800 and only the reader sets it.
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

		private long _refTurmaCiclo = 0;
		public virtual long refTurmaCiclo
		{
			get { return _refTurmaCiclo; }
			set { _refTurmaCiclo = value; }
		}

		private long _refEstablecimento = 0;
		public virtual long refEstablecimento
		{
			get { return _refEstablecimento; }
			set { _refEstablecimento = value; }
		}

		private string _CAE = "";
		public virtual string CAE
		{
			get { return _CAE; }
			set { _CAE = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			// CAE comes first because it sorts before deleted when case is ignored.
			Parameters.Add(this.CAE);
			Parameters.Add(this.deleted);
			// PC and USR are taken from the Database, not from this entity.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refEstablecimento);
			Parameters.Add(this.refTurmaCiclo);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.CAE);
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refEstablecimento);
			Parameters.Add(this.refTurmaCiclo);
			Parameters.Add(this.Database.GetUSR());
			// ID closes the update list as its seventh value.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// ID at column 2 and UPD at column 6 shift the indexes: refTurmaCiclo is parameter 4
			// but column 5.
			_CAE = dr.GetString(0);
			_deleted = (Deleteds) dr.GetInt32(1);
			_ID = dr.GetInt64(2);
			_PC = dr.GetInt64(3);
			_refEstablecimento = dr.GetInt64(4);
			_refTurmaCiclo = dr.GetInt64(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("CAE");
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refEstablecimento");
			propriedades.Add("refTurmaCiclo");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblCicloEstablecimentoList<T> : DBEntityListBase<T, Sige3Database> where T : tblCicloEstablecimento
	{
		/// <summary>
		/// Declares only the constructor, which passes the database to the base list.
		/// </summary>
		public tblCicloEstablecimentoList(Sige3Database Database) : base(Database) { }
	}
}
