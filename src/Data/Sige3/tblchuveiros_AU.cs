/*
 * Maps a read-only row of six values, with a list type whose only loader, DashBoard, calls a
 * stored procedure without arguments. The entity derives from DBEBase and declares no insert or
 * update parameter methods, so only reading and the name and type lists are defined here.
 */
namespace QuabeLor.Data.Sige3
{
	// THIS IS AUTO-GENERATED CODE!!! PLEASE DON'T CHANGE THIS FILE!
	// IF YOU WANT TO MAKE MANUAL CHANGES, UPDATE THE FILE tblchuveiros.cs
	// (It won't be overwritten)

	using System;
	using System.Collections.Generic;
	using System.Data;
	using Newtonsoft.Json;


	[Serializable()]
	public abstract class tblchuveiros : DBEBase<Sige3Database>
	{
		public tblchuveiros(Sige3Database Database) : base(Database) { }

		private long _ID = 0;
		/// <summary>
		/// ID is virtual rather than an override here, and it is read like any other column.
		/// </summary>
		public virtual long ID
		{
			get { return _ID; }
			set { _ID = value; }
		}

		private string _Nomeg = "";
		public virtual string Nomeg
		{
			get { return _Nomeg; }
			set { _Nomeg = value; }
		}

		private string _Nomec = "";
		public virtual string Nomec
		{
			get { return _Nomec; }
			set { _Nomec = value; }
		}

		private int _satus = 0;
		public virtual int satus
		{
			get { return _satus; }
			set { _satus = value; }
		}

		private int _tipo = 0;
		public virtual int tipo
		{
			get { return _tipo; }
			set { _tipo = value; }
		}

		/// <summary>
		/// Tempo is a string here and is read with GetString.
		/// </summary>
		private string _Tempo = "";
		public virtual string Tempo
		{
			get { return _Tempo; }
			set { _Tempo = value; }
		}



		protected override bool InitFromReader(IMioDataReader dr)
		{
			// Reader order (ID, Nomeg, Nomec, satus, tipo, Tempo) differs from the alphabetical
			// order of FillProperties, so column indexes cannot be taken from the name list.
			_ID = dr.GetInt64(0);
			_Nomeg = dr.GetString(1);
			_Nomec = dr.GetString(2);
			_satus = dr.GetInt32(3);
			_tipo = dr.GetInt32(4);
			_Tempo = dr.GetString(5);
			return true;
		}

		protected override void FillProperties(List<string> propriedades)
		{
			propriedades.Add("ID");
			propriedades.Add("Nomec");
			propriedades.Add("Nomeg");
			propriedades.Add("satus");
			propriedades.Add("Tempo");
			propriedades.Add("tipo");
		}


		protected override void FillTypes(List<Type> tipos)
		{
			// Types follow the FillProperties order, not the reader order: the fifth entry is
			// string for Tempo and the sixth is int for tipo.
			tipos.Add(typeof(long));
			tipos.Add(typeof(string));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
			tipos.Add(typeof(string));
			tipos.Add(typeof(int));
		}
	}



	[Serializable()]
	public abstract class tblchuveirosList<T> : DBViewBase<T, Sige3Database> where T : tblchuveiros
	{
		public tblchuveirosList(Sige3Database Database) : base(Database) { }



		public void DashBoard()
		{
			// No arguments are passed to the stored procedure.
			LoadFromSP("tblchuveiros_clist_DashBoard", new object[] {});
		}
	}
}
