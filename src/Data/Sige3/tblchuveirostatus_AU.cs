/*
 * Maps a status row holding refgateway and refcontrolador references and an int satus to an
 * entity, with a list type that declares only a constructor. Insert sends six values and update
 * sends seven, with ID last, while the reader takes eight columns. All of these, and the name and
 * type lists, follow alphabetical column order.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblchuveirostatus.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblchuveirostatus : DBEntityBase<Sige3Database>
	{
		public tblchuveirostatus(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800 and only the reader changes it.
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

		private long _refgateway = 0;
		public virtual long refgateway
		{
			get { return _refgateway; }
			set { _refgateway = value; }
		}

		private long _refcontrolador = 0;
		public virtual long refcontrolador
		{
			get { return _refcontrolador; }
			set { _refcontrolador = value; }
		}

		private int _satus = 0;
		public virtual int satus
		{
			get { return _satus; }
			set { _satus = value; }
		}



		protected override void FillParametersInsert(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			// PC and USR are taken from the Database on each save, so the values loaded into _PC
			// and _USR are not written back.
			Parameters.Add(this.Database.GetPC());
			// refcontrolador sorts before refgateway, so it comes first even though the fields are
			// declared the other way round.
			Parameters.Add(this.refcontrolador);
			Parameters.Add(this.refgateway);
			Parameters.Add(this.satus);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.refcontrolador);
			Parameters.Add(this.refgateway);
			Parameters.Add(this.satus);
			Parameters.Add(this.Database.GetUSR());
			// ID is the seventh and last update value.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// ID at column 1 and UPD at column 6 shift the positions: satus is parameter 4 but
			// column 5.
			_deleted = (Deleteds) dr.GetInt32(0);
			_ID = dr.GetInt64(1);
			_PC = dr.GetInt64(2);
			_refcontrolador = dr.GetInt64(3);
			_refgateway = dr.GetInt64(4);
			_satus = dr.GetInt32(5);
			_UPD = dr.GetDateTime(6);
			_USR = dr.GetInt64(7);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("PC");
			propriedades.Add("refcontrolador");
			propriedades.Add("refgateway");
			propriedades.Add("satus");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			// deleted is typed as int, matching its GetInt32 read.
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblchuveirostatusList<T> : DBEntityListBase<T, Sige3Database> where T : tblchuveirostatus
	{
		/// <summary>
		/// Only passes the database to the base list.
		/// </summary>
		public tblchuveirostatusList(Sige3Database Database) : base(Database) { }
	}
}
