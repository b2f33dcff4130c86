/*
 * Maps one row of the gateway table to an entity and back, and supplies a list type that loads
 * such rows by zone. When loading, InitFromReader fills every backing field from ten columns by
 * position. When saving, FillParametersInsert or FillParametersUpdate builds the positional
 * argument list, while FillProperties and FillTypes describe the same eight written columns by
 * name and by type. All of these lists follow one order, alphabetical by column name, so a new
 * column has to go in at the same place in each.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblChuveiroGateWay.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblChuveiroGateWay : DBEntityBase<Sige3Database>
	{
		public tblChuveiroGateWay(Sige3Database Database) : base(Database) { }

		/// <summary>
		/// ID is read back from the row but is not part of the insert values; it is sent only as
		/// the last update value.
		/// </summary>
		private long _ID = 0;
		public override long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		/// <summary>
		/// UPD starts at 1 January 1800 and is only set by InitFromReader; no save method sends it.
		/// </summary>
		private DateTime _UPD = new DateTime(1800, 1, 1);
		public virtual DateTime UPD
		{
			get { return _UPD; }
			set { _UPD = value; }
		}

		/// <summary>
		/// USR and PC hold whatever was loaded; saving ignores them and sends Database.GetUSR() and
		/// Database.GetPC() instead.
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

		private string _IP = "";
		public virtual string IP
		{
			get { return _IP; }
			set { _IP = value; }
		}

		private int _Porto = 0;
		public virtual int Porto
		{
			get { return _Porto; }
			set { _Porto = value; }
		}

		private int _TimeOut = 0;
		public virtual int TimeOut
		{
			get { return _TimeOut; }
			set { _TimeOut = value; }
		}

		private long _refChuveiroZona = 0;
		public virtual long refChuveiroZona
		{
			get { return _refChuveiroZona; }
			set { _refChuveiroZona = value; }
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
			Parameters.Add(this.IP);
			// The connection's PC and USR replace the entity's own values, so setting those
			// properties before a save has no effect on what is written.
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Porto);
			// Only this reference goes through SetReference; every other value is passed as it is.
			Parameters.Add(this.SetReference(this.refChuveiroZona));
			Parameters.Add(this.TimeOut);
			Parameters.Add(this.Database.GetUSR());
		}

		protected override void FillParametersUpdate(List<object> Parameters)
		{
			Parameters.Add(this.deleted);
			Parameters.Add(this.Descricao);
			Parameters.Add(this.IP);
			Parameters.Add(this.Database.GetPC());
			Parameters.Add(this.Porto);
			Parameters.Add(this.SetReference(this.refChuveiroZona));
			Parameters.Add(this.TimeOut);
			Parameters.Add(this.Database.GetUSR());
			// Update sends the same eight values as insert, then ID as the ninth and last value.
			Parameters.Add(this.ID);
		}

		protected override bool InitFromReader(IMioDataReader dr)
		{
			// The reader's ten columns also include ID and UPD, so reader indexes don't match
			// parameter indexes: Porto is column 5 here but the fifth parameter (index 4).
			_deleted = (Deleteds) dr.GetInt32(0);
			_Descricao = dr.GetString(1);
			_ID = dr.GetInt64(2);
			_IP = dr.GetString(3);
			_PC = dr.GetInt64(4);
			_Porto = dr.GetInt32(5);
			_refChuveiroZona = dr.GetInt64(6);
			_TimeOut = dr.GetInt32(7);
			_UPD = dr.GetDateTime(8);
			_USR = dr.GetInt64(9);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("deleted");
			propriedades.Add("Descricao");
			propriedades.Add("IP");
			propriedades.Add("PC");
			propriedades.Add("Porto");
			propriedades.Add("refChuveiroZona");
			propriedades.Add("TimeOut");
			propriedades.Add("USR");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			// deleted is typed as int, which matches the GetInt32 read that is cast to Deleteds.
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
			tipos.Add(typeof(int));
			tipos.Add(typeof(long));
		}
	}



	[Serializable()]
	public abstract class tblChuveiroGateWayList<T> : DBEntityListBase<T, Sige3Database> where T : tblChuveiroGateWay
	{
		public tblChuveiroGateWayList(Sige3Database Database) : base(Database) { }



		public void SelectByrefChuveiroZona(long refChuveiroZona)
		{
			// The zone ID is the only positional argument of the stored procedure.
			LoadFromSP("tblChuveiroGateWay_SelectByrefChuveiroZona", new object[] {refChuveiroZona});
		}
	}
}
